//==============================================================================
// 機能：環境データXMLファイルが参照するURI文字列定数
//==============================================================================

namespace BraraTia.SoundMaker.Configurations
{
    /// <summary>
    /// Each value is a name used to look up an entry in the environment data, not a folder path
    /// itself, so changing a value changes which entry matches.
    /// </summary>
    public static class UrisCafe
    {
        // 出力音声ファイルの保存フォルダ URIの名前
        public const string UriName_PreviewOutputWaveFile = "PreviewOutputWaveFile";

        // SMF変換ファイルの初期フォルダ URIの名前
        public const string UriName_ConvertSmfFileInitialFilePath = "ConvertSmfFileInitialFilePath";
    }
}
