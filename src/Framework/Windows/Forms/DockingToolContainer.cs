using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A place of the main window where tool pages are docked, each on a tab.
    /// </summary>
    public class DockingToolContainer : NTabControl
    {
        /// <summary>
        /// Puts a tool page on a tab of its own, with the page's text and image, taking it from
        /// where it was; the tab of a page that is not <see cref="DockingPage.DockVisible"/> stays
        /// out of the container until the page is shown.
        /// </summary>
        public void AddPage(DockingPage page)
        {
            TabPage oldTab = page.Parent as TabPage;
            TabPage tab = new TabPage(page.Text) { Name = page.PageName, Tag = this };
            if (page.Image != null)
            {
                this.ImageList = this.ImageList ?? new ImageList();
                this.ImageList.Images.Add(page.PageName, page.Image);
                tab.ImageKey = page.PageName;
            }
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            if (page.DockVisible)
            {
                this.TabPages.Add(tab);
            }
            if (oldTab != null && oldTab.Parent is TabControl)
            {
                ((TabControl)oldTab.Parent).TabPages.Remove(oldTab);
                oldTab.Dispose();
            }
        }

        /// <summary>
        /// Whether a tool page is on one of the tabs, shown or not.
        /// </summary>
        public bool Contains(DockingPage page)
        {
            return page.Parent is TabPage && page.Parent.Tag == this;
        }

        /// <summary>
        /// Gives the page of a tab pressed the focus, so that it becomes the active tool page.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.SelectedTab != null && this.SelectedTab.Controls.Count > 0)
            {
                this.SelectedTab.Controls[0].Focus();
            }
        }
    }
}
