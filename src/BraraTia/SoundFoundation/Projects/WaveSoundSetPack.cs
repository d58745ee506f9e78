namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The wave sound sets of a sound set.
    /// </summary>
    public class WaveSoundSetPack : Component
    {
    }
}
