using System.Drawing;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The options dialog: a tab control that derived dialogs fill with their pages, and OK and
    /// Cancel buttons.
    /// </summary>
    public class OptionDialog : Form
    {
        /// <summary>The tab control that holds the option pages.</summary>
        protected TabControl optionTabCtrl;

        /// <summary>The OK button; a derived dialog disables it while an entry is invalid.</summary>
        protected Button okButton;

        /// <summary>Shows the error of an invalid entry beside its control.</summary>
        protected ErrorProvider errorProvider;

        private Button cancelButton;

        /// <summary>
        /// Creates the dialog with its empty tab control and its buttons.
        /// </summary>
        public OptionDialog()
        {
            this.optionTabCtrl = new TabControl();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.errorProvider = new ErrorProvider();

            this.SuspendLayout();
            this.ClientSize = new Size(440, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.optionTabCtrl.Location = new Point(8, 8);
            this.optionTabCtrl.Size = new Size(424, 348);
            this.optionTabCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(276, 366);
            this.okButton.Size = new Size(75, 24);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(357, 366);
            this.cancelButton.Size = new Size(75, 24);
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.errorProvider.ContainerControl = this;

            this.Controls.Add(this.optionTabCtrl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Releases the error provider with the dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
