namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The stream sounds of a sound set.
    /// </summary>
    public class StreamSoundPack : Component
    {
    }
}
