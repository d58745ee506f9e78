using System;
using BraraTia.SoundMaker.Framework.Preview.Player;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// <see cref="PreviewPlayerCafe"/>が保持するイベントハンドラです。
    /// </summary>
    public delegate void PreviewPlayerEventHandler(PreviewPlayerCafe sender, EventArgs e);

    /// <summary>
    /// 再生環境の種類を保持します。
    /// </summary>
    public enum PreviewPlayerType
    {
        /// <summary>
        /// Used when the player kind cannot be identified.
        /// </summary>
        Unknown,
        PCPlayer,
        ViewerPlayer,
    }
}
