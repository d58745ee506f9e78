/*
 * A modal dialog that asks where and how to write the wave files of one or more sounds. With one
 * sound the destination box holds a file path and the browse button opens a save dialog; with
 * several it holds a folder and each sound is written there as its name plus ".wav". The controls
 * take their text and layout from the form's resources; the sampling-rate group stays hidden until
 * ShowSamplingRatePanel is called. The static InitializeInternal hook runs at the end of every
 * constructor, after the defaults are set, so the application can change any dialog before it is
 * shown. OK is refused while the destination is empty or fails the path check.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Projects;
using OwnMessageResource = BraraTia.SoundMaker.Resources.MessageResource;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Asks where to write the wave files of sounds (a file for one sound, a folder for several,
    /// each sound then written as its name with ".wav"), how long they may last, and how.
    /// </summary>
    public class OutputWaveFileDialog : Form
    {
        private readonly Sound[] sounds;
        private readonly Label destinationLabel = new Label();
        private readonly TextBox destinationTextBox = new TextBox();
        private readonly Button referButton = new Button();
        private readonly Label maxDurationLabel = new Label();
        /// <summary>
        /// Durations are whole seconds from 1 to 3600; MaxDuration clamps any value into this
        /// range.
        /// </summary>
        private readonly NumericUpDown maxDurationEdit = new NumericUpDown() { Minimum = 1, Maximum = 3600 };
        private readonly CheckBox monauralCheck = new CheckBox();
        private readonly GroupBox samplingRatePanel = new GroupBox();
        /// <summary>
        /// 32 kHz is the default rate; Is48kHz switches both buttons together.
        /// </summary>
        private readonly RadioButton rate32kHzRadio = new RadioButton() { Checked = true };
        private readonly RadioButton rate48kHzRadio = new RadioButton();
        private readonly CheckBox openFolderCheck = new CheckBox();
        /// <summary>
        /// The OK button's DialogResult closes the dialog unless OnOkClicked resets it to None.
        /// </summary>
        private readonly Button okButton = new Button() { DialogResult = DialogResult.OK };
        private readonly Button cancelButton = new Button() { DialogResult = DialogResult.Cancel };
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        /// <summary>
        /// Creates the dialog for the sounds, proposing the folder given.
        /// </summary>
        public OutputWaveFileDialog(Sound[] sounds, string initialFolder)
        {
            this.sounds = sounds;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OutputWaveFileDialog));
            // The radio buttons live in the group box, so they form one choice apart from the
            // form's other controls.
            this.samplingRatePanel.Controls.AddRange(new Control[] { this.rate32kHzRadio, this.rate48kHzRadio });
            this.Controls.AddRange(new Control[]
            {
                this.destinationLabel, this.destinationTextBox, this.referButton, this.maxDurationLabel, this.maxDurationEdit,
                this.monauralCheck, this.samplingRatePanel, this.openFolderCheck, this.okButton, this.cancelButton,
            });
            ApplyResources(resources, this.destinationLabel, "destinationLabel");
            ApplyResources(resources, this.destinationTextBox, "destinationTextBox");
            ApplyResources(resources, this.referButton, "referButton");
            ApplyResources(resources, this.maxDurationLabel, "maxDurationLabel");
            ApplyResources(resources, this.maxDurationEdit, "maxDurationEdit");
            ApplyResources(resources, this.monauralCheck, "monauralCheck");
            ApplyResources(resources, this.samplingRatePanel, "samplingRatePanel");
            ApplyResources(resources, this.rate32kHzRadio, "rate32kHzRadio");
            ApplyResources(resources, this.rate48kHzRadio, "rate48kHzRadio");
            ApplyResources(resources, this.openFolderCheck, "openFolderCheck");
            ApplyResources(resources, this.okButton, "okButton");
            ApplyResources(resources, this.cancelButton, "cancelButton");
            // "$this" is the key under which the form's own resources are kept.
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Shows the dialog centred on the window that opens it.
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            // Hidden by default; only ShowSamplingRatePanel shows it.
            this.samplingRatePanel.Visible = false;

            bool single = sounds.Length == 1;
            this.destinationLabel.Text = single ? OwnMessageResource.Label_OutputWaveFileDialog_DestinationFile : OwnMessageResource.Label_OutputWaveFileDialog_DestinationFolder;
            // One sound gets a proposed file, for example folder "C:\out" and sound "Hit" give
            // "C:\out\Hit.wav"; a null folder gives just "Hit.wav". Several sounds get the folder
            // itself, which may be null.
            this.destinationTextBox.Text = single ? Path.Combine(initialFolder ?? string.Empty, sounds[0].Name + ".wav") : initialFolder;
            this.referButton.Click += this.OnReferClicked;
            this.okButton.Click += this.OnOkClicked;

            // Runs last, so what the hook sets wins over the defaults above.
            if (InitializeInternal != null)
            {
                InitializeInternal(this);
            }
        }

        /// <summary>Prepares a dialog as the application wants it.</summary>
        public delegate void OutputWaveFileDialogInitialize(OutputWaveFileDialog dialog);

        /// <summary>Gets or sets what prepares every dialog as it is made.</summary>
        public static OutputWaveFileDialogInitialize InitializeInternal { get; set; }

        /// <summary>Gets or sets the longest duration of a file, in seconds.</summary>
        public int MaxDuration
        {
            get { return (int)this.maxDurationEdit.Value; }
            // NumericUpDown rejects values outside its range, so the value is clamped first: 5000
            // becomes 3600 and 0 becomes 1.
            set { this.maxDurationEdit.Value = Math.Max(this.maxDurationEdit.Minimum, Math.Min(this.maxDurationEdit.Maximum, value)); }
        }

        /// <summary>Gets or sets whether the folder is shown once written.</summary>
        public bool IsOpenDestinationFolder
        {
            get { return this.openFolderCheck.Checked; }
            set { this.openFolderCheck.Checked = value; }
        }

        /// <summary>Gets or sets whether the files are mono.</summary>
        public bool IsMonaural
        {
            get { return this.monauralCheck.Checked; }
            set { this.monauralCheck.Checked = value; }
        }

        /// <summary>Gets or sets whether the files are sampled at 48 kHz rather than 32 kHz.</summary>
        public bool Is48kHz
        {
            get { return this.rate48kHzRadio.Checked; }
            set
            {
                this.rate48kHzRadio.Checked = value;
                // Both buttons are set, so the choice stays consistent even while the group is
                // hidden.
                this.rate32kHzRadio.Checked = !value;
            }
        }

        /// <summary>Gets the folder the files go to.</summary>
        public string DestinationFolderPath
        {
            // With one sound the folder is taken from the file path: "C:\out\Hit.wav" gives
            // "C:\out".
            get { return this.sounds.Length == 1 ? Path.GetDirectoryName(this.destinationTextBox.Text) : this.destinationTextBox.Text; }
        }

        /// <summary>Gets the file of each sound, in the order of the sounds.</summary>
        public string[] DestinationFilePaths
        {
            get
            {
                // With one sound the box's text is the only path; otherwise each sound's name plus
                // ".wav" is joined to the folder, in the order of the sounds.
                return this.sounds.Length == 1
                    ? new[] { this.destinationTextBox.Text }
                    : this.sounds.Select(sound => Path.Combine(this.destinationTextBox.Text, sound.Name + ".wav")).ToArray();
            }
        }

        /// <summary>
        /// Shows the choice of the sampling rate.
        /// </summary>
        public void ShowSamplingRatePanel()
        {
            this.samplingRatePanel.Visible = true;
        }

        /// <summary>
        /// The control is given the resource key as its name before the resources are applied under
        /// that key.
        /// </summary>
        private static void ApplyResources(ComponentResourceManager resources, Control control, string name)
        {
            control.Name = name;
            resources.ApplyResources(control, name);
        }

        private void OnReferClicked(object sender, EventArgs e)
        {
            // The browser matches how the box is read: a file for one sound, a folder for several;
            // cancelling leaves the box unchanged.
            if (this.sounds.Length == 1)
            {
                using (SaveFileDialog dialog = new SaveFileDialog() { FileName = this.destinationTextBox.Text, Filter = "Wave (*.wav)|*.wav" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.destinationTextBox.Text = dialog.FileName;
                    }
                }
            }
            else
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog() { SelectedPath = this.destinationTextBox.Text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.destinationTextBox.Text = dialog.SelectedPath;
                    }
                }
            }
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            ValidationResult result = FilePathValidator.ValidateFilePath(this.destinationTextBox.Text);
            // A blank destination is refused even when the path check passes; the label's text is
            // then shown as the error.
            if (string.IsNullOrEmpty(this.destinationTextBox.Text.Trim()) || !result.IsValid)
            {
                this.errorProvider.SetError(this.destinationTextBox, result.IsValid ? this.destinationLabel.Text : result.ToString());
                // Clearing DialogResult keeps the dialog open after the OK click.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
