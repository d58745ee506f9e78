namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A set of wave sounds.
    /// </summary>
    public class WaveSoundSet : Component
    {
    }
}
