using System.Collections.Generic;
using System.Linq;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// The application's commands and the shortcut keys bound to them.
    /// </summary>
    public class CommandService
    {
        /// <summary>
        /// Takes the commands and binds each one's shortcut key.
        /// </summary>
        public CommandService(IEnumerable<Command> commands)
        {
            this.Commands = commands.ToArray();
            this.KeyBindings = new KeyBindingManager();
            foreach (Command command in this.Commands.Where(c => !string.IsNullOrEmpty(c.ShortcutKeyText)))
            {
                this.KeyBindings.Add(KeyStroke.NullKeyStroke, command.ShortcutKeyText.ParseKey().ToKeyStroke(), command);
            }
        }

        /// <summary>Gets the commands.</summary>
        public IList<Command> Commands { get; private set; }

        /// <summary>Gets the shortcut keys.</summary>
        public KeyBindingManager KeyBindings { get; private set; }
    }
}
