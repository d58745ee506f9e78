using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The panel of a bank's second list: the velocity regions of the selected instrument.
    /// </summary>
    public class PercussionListPanel : Panel
    {
        /// <summary>
        /// Creates the panel holding the list.
        /// </summary>
        public PercussionListPanel(CommonListCtrl percussionList)
        {
            this.PercussionList = percussionList;
            this.Controls.Add(percussionList);
        }

        /// <summary>Gets the list.</summary>
        public CommonListCtrl PercussionList { get; private set; }
    }
}
