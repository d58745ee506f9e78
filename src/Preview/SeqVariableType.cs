namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// シーケンス変数のタイプを表す列挙型です。
    /// </summary>
    public enum SeqVariableType
    {
        /// <summary>
        /// 認識できない
        /// </summary>
        Unknown,

        /// <summary>
        /// グローバル変数
        /// </summary>
        Global,

        /// <summary>
        /// ローカル変数
        /// </summary>
        Local,

        /// <summary>
        /// トラック変数
        /// </summary>
        Track,
    }
}
