namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// How a velocity region's wave is interpolated.
    /// </summary>
    public enum InterpolationType
    {
        None,
        Linear,
        Shaped,
        Parametric,
    }
}
