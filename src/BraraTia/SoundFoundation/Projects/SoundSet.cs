namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound set: the root of a sound set document; its children are the packs.
    /// </summary>
    public class SoundSet : Component
    {
    }
}
