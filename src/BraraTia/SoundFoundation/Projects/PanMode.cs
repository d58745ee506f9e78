namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// How a stereo sound is panned.
    /// </summary>
    public enum PanMode
    {
        Dual,
        Balance,
    }
}
