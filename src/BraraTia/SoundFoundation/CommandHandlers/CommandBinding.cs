using BraraTia.SoundFoundation.Commands;

namespace BraraTia.SoundFoundation.CommandHandlers
{
    /// <summary>
    /// Binds a command ID, on a target, to the code that queries its state and runs it.
    /// </summary>
    public class CommandBinding
    {
        private readonly QueryStatusHandler queryStatus;
        private readonly ExecuteHandler execute;

        /// <summary>
        /// Binds a command to two methods.
        /// </summary>
        public CommandBinding(ICommandTarget target, string commandId, QueryStatusHandler queryStatus, ExecuteHandler execute)
        {
            this.Target = target;
            this.CommandID = commandId;
            this.queryStatus = queryStatus;
            this.execute = execute;
        }

        /// <summary>
        /// Binds a command to a handler, by the handler's command ID.
        /// </summary>
        public CommandBinding(ICommandTarget target, CommandHandler handler)
            : this(target, handler.TargetCommandID, handler.QueryStatus, handler.Execute)
        {
        }

        /// <summary>Returns the state of a command.</summary>
        public delegate CommandStatus QueryStatusHandler(Command command);

        /// <summary>Runs a command; returns whether it ran.</summary>
        public delegate bool ExecuteHandler(Command command);

        /// <summary>The target the command is bound on.</summary>
        public ICommandTarget Target { get; private set; }

        /// <summary>The ID of the bound command.</summary>
        public string CommandID { get; private set; }

        /// <summary>Returns the state of the command.</summary>
        public CommandStatus QueryStatus(Command command)
        {
            return this.queryStatus(command);
        }

        /// <summary>Runs the command; returns whether it ran.</summary>
        public bool Execute(Command command)
        {
            return this.execute(command);
        }
    }
}
