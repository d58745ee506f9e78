namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// 変数を同期する間隔の種類を表す列挙型です。
    /// </summary>
    public enum SeqVariableSyncType
    {
        /// <summary>
        /// 手動での同期
        /// </summary>
        None      = 0,

        /// <summary>
        /// 50ミリ秒ごとに同期
        /// </summary>
        Auto50ms  = 50,

        /// <summary>
        /// 100ミリ秒ごとに同期
        /// </summary>
        Auto100ms = 100,

        /// <summary>
        /// 500ミリ秒ごとに同期
        /// </summary>
        Auto500ms = 500,

        /// <summary>
        /// 1000ミリ秒ごとに同期
        /// </summary>
        Auto1000ms = 1000,
    }
}
