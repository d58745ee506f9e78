using System.Drawing;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// A command that menus, tool strips, keys and command handlers refer to by its ID.
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Creates a command with its ID (a command URI may carry a query) and its name.
        /// </summary>
        public Command(string id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        /// <summary>The ID the command is bound and found by.</summary>
        public string ID { get; private set; }

        /// <summary>The name of the command.</summary>
        public string Name { get; private set; }

        /// <summary>The text shown on menu items and buttons.</summary>
        public string Text { get; set; }

        /// <summary>The tool tip text.</summary>
        public string ToolTipText { get; set; }

        /// <summary>The image shown on menu items and buttons.</summary>
        public Image Image { get; set; }

        /// <summary>The text of the shortcut key, e.g. "Shift+F6".</summary>
        public string ShortcutKeyText { get; set; }
    }
}
