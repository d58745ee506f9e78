using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A track of a stream sound: its file, channels, volume, pan and filters.
    /// </summary>
    public class StreamSoundTrack : Component
    {
        /// <summary>
        /// Creates a track.
        /// </summary>
        public StreamSoundTrack()
        {
            AddParameter("FilePath", new FilePathParameterValue(string.Empty));
            AddParameter("ChannelCount", new ParameterValue<int>(1));
            AddParameter("Volume", new ParameterValue<int>(127));
            AddParameter("Pan", new ParameterValue<int>(64));
            AddParameter("BiquadType", new ParameterValue<BiquadType>(BiquadType.None));
            AddParameter("Biquad", new ParameterValue<int>(0));
            AddParameter("LPF", new ParameterValue<int>(64));
            this.Sends = CreateSends();
        }

        /// <summary>The send levels.</summary>
        public Sends Sends { get; private set; }

        /// <summary>
        /// Creates the sends; the platform types give their own.
        /// </summary>
        protected virtual Sends CreateSends()
        {
            return new Sends(this);
        }

        /// <summary>The wave file.</summary>
        public string FilePath
        {
            get { return GetValue<string>("FilePath"); }
            set { SetValue("FilePath", value); }
        }

        /// <summary>The number of channels the track takes from its file.</summary>
        public int ChannelCount
        {
            get { return GetValue<int>("ChannelCount"); }
            set { SetValue("ChannelCount", value); }
        }

        /// <summary>The volume, 0 to 127.</summary>
        public int Volume
        {
            get { return GetValue<int>("Volume"); }
            set { SetValue("Volume", value); }
        }

        /// <summary>The pan, 0 to 127 (64 is the centre).</summary>
        public int Pan
        {
            get { return GetValue<int>("Pan"); }
            set { SetValue("Pan", value); }
        }

        /// <summary>The biquad filter type.</summary>
        public BiquadType BiquadType
        {
            get { return GetValue<BiquadType>("BiquadType"); }
            set { SetValue("BiquadType", value); }
        }

        /// <summary>The biquad filter amount, 0 to 127.</summary>
        public int Biquad
        {
            get { return GetValue<int>("Biquad"); }
            set { SetValue("Biquad", value); }
        }

        /// <summary>The low-pass filter, 0 to 127 (64 is off).</summary>
        public int LPF
        {
            get { return GetValue<int>("LPF"); }
            set { SetValue("LPF", value); }
        }

        /// <summary>Whether the preview mutes the track (not saved).</summary>
        public bool PreviewMute { get; set; }

        /// <summary>Whether the preview plays the track solo (not saved).</summary>
        public bool PreviewSoloPlay { get; set; }

        /// <summary>The mute state before the solo play began (not saved).</summary>
        public bool PreviousPreviewMute { get; set; }
    }
}
