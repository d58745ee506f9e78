namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The sequence sounds of a sound set.
    /// </summary>
    public class SequenceSoundPack : Component
    {
    }
}
