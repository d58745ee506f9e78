using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// The tab control that holds tool pages.
    /// </summary>
    public class NTabControl : TabControl
    {
    }
}
