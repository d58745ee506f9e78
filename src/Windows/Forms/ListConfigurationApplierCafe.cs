/*
 * Adjusts list view header texts for Cafe. Two column names get their own texts from
 * MessageResource, and every other name falls back to the base lookup.
 */
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Resources;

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

        /// <summary>
        /// Shows the realtime-edit columns under their texts.
        /// </summary>
        protected override string GetHeaderText(string name)
        {
            // The names cross over: the "SndEdit" column takes the SndEditEnabled text, while
            // "SndEditState" takes the SndEdit text.
            switch (name)
            {
                case "SndEdit":
                    return MessageResource.HeaderText_SndEditEnabled;
                case "SndEditState":
                    return MessageResource.HeaderText_SndEdit;
            }
            return base.GetHeaderText(name);
        }
    }
}
