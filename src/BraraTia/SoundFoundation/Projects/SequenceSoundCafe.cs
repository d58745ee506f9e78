using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The Cafe sequence sound: the remote filter.
    /// </summary>
    public class SequenceSoundCafe : SequenceSound
    {
        /// <summary>
        /// Creates the sound with its "RemoteFilter" parameter.
        /// </summary>
        public SequenceSoundCafe()
        {
            AddParameter("RemoteFilter", new ParameterValue<int>(0));
        }
    }
}
