/*
 * Names the five states a preview sound reports, from Disabled through Paused.
 */
namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// 再生環境の在り方を保持します。
    /// </summary>
    public enum PreviewPlayerState
    {
        Disabled,
        Stopped,
        Preparing,
        Playing,
        Paused,
    }
}
