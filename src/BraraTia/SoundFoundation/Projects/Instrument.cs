using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// An instrument of a bank, chosen by its program number; its children are KeyRegion.
    /// </summary>
    public class Instrument : Component
    {
        /// <summary>
        /// Creates an instrument.
        /// </summary>
        public Instrument()
        {
            AddParameter("ProgramNo", new ParameterValue<int>(0));
        }

        /// <summary>The program number.</summary>
        public int ProgramNo
        {
            get { return GetValue<int>("ProgramNo"); }
            set { SetValue("ProgramNo", value); }
        }
    }
}
