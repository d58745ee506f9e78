using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A page that the main window shows in one of its docking containers.
    /// </summary>
    public class DockingPage : UserControl
    {
        private bool active;
        private bool windowActive;

        /// <summary>
        /// Creates a page with the name it is found by.
        /// </summary>
        public DockingPage(string pageName)
        {
            this.PageName = pageName;
            this.DockVisible = true;
        }

        /// <summary>The name the page is found by in <see cref="MainWindow.ToolPages"/>.</summary>
        public string PageName { get; private set; }

        /// <summary>The icon of the page's tab.</summary>
        public Image Image { get; set; }

        /// <summary>Whether the page is shown.</summary>
        public bool DockVisible { get; set; }

        /// <summary>The bounds of the page as a floating window; -1 places it by default.</summary>
        public Rectangle FloatingBounds { get; set; }

        /// <summary>Whether the page holds the focus.</summary>
        public bool Active
        {
            get { return this.active; }
        }

        /// <summary>Whether the page holds the focus in the active window.</summary>
        public bool WindowActive
        {
            get { return this.windowActive; }
        }

        /// <summary>
        /// Sets whether the page is active and whether its window is active.
        /// </summary>
        internal void SetActive(bool pageActive, bool formActive)
        {
            if (this.active != pageActive)
            {
                this.active = pageActive;
                this.OnActiveChanged(EventArgs.Empty);
            }
            if (this.windowActive != (pageActive && formActive))
            {
                this.windowActive = pageActive && formActive;
                this.OnWindowActiveChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when <see cref="Active"/> changes.
        /// </summary>
        protected virtual void OnActiveChanged(EventArgs e)
        {
        }

        /// <summary>
        /// Called when <see cref="WindowActive"/> changes.
        /// </summary>
        protected virtual void OnWindowActiveChanged(EventArgs e)
        {
        }
    }
}
