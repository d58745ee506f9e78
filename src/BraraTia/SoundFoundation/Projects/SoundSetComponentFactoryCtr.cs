namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Creates the components of the previous platform's sound sets: the base model's types.
    /// </summary>
    public class SoundSetComponentFactoryCtr : SoundSetComponentFactory
    {
    }
}
