using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The Cafe stream sound: the remote filter and the sends with aux bus C.
    /// </summary>
    public class StreamSoundCafe : StreamSound
    {
        /// <summary>
        /// Creates the sound with its "RemoteFilter" parameter.
        /// </summary>
        public StreamSoundCafe()
        {
            AddParameter("RemoteFilter", new ParameterValue<int>(0));
        }

        protected override Sends CreateSends()
        {
            return new SendsCafe(this);
        }
    }
}
