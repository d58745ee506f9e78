using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound: volume, pitch, pan mode and curve, priorities.
    /// </summary>
    public class Sound : Component
    {
        /// <summary>
        /// Creates a sound with its parameters.
        /// </summary>
        public Sound()
        {
            AddParameter("Volume", new ParameterValue<int>(96));
            AddParameter("Pitch", new ParameterValue<float>(1.0f));
            AddParameter("PanMode", new ParameterValue<PanMode>(PanMode.Dual));
            AddParameter("PanCurve", new ParameterValue<PanCurve>(PanCurve.SquareRoot0DB));
            AddParameter("PlayerPriority", new ParameterValue<int>(64));
            AddParameter("ChannelPriority", new ParameterValue<int>(64));
        }

        /// <summary>The volume, 0 to 127 (more amplifies).</summary>
        public int Volume
        {
            get { return GetValue<int>("Volume"); }
            set { SetValue("Volume", value); }
        }

        /// <summary>The pitch ratio.</summary>
        public float Pitch
        {
            get { return GetValue<float>("Pitch"); }
            set { SetValue("Pitch", value); }
        }

        /// <summary>The pan mode.</summary>
        public PanMode PanMode
        {
            get { return GetValue<PanMode>("PanMode"); }
            set { SetValue("PanMode", value); }
        }

        /// <summary>The pan curve.</summary>
        public PanCurve PanCurve
        {
            get { return GetValue<PanCurve>("PanCurve"); }
            set { SetValue("PanCurve", value); }
        }

        /// <summary>The priority of the channels the sound takes.</summary>
        public int ChannelPriority
        {
            get { return GetValue<int>("ChannelPriority"); }
            set { SetValue("ChannelPriority", value); }
        }
    }
}
