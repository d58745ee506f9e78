namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The banks of a sound set.
    /// </summary>
    public class SoundSetBankPack : Component
    {
    }
}
