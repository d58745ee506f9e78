using System.Drawing;
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The options dialog: a tab control that derived dialogs fill with their pages, the general
    /// page (Space keys, the editor of text sequences), and OK and Cancel buttons.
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
        private CheckBox keySpaceToggleCheck = new CheckBox() { Location = new Point(12, 12), Size = new Size(380, 20) };
        private CheckBox keySpaceWithShiftToggleCheck = new CheckBox() { Location = new Point(12, 36), Size = new Size(380, 20) };
        private CheckBox editorUseEditorCheck = new CheckBox() { Location = new Point(12, 72), Size = new Size(380, 20) };
        private TextBox editorCommandTextBox = new TextBox() { Location = new Point(28, 96), Size = new Size(364, 20) };
        private Label editorArgumentsLabel = new Label() { Location = new Point(28, 124), Size = new Size(364, 18) };
        private TextBox editorArgumentsTextBox = new TextBox() { Location = new Point(28, 144), Size = new Size(364, 20) };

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

            TabPage generalPage = new TabPage(MessageResource.Label_OptionGeneral);
            this.keySpaceToggleCheck.Text = MessageResource.Label_OptionKeySpaceToggle;
            this.keySpaceWithShiftToggleCheck.Text = MessageResource.Label_OptionKeySpaceWithShiftToggle;
            this.editorUseEditorCheck.Text = MessageResource.Label_OptionEditorUseEditor;
            this.editorArgumentsLabel.Text = MessageResource.Label_OptionEditorArguments;
            generalPage.Controls.AddRange(new Control[]
            {
                this.keySpaceToggleCheck, this.keySpaceWithShiftToggleCheck, this.editorUseEditorCheck,
                this.editorCommandTextBox, this.editorArgumentsLabel, this.editorArgumentsTextBox,
            });
            this.optionTabCtrl.TabPages.Add(generalPage);

            this.Controls.Add(this.optionTabCtrl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ResumeLayout(false);
        }

        /// <summary>Gets or sets whether Space stops a playing preview.</summary>
        public bool FunctionOfKeySpaceIsToggle
        {
            get { return this.keySpaceToggleCheck.Checked; }
            set { this.keySpaceToggleCheck.Checked = value; }
        }

        /// <summary>Gets or sets whether Shift+Space stops a playing preview.</summary>
        public bool FunctionOfKeySpaceWithShiftIsToggle
        {
            get { return this.keySpaceWithShiftToggleCheck.Checked; }
            set { this.keySpaceWithShiftToggleCheck.Checked = value; }
        }

        /// <summary>Gets or sets whether text sequences open in the editor below.</summary>
        public bool EditorUseEditor
        {
            get { return this.editorUseEditorCheck.Checked; }
            set { this.editorUseEditorCheck.Checked = value; }
        }

        /// <summary>Gets or sets the editor program.</summary>
        public string EditorCommand
        {
            get { return this.editorCommandTextBox.Text; }
            set { this.editorCommandTextBox.Text = value; }
        }

        /// <summary>Gets or sets the editor's arguments.</summary>
        public string EditorArguments
        {
            get { return this.editorArgumentsTextBox.Text; }
            set { this.editorArgumentsTextBox.Text = value; }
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
