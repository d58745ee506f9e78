/*
 * Builds a fixed-size dialog in code. Each control gets its Name, and its text, layout and size
 * come from the dialog's localized resources under that name. The dialog then loads the project's
 * three ports and the two static stream buffer sizes into number boxes. An application-wide hook,
 * InitializeInternal, runs at the end of the constructor and may remove the port tab or hide the
 * buffer group. On OK, Apply writes back the ports only while their tab is still in the tab
 * control, and the buffer sizes only while their group's Visible reads true. Cancel, Escape or
 * closing the window writes nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Edits the project's settings: the realtime-edit (SndEdit) channel ports, and the stream
    /// buffer sizes of the sound archive player.
    /// </summary>
    public class ProjectSettingsDialog : Form
    {
        /// <summary>
        /// The project whose ports are read when the dialog is built and written on OK. The buffer
        /// sizes are static on SoundProject, so they are not reached through this field.
        /// </summary>
        private readonly SoundProject project;
        private readonly TabControl tabControl = new TabControl();
        private readonly TabPage sndEditChannelPage = new TabPage();
        private readonly TabPage soundArchivePlayerPage = new TabPage();
        private readonly Label syncPortLabel = new Label();
        /// <summary>
        /// Port boxes range from 0 (the control's default minimum) to 255. The port values assigned
        /// in the constructor must fall inside whatever range the controls hold at that point.
        /// </summary>
        private readonly NumericUpDown syncPortEdit = new NumericUpDown() { Maximum = 255 };
        private readonly Label funcPortLabel = new Label();
        private readonly NumericUpDown funcPortEdit = new NumericUpDown() { Maximum = 255 };
        private readonly Label ctrlPortLabel = new Label();
        private readonly NumericUpDown ctrlPortEdit = new NumericUpDown() { Maximum = 255 };
        private readonly GroupBox streamBufferTimesGroup = new GroupBox();
        private readonly Label streamBufferDefaultLabel = new Label();
        /// <summary>
        /// Buffer boxes reach int.MaxValue, so the (int) casts in Apply stay in range. Negative
        /// stored values are lifted to 0 when loaded.
        /// </summary>
        private readonly NumericUpDown streamBufferDefaultEdit = new NumericUpDown() { Maximum = int.MaxValue };
        private readonly Label streamBufferExtensionLabel = new Label();
        private readonly NumericUpDown streamBufferExtensionEdit = new NumericUpDown() { Maximum = int.MaxValue };
        /// <summary>
        /// A button with a DialogResult closes a modal dialog with that result, so Apply has run
        /// before ShowDialog returns OK.
        /// </summary>
        private readonly Button okButton = new Button() { DialogResult = DialogResult.OK };
        private readonly Button cancelButton = new Button() { DialogResult = DialogResult.Cancel };

        /// <summary>
        /// Creates the dialog of the project's settings.
        /// </summary>
        public ProjectSettingsDialog(SoundProject project)
        {
            this.project = project;
            // The control tree is built first so the resource pass below can size and place every
            // control. The buffer fields share one group box so they can be hidden together.
            this.sndEditChannelPage.Controls.AddRange(new Control[] { this.syncPortLabel, this.syncPortEdit, this.funcPortLabel, this.funcPortEdit, this.ctrlPortLabel, this.ctrlPortEdit });
            this.streamBufferTimesGroup.Controls.AddRange(new Control[] { this.streamBufferDefaultLabel, this.streamBufferDefaultEdit, this.streamBufferExtensionLabel, this.streamBufferExtensionEdit });
            this.soundArchivePlayerPage.Controls.Add(this.streamBufferTimesGroup);
            this.tabControl.TabPages.AddRange(new[] { this.sndEditChannelPage, this.soundArchivePlayerPage });
            this.Controls.AddRange(new Control[] { this.tabControl, this.okButton, this.cancelButton });

            // Resources are looked up under each control's name; "$this" holds the form's own
            // properties.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectSettingsDialog));
            ApplyResources(resources, this.tabControl, "tabControl");
            ApplyResources(resources, this.sndEditChannelPage, "sndEditChannelPage");
            ApplyResources(resources, this.soundArchivePlayerPage, "soundArchivePlayerPage");
            ApplyResources(resources, this.syncPortLabel, "syncPortLabel");
            ApplyResources(resources, this.syncPortEdit, "syncPortEdit");
            ApplyResources(resources, this.funcPortLabel, "funcPortLabel");
            ApplyResources(resources, this.funcPortEdit, "funcPortEdit");
            ApplyResources(resources, this.ctrlPortLabel, "ctrlPortLabel");
            ApplyResources(resources, this.ctrlPortEdit, "ctrlPortEdit");
            ApplyResources(resources, this.streamBufferTimesGroup, "streamBufferTimesGroup");
            ApplyResources(resources, this.streamBufferDefaultLabel, "streamBufferDefaultLabel");
            ApplyResources(resources, this.streamBufferDefaultEdit, "streamBufferDefaultEdit");
            ApplyResources(resources, this.streamBufferExtensionLabel, "streamBufferExtensionLabel");
            ApplyResources(resources, this.streamBufferExtensionEdit, "streamBufferExtensionEdit");
            ApplyResources(resources, this.okButton, "okButton");
            ApplyResources(resources, this.cancelButton, "cancelButton");
            resources.ApplyResources(this, "$this");
            // These window settings come after the resource pass, so they hold whatever the
            // resources say.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;

            this.syncPortEdit.Value = project.SyncPort;
            this.funcPortEdit.Value = project.FuncPort;
            this.ctrlPortEdit.Value = project.CtrlPort;
            // These sizes are static settings shared by every SoundProject, not members of this
            // project. A negative stored value shows as 0; for example, -1 loads as 0.
            this.streamBufferDefaultEdit.Value = Math.Max(0, SoundProject.SoundArchivePlayerStreamBufferDefalutSize);
            this.streamBufferExtensionEdit.Value = Math.Max(0, SoundProject.SoundArchivePlayerStreamBufferExtensionSize);
            // Apply is hooked only to OK's Click, which Enter also raises through AcceptButton, so
            // Cancel leaves the project and the static sizes untouched.
            this.okButton.Click += delegate { this.Apply(); };

            // The hook runs last, after the values are loaded, so it can hide parts or change any
            // control before the dialog is shown.
            if (InitializeInternal != null)
            {
                InitializeInternal(this);
            }
        }

        /// <summary>Prepares a dialog as the application wants it.</summary>
        public delegate void ProjectSettingsDialogInitialize(ProjectSettingsDialog dialog);

        /// <summary>Gets or sets what prepares every dialog as it is made.</summary>
        public static ProjectSettingsDialogInitialize InitializeInternal { get; set; }

        /// <summary>
        /// Removes the tab of the realtime-edit channel ports.
        /// </summary>
        public void HideSndEditChannelTab()
        {
            // The tab is removed rather than hidden because Apply tests membership in TabPages to
            // decide whether to write the ports.
            this.tabControl.TabPages.Remove(this.sndEditChannelPage);
        }

        /// <summary>
        /// Hides the stream buffer sizes.
        /// </summary>
        public void HideStreamBufferTimes()
        {
            // Apply writes the buffer sizes only while this group's Visible reads true.
            this.streamBufferTimesGroup.Visible = false;
        }

        /// <summary>
        /// The Name is set first so that it matches the key the control's resources are stored
        /// under.
        /// </summary>
        private static void ApplyResources(ComponentResourceManager resources, Control control, string name)
        {
            control.Name = name;
            resources.ApplyResources(control, name);
        }

        private void Apply()
        {
            // Settings are written only from the parts still present, so values in a removed tab
            // are never applied.
            if (this.tabControl.TabPages.Contains(this.sndEditChannelPage))
            {
                this.project.SyncPort = (int)this.syncPortEdit.Value;
                this.project.FuncPort = (int)this.funcPortEdit.Value;
                this.project.CtrlPort = (int)this.ctrlPortEdit.Value;
            }
            if (this.streamBufferTimesGroup.Visible)
            {
                SoundProject.SoundArchivePlayerStreamBufferDefalutSize = (int)this.streamBufferDefaultEdit.Value;
                SoundProject.SoundArchivePlayerStreamBufferExtensionSize = (int)this.streamBufferExtensionEdit.Value;
            }
        }
    }
}
