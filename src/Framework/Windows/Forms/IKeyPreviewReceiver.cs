using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A page that sees the main window's keys first while it is the active page.
    /// </summary>
    public interface IKeyPreviewReceiver
    {
        /// <summary>Called when a key is pressed.</summary>
        void KeyDown(KeyEventArgs e);

        /// <summary>Called when a key is released.</summary>
        void KeyUp(KeyEventArgs e);
    }
}
