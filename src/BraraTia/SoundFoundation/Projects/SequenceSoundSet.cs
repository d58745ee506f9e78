namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A set of sequence sounds.
    /// </summary>
    public class SequenceSoundSet : Component
    {
    }
}
