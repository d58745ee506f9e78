using System.Collections.Generic;
using System.Linq;

namespace BraraTia.SoundFoundation.Windows.CommandBars
{
    /// <summary>
    /// A menu bar made of popups of command items.
    /// </summary>
    public class CommandBar
    {
        private readonly List<CommandBarPopupItem> popups = new List<CommandBarPopupItem>();

        /// <summary>Gets the popups of the bar.</summary>
        public IEnumerable<CommandBarPopupItem> Popups
        {
            get { return this.popups; }
        }

        /// <summary>
        /// Adds a popup at the end of the bar.
        /// </summary>
        public void Add(CommandBarPopupItem popup)
        {
            this.popups.Add(popup);
        }

        /// <summary>
        /// Returns the first popup, or item of a popup, with the given name; or null.
        /// </summary>
        public CommandBarItem FindFirstItem(string name)
        {
            return this.popups.FirstOrDefault(popup => popup.Name == name)
                ?? this.popups.SelectMany(popup => popup.FindItems(name).Cast<CommandBarItem>()).FirstOrDefault();
        }
    }
}
