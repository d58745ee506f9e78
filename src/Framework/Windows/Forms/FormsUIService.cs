using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The user interface of a Windows Forms application: its main window and message boxes.
    /// </summary>
    public class FormsUIService : UIServiceBase
    {
        /// <summary>Gets the main window.</summary>
        public MainWindow MainWindow { get; private set; }

        /// <summary>
        /// Shows a message box over the main window; a null caption gives the product's name.
        /// </summary>
        public override AppMessageBoxResult ShowMessageBox(
            string text, string caption, AppMessageBoxButton button, AppMessageBoxImage image, AppMessageBoxResult defaultResult)
        {
            MessageBoxButtons buttons = button == AppMessageBoxButton.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            MessageBoxIcon icon = image == AppMessageBoxImage.Question ? MessageBoxIcon.Question : MessageBoxIcon.None;
            MessageBoxDefaultButton defaultButton = defaultResult == AppMessageBoxResult.No ? MessageBoxDefaultButton.Button2
                : defaultResult == AppMessageBoxResult.Cancel ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button1;
            if (caption == null && ApplicationBase.Instance != null && ApplicationBase.Instance.Traits != null)
            {
                caption = ApplicationBase.Instance.Traits.ProductName;
            }
            IWin32Window owner = this.MainWindow != null && this.MainWindow.Visible ? this.MainWindow : null;
            switch (MessageBox.Show(owner, text, caption ?? string.Empty, buttons, icon, defaultButton))
            {
                case DialogResult.Yes: return AppMessageBoxResult.Yes;
                case DialogResult.No: return AppMessageBoxResult.No;
                case DialogResult.Cancel: return AppMessageBoxResult.Cancel;
                case DialogResult.OK: return AppMessageBoxResult.OK;
                default: return AppMessageBoxResult.None;
            }
        }

        /// <summary>
        /// Creates the applier of the list column layouts to the given list headers.
        /// </summary>
        public virtual ListConfigurationApplier CreateListConfigurationApplier(ListHeaderAdapterDictionary headerAdapters)
        {
            return new ListConfigurationApplier(headerAdapters);
        }

        /// <summary>
        /// Creates the main window and lets it make its tool pages and command bindings.
        /// </summary>
        internal void Initialize()
        {
            this.MainWindow = this.CreateMainWindow();
            this.MainWindow.Initialize();
            ((FormsApplication)ApplicationBase.Instance).DocumentImportService.Importing += this.OnDocumentImporting;
        }

        /// <summary>
        /// Called before documents of another platform are imported; it may cancel the import.
        /// </summary>
        protected virtual void OnDocumentImporting(object sender, DocumentImportEventArgs e)
        {
        }

        /// <summary>
        /// Creates the main window; an application gives its own.
        /// </summary>
        protected virtual MainWindow CreateMainWindow()
        {
            return new MainWindow();
        }
    }
}
