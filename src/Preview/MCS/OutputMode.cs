namespace BraraTia.SoundMaker.Preview.MCS
{
    /// <summary>
    /// 出力モードを表す列挙型です。
    /// </summary>
    public enum OutputMode
    {
        /// <summary>
        /// 無効
        /// </summary>
        Invalid,

        /// <summary>
        /// モノラル
        /// </summary>
        Monoral,

        /// <summary>
        /// ステレオ
        /// </summary>
        Stereo,

        /// <summary>
        /// サラウンド
        /// </summary>
        Surround,

        /// <summary>
        /// Dpl2
        /// </summary>
        Dpl2,
    }
}
