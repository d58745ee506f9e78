namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// デバイスの種類を表す列挙型です。
    /// </summary>
    public enum DeviceType : uint
    {
        /// <summary>
        /// テレビ音声出力
        /// </summary>
        TV,
        /// <summary>
        /// GP0音声出力
        /// </summary>
        DRC0,
        /// <summary>
        /// GP1音声出力
        /// </summary>
        DRC1
    }
}
