using System.Drawing;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The caption bar at the top of a tool page's view.
    /// </summary>
    public class ViewTitleBar : Label
    {
        /// <summary>
        /// Creates a caption bar in the caption colors.
        /// </summary>
        public ViewTitleBar()
        {
            this.AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.BackColor = SystemColors.ActiveCaption;
            this.ForeColor = SystemColors.ActiveCaptionText;
        }
    }
}
