namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What the lists of a platform are made of.
    /// </summary>
    public class ListTraits
    {
    }
}
