using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The Cafe wave sound: the remote filter and the sends with aux bus C.
    /// </summary>
    public class WaveSoundCafe : WaveSound
    {
        /// <summary>
        /// Creates the sound with its "RemoteFilter" parameter.
        /// </summary>
        public WaveSoundCafe()
        {
            AddParameter("RemoteFilter", new ParameterValue<int>(0));
        }

        protected override Sends CreateSends()
        {
            return new SendsCafe(this);
        }
    }
}
