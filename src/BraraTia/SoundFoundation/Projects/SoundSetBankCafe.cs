namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The Cafe bank item.
    /// </summary>
    public class SoundSetBankCafe : SoundSetBank
    {
    }
}
