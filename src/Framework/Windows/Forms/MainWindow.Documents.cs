/*
 * Lays out the main window's document area and handles the tabs opened into it. Initializing puts
 * the project tree above the parameter panel in the left pane of a split and moves the existing
 * document tabs into the right pane. It binds Find and Show Project Settings to the window, and
 * follows the project service so the tree shows the open project and is cleared on close. Bank
 * tabs and the find-result tab are each reused when already open, and their panels are made by
 * virtual methods a derived window can replace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The project and parameter panels beside the document tabs, the bank tabs, the find-result
    /// tab and the project settings.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>Gets the panel of the project tree.</summary>
        public ProjectPanel ProjectPanel { get; private set; }

        /// <summary>Gets the panel of the selected item's parameters.</summary>
        public ParameterPanel ParameterPanel { get; private set; }

        /// <summary>
        /// Shows a bank in its tab, opening the tab when the bank has none.
        /// </summary>
        public void OpenBankPanel(string filePath)
        {
            // Tabs are matched by file path without regard to case, so "A.bnk" and "a.bnk" share
            // one tab.
            CommonTabPage page = this.documentTabs.TabPages.OfType<CommonTabPage>().FirstOrDefault(p =>
                p.Panel is BankPanel && string.Equals(((BankPanel)p.Panel).FilePath, filePath, StringComparison.OrdinalIgnoreCase));
            if (page == null)
            {
                BankPanel panel = this.CreateBankPanel(filePath);
                page = new CommonTabPage(panel, panel.Text);
                this.documentTabs.TabPages.Add(page);
            }
            // An existing tab is brought to the front, and a new one is shown at once.
            this.documentTabs.SelectedTab = page;
        }

        /// <summary>
        /// Creates the panel of a bank file.
        /// </summary>
        protected virtual BankPanel CreateBankPanel(string filePath)
        {
            return new BankPanel(filePath);
        }

        /// <summary>
        /// Lets a derived window add its parameters to the parameter panel; the base window adds
        /// none.
        /// </summary>
        protected void InitializeParameterPanel(SoundParameterPanel panel)
        {
        }

        /// <summary>
        /// Creates the panel of the find results.
        /// </summary>
        protected virtual FindResultPanel2 CreateFindResultPanel()
        {
            return new FindResultPanel2();
        }

        private void InitializeProjectPanel()
        {
            // Find is always enabled while this window handles the command.
            this.commandBindings.Add(new CommandBinding(this, EditCommands.Find.ID, command => CommandStatus.Enabled, this.ExecuteFind));
            this.commandBindings.Add(new CommandBinding(
                this,
                ProjectCommands.ShowProjectSettings.ID,
                command => this.ProjectService != null && this.ProjectService.IsOpened ? CommandStatus.Enabled : CommandStatus.Disabled,
                this.ExecuteShowProjectSettings));
            this.ProjectPanel = new ProjectPanel() { Dock = DockStyle.Fill };
            // A sound opened in the tree is played by the window; the sender is the sound.
            this.ProjectPanel.PreviewPlay += delegate(object sender, EventArgs e) { this.PlayItem((Component)sender); };
            this.ParameterPanel = new ParameterPanel() { Dock = DockStyle.Fill };
            SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, SplitterDistance = 220 };
            SplitContainer left = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            // The tabs are taken out of the document area here and put back inside the split's
            // right pane.
            this.DocumentArea.Controls.Remove(this.documentTabs);
            left.Panel1.Controls.Add(this.ProjectPanel);
            left.Panel2.Controls.Add(this.ParameterPanel);
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(this.documentTabs);
            this.DocumentArea.Controls.Add(split);
            // The distance is set again on Load, once the split has been laid out at the window's
            // size.
            this.Load += delegate { split.SplitterDistance = 220; };

            this.documentTabs.Deselecting += delegate(object sender, TabControlCancelEventArgs e)
            {
                // A bank panel whose tab is about to lose the selection is told it is deactivated.
                CommonTabPage page = e.TabPage as CommonTabPage;
                if (page != null && page.Panel is BankPanel)
                {
                    ((BankPanel)page.Panel).Deactivated();
                }
            };
            if (this.ProjectService != null)
            {
                // These handlers are hooked only when a project service exists; without one the
                // tree stays empty.
                this.ProjectService.Opened += delegate { this.ProjectPanel.Project = this.ProjectService.Project; };
                this.ProjectService.Closing += delegate { this.ProjectPanel.Focus(); };
                this.ProjectService.Closed += delegate
                {
                    this.ProjectPanel.Project = null;
                    // On close the parameter panel's target is cleared along with the tree, so
                    // neither keeps showing the closed project.
                    this.ParameterPanel.SoundParameterPanel.Target = null;
                };
            }
        }

        private bool ExecuteShowProjectSettings(Command command)
        {
            using (ProjectSettingsDialog dialog = new ProjectSettingsDialog(this.ProjectService.Project))
            {
                // Cancelling leaves the project document as it was and reports the command as not
                // done.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            // Any OK marks the project document dirty, even if nothing was changed.
            this.ProjectService.ProjectDocument.Dirty = true;
            return true;
        }

        private bool ExecuteFind(Command command)
        {
            // There is only ever one find-result tab, and Find reuses it.
            CommonTabPage page = this.documentTabs.TabPages.OfType<CommonTabPage>().FirstOrDefault(p => p.Panel is FindResultPanel2);
            if (page == null)
            {
                FindResultPanel2 panel = this.CreateFindResultPanel();
                page = new CommonTabPage(panel, panel.Text);
                this.documentTabs.TabPages.Add(page);
            }
            this.documentTabs.SelectedTab = page;
            // Focus goes to the first tab-stop control inside the panel, without wrapping around.
            page.Panel.SelectNextControl(page.Panel, true, true, true, false);
            return true;
        }
    }
}
