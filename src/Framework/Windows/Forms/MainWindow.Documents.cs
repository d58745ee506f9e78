using System;
using System.Linq;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The project panel beside the document tabs, and the bank tabs.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>Gets the panel of the project tree.</summary>
        public ProjectPanel ProjectPanel { get; private set; }

        /// <summary>
        /// Shows a bank in its tab, opening the tab when the bank has none.
        /// </summary>
        public void OpenBankPanel(string filePath)
        {
            CommonTabPage page = this.documentTabs.TabPages.OfType<CommonTabPage>().FirstOrDefault(p =>
                p.Panel is BankPanel && string.Equals(((BankPanel)p.Panel).FilePath, filePath, StringComparison.OrdinalIgnoreCase));
            if (page == null)
            {
                BankPanel panel = this.CreateBankPanel(filePath);
                page = new CommonTabPage(panel, panel.Text);
                this.documentTabs.TabPages.Add(page);
            }
            this.documentTabs.SelectedTab = page;
        }

        /// <summary>
        /// Creates the panel of a bank file.
        /// </summary>
        protected virtual BankPanel CreateBankPanel(string filePath)
        {
            return new BankPanel(filePath);
        }

        private void InitializeProjectPanel()
        {
            this.ProjectPanel = new ProjectPanel() { Dock = DockStyle.Fill };
            SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, SplitterDistance = 220 };
            this.DocumentArea.Controls.Remove(this.documentTabs);
            split.Panel1.Controls.Add(this.ProjectPanel);
            split.Panel2.Controls.Add(this.documentTabs);
            this.DocumentArea.Controls.Add(split);

            this.documentTabs.Deselecting += delegate(object sender, TabControlCancelEventArgs e)
            {
                CommonTabPage page = e.TabPage as CommonTabPage;
                if (page != null && page.Panel is BankPanel)
                {
                    ((BankPanel)page.Panel).Deactivated();
                }
            };
            if (this.ProjectService != null)
            {
                this.ProjectService.Opened += delegate { this.ProjectPanel.Project = this.ProjectService.Project; };
                this.ProjectService.Closed += delegate { this.ProjectPanel.Project = null; };
            }
        }
    }
}
