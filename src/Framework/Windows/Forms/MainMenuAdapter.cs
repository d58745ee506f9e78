using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.CommandBars;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Shows a command bar as the main window's menu strip.
    /// </summary>
    public class MainMenuAdapter
    {
        /// <summary>
        /// Makes the menu strip of a command bar.
        /// </summary>
        public MainMenuAdapter(CommandBar commandBar)
        {
            this.CommandBar = commandBar;
            this.MenuStrip = new MenuStrip();
            this.MenuStrip.Items.AddRange(commandBar.Popups.Select(popup => (ToolStripItem)popup.MenuItem).ToArray());
        }

        /// <summary>Gets the command bar.</summary>
        public CommandBar CommandBar { get; private set; }

        /// <summary>Gets the menu strip that shows it.</summary>
        public MenuStrip MenuStrip { get; private set; }
    }
}
