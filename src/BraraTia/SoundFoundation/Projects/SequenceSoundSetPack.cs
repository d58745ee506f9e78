namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The sequence sound sets of a sound set.
    /// </summary>
    public class SequenceSoundSetPack : Component
    {
    }
}
