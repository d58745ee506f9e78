using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// The commands bound to shortcut keys. A key binds one command: binding it again replaces it.
    /// </summary>
    public class KeyBindingManager
    {
        private readonly Dictionary<KeyValuePair<KeyStroke, KeyStroke>, Command> bindings =
            new Dictionary<KeyValuePair<KeyStroke, KeyStroke>, Command>();

        /// <summary>
        /// Binds a command to a shortcut of one or two strokes, replacing what the shortcut bound.
        /// </summary>
        /// <param name="first">The first stroke, or NullKeyStroke for a one-stroke shortcut.</param>
        /// <param name="second">The last stroke.</param>
        /// <param name="command">The command to bind.</param>
        public void Add(KeyStroke first, KeyStroke second, Command command)
        {
            this.bindings[new KeyValuePair<KeyStroke, KeyStroke>(first, second)] = command;
        }

        /// <summary>
        /// Returns the command bound to a shortcut, or null.
        /// </summary>
        public Command Find(KeyStroke first, KeyStroke second)
        {
            Command command;
            this.bindings.TryGetValue(new KeyValuePair<KeyStroke, KeyStroke>(first, second), out command);
            return command;
        }
    }
}
