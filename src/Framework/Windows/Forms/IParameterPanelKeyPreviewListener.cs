using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A document panel that is told of the keys pressed in the parameter panel.
    /// </summary>
    public interface IParameterPanelKeyPreviewListener
    {
        /// <summary>A key went down in the parameter panel.</summary>
        void KeyDown(KeyEventArgs e);

        /// <summary>A key went up in the parameter panel.</summary>
        void KeyUp(KeyEventArgs e);
    }
}
