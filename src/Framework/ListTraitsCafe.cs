namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What the lists of the Cafe platform are made of.
    /// </summary>
    public class ListTraitsCafe : ListTraits
    {
    }
}
