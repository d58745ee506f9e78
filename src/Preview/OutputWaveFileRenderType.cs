namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// 出力波形ファイルのレンダータイプを保持します。
    /// </summary>
    public enum OutputWaveFileRenderType
    {
        /// <summary>
        /// The declared order differs from XmlOutputWaveFileSamplingRate, so the two types do not
        /// convert by numeric value.
        /// </summary>
        k32KHz, // 32kHz 標準
        k48KHz  // 48kHz 高音質
    }
}
