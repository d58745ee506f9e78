using System.Collections.Generic;

namespace BraraTia.SoundFoundation.CommandHandlers
{
    /// <summary>
    /// Command bindings by command ID; adding a binding for an ID replaces the one it had.
    /// </summary>
    public class CommandBindingCollection
    {
        private readonly Dictionary<string, CommandBinding> bindings = new Dictionary<string, CommandBinding>();

        /// <summary>Returns the binding of a command ID.</summary>
        public CommandBinding this[string commandId]
        {
            get { return this.bindings[commandId]; }
        }

        /// <summary>Adds a binding, replacing the binding of the same command ID.</summary>
        public void Add(CommandBinding binding)
        {
            this.bindings[binding.CommandID] = binding;
        }

        /// <summary>Whether a command ID is bound.</summary>
        public bool Contains(string commandId)
        {
            return this.bindings.ContainsKey(commandId);
        }
    }
}
