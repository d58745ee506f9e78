using System.Collections.Generic;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The tool pages of the main window by name; a name without a page gives null.
    /// </summary>
    public class ToolPageDictionary : Dictionary<string, DockingPage>
    {
        /// <summary>Gets the page of the name, or null.</summary>
        public new DockingPage this[string pageName]
        {
            get
            {
                DockingPage page;
                this.TryGetValue(pageName, out page);
                return page;
            }
        }
    }
}
