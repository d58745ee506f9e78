using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A stream sound; its children are StreamSoundTrack.
    /// </summary>
    public class StreamSound : Sound
    {
        /// <summary>
        /// Creates a stream sound.
        /// </summary>
        public StreamSound()
        {
            AddParameter("WaveEncoding", new WaveEncodingParameterValue(WaveEncoding.Adpcm));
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
    }
}
