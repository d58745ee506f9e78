using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The range of velocities of a key region and the wave it plays.
    /// </summary>
    public class VelocityRegion : Component
    {
        /// <summary>
        /// Creates a velocity region over all velocities.
        /// </summary>
        public VelocityRegion()
        {
            AddParameter("VelocityMin", new ParameterValue<int>(0));
            AddParameter("VelocityMax", new ParameterValue<int>(127));
            AddParameter("FilePath", new FilePathParameterValue(string.Empty));
            AddParameter("OriginalKey", new ParameterValue<int>(60));
            AddParameter("InterpolationType", new InterpolationTypeParameterValue(InterpolationType.Linear));
        }

        /// <summary>The lowest velocity.</summary>
        public int VelocityMin
        {
            get { return GetValue<int>("VelocityMin"); }
            set { SetValue("VelocityMin", value); }
        }

        /// <summary>The highest velocity.</summary>
        public int VelocityMax
        {
            get { return GetValue<int>("VelocityMax"); }
            set { SetValue("VelocityMax", value); }
        }

        /// <summary>The wave file.</summary>
        public string FilePath
        {
            get { return GetValue<string>("FilePath"); }
            set { SetValue("FilePath", value); }
        }

        /// <summary>The key the wave sounds at its own pitch.</summary>
        public int OriginalKey
        {
            get { return GetValue<int>("OriginalKey"); }
            set { SetValue("OriginalKey", value); }
        }

        /// <summary>How the wave is interpolated.</summary>
        public InterpolationType InterpolationType
        {
            get { return GetValue<InterpolationType>("InterpolationType"); }
            set { SetValue("InterpolationType", value); }
        }
    }
}
