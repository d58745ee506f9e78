using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A tab of the main window's document area, holding the panel of one document.
    /// </summary>
    public class CommonTabPage : TabPage
    {
        /// <summary>
        /// Creates the tab of a document panel.
        /// </summary>
        public CommonTabPage(Control panel, string text)
            : base(text)
        {
            this.Panel = panel;
            panel.Dock = DockStyle.Fill;
            this.Controls.Add(panel);
        }

        /// <summary>Gets the document's panel.</summary>
        public Control Panel { get; private set; }
    }
}
