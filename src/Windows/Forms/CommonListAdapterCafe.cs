using BraraTia.SoundMaker.Framework.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// The list adapter of the Cafe sound set lists.
    /// </summary>
    public class CommonListAdapterCafe : CommonListAdapter
    {
    }
}
