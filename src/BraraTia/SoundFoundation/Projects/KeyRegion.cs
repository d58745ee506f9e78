using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The range of keys of an instrument a wave plays on; its children are VelocityRegion.
    /// </summary>
    public class KeyRegion : Component
    {
        /// <summary>
        /// Creates a key region over all keys.
        /// </summary>
        public KeyRegion()
        {
            AddParameter("KeyMin", new ParameterValue<int>(0));
            AddParameter("KeyMax", new ParameterValue<int>(127));
        }

        /// <summary>The lowest key.</summary>
        public int KeyMin
        {
            get { return GetValue<int>("KeyMin"); }
            set { SetValue("KeyMin", value); }
        }

        /// <summary>The highest key.</summary>
        public int KeyMax
        {
            get { return GetValue<int>("KeyMax"); }
            set { SetValue("KeyMax", value); }
        }
    }
}
