using System.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// CafeのListConfigurationApplierクラス。
    /// </summary>
    public class ListConfigurationApplierCafe : ListConfigurationApplier
    {
        #region コンストラクタ

        /// <summary>
        /// ヘッダーアダプタで指定したとおりからなるリストビュー設定を生成します。
        /// </summary>
        /// <param name="headerAdapters">ヘッダーアダプタを格納した辞書。</param>
        public ListConfigurationApplierCafe( ListHeaderAdapterDictionary headerAdapters)
            : base (headerAdapters)
        {
        }
        #endregion
    }
}
