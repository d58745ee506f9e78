/*
 * A Cafe user interface service that overrides three framework hooks: it supplies the Cafe list
 * configuration applier, asks for confirmation before a legacy document is imported, and creates
 * the Cafe main window. The import hook chooses its message by document type and cancels the
 * import unless the user answers Yes.
 */
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.ToolDevelopmentKit;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// 音データ作成支援ツールのユーザー・インターフェースを実装する、Cafe 向けのユーザー・インターフェースのクラスです。
    /// </summary>
    public class FormsUIServiceCafe : Framework.Windows.Forms.FormsUIService
    {
        /// <summary>
        /// リスト表示設定の適用クラスのインスタンスを作成します。
        /// </summary>
        /// <param name="headerAdapters">リスト・ビューのヘッダーと項目を操作するディクショナリ。</param>
        /// <returns>リスト表示設定の適用クラスのインスタンス。</returns>
        public override ListConfigurationApplier CreateListConfigurationApplier(ListHeaderAdapterDictionary headerAdapters)
        {
            return new ListConfigurationApplierCafe(headerAdapters);
        }

        /// <summary>
        /// ドキュメントのインポート操作の前に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント・データを格納しているクラス。</param>
        protected override void OnDocumentImporting(object sender, DocumentImportEventArgs e)
        {
            // Only a single document per import is accepted; the checks below look only at
            // Documents[0].
            Ensure.Argument.True(e.Documents.Length == 1);

            // The sound project message is the default; the three bank document types switch it to
            // the bank message, and the three sound set types switch it to the sound set message.
            var message = MessageResource.Message_ConfirmImportLegacySoundProject;
            if (e.Documents[0] is BankNtrDocument || e.Documents[0] is BankRvlDocument || e.Documents[0] is BankDocument)
            {
                message = MessageResource.Message_ConfirmImportLegacyBank;
            }
            if (e.Documents[0] is SoundSetNtrDocument || e.Documents[0] is SoundSetRvlDocument || e.Documents[0] is SoundSetDocument)
            {
                message = MessageResource.Message_ConfirmImportLegacySoundSet;
            }

            // The document's resource key fills the message placeholder. Any answer other than
            // Yes, including No and Cancel, sets Cancel to stop the import.
            if (ShowMessageBox(string.Format(message, e.Documents[0].Resource.Key), AppMessageBoxButton.YesNoCancel, AppMessageBoxImage.Question) != AppMessageBoxResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// MainWindow を作成します。
        /// </summary>
        /// <returns>作成された MainWindow。</returns>
        protected override MainWindow CreateMainWindow()
        {
            return new MainWindowCafe();
        }
    }
}
