using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;

namespace BraraTia.SoundFoundation.Windows.CommandBars
{
    /// <summary>
    /// An item of a command bar, found by its name.
    /// </summary>
    public abstract class CommandBarItem
    {
        /// <summary>
        /// Creates an item shown by the given menu item.
        /// </summary>
        protected CommandBarItem(string name, ToolStripMenuItem menuItem)
        {
            this.Name = name;
            this.MenuItem = menuItem;
        }

        /// <summary>Gets the name the item is found by.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the menu item that shows the item.</summary>
        public ToolStripMenuItem MenuItem { get; private set; }
    }

    /// <summary>
    /// A popup of a command bar, holding items.
    /// </summary>
    public class CommandBarPopupItem : CommandBarItem
    {
        private readonly List<CommandBarItem> items = new List<CommandBarItem>();

        /// <summary>
        /// Creates a popup with its name and text.
        /// </summary>
        public CommandBarPopupItem(string name, string text)
            : base(name, new ToolStripMenuItem(text))
        {
        }

        /// <summary>Gets the items of the popup.</summary>
        public IEnumerable<CommandBarItem> Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Adds an item at the end of the popup.
        /// </summary>
        public void Add(CommandBarItem item)
        {
            this.items.Add(item);
            this.MenuItem.DropDownItems.Add(item.MenuItem);
        }

        /// <summary>
        /// Returns the items of the popup that have the given name.
        /// </summary>
        public IEnumerable FindItems(string name)
        {
            return this.items.Where(item => item.Name == name).ToArray();
        }
    }

    /// <summary>
    /// A command bar item that runs a command.
    /// </summary>
    public class CommandBarMenuItem : CommandBarItem
    {
        /// <summary>
        /// Creates the item of a command, named by the command's ID.
        /// </summary>
        public CommandBarMenuItem(Command command)
            : base(command.ID, new ToolStripMenuItem(command.Text, command.Image))
        {
            this.Command = command;
            this.MenuItem.ShortcutKeyDisplayString = command.ShortcutKeyText;
        }

        /// <summary>Gets the command the item runs.</summary>
        public Command Command { get; private set; }

        /// <summary>Gets or sets the text shown.</summary>
        public string Text
        {
            get { return this.MenuItem.Text; }
            set { this.MenuItem.Text = value; }
        }
    }
}
