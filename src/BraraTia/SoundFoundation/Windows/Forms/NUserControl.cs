using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// The base of the tool's user controls.
    /// </summary>
    public class NUserControl : UserControl
    {
    }
}
