using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A wave sound: one wave file with its pan, envelope, sends and filters.
    /// </summary>
    public class WaveSound : Sound
    {
        /// <summary>
        /// Creates a wave sound.
        /// </summary>
        public WaveSound()
        {
            AddParameter("FilePath", new FilePathParameterValue(string.Empty));
            AddParameter("Pan", new ParameterValue<int>(64));
            AddParameter("ReleaseEnvelope", new ParameterValue<int>(127));
            AddParameter("BiquadType", new ParameterValue<BiquadType>(BiquadType.None));
            AddParameter("Biquad", new ParameterValue<int>(0));
            AddParameter("LPF", new ParameterValue<int>(64));
            AddParameter("Comment7", new ParameterValue<string>(string.Empty));
            this.Sends = CreateSends();
        }

        /// <summary>The wave file.</summary>
        public string FilePath
        {
            get { return GetValue<string>("FilePath"); }
            set { SetValue("FilePath", value); }
        }

        /// <summary>The pan, 0 to 127 (64 is the centre).</summary>
        public int Pan
        {
            get { return GetValue<int>("Pan"); }
            set { SetValue("Pan", value); }
        }

        /// <summary>The release of the envelope, 0 to 127.</summary>
        public int ReleaseEnvelope
        {
            get { return GetValue<int>("ReleaseEnvelope"); }
            set { SetValue("ReleaseEnvelope", value); }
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

        /// <summary>The seventh user comment.</summary>
        public string Comment7
        {
            get { return GetValue<string>("Comment7"); }
            set { SetValue("Comment7", value); }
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
    }
}
