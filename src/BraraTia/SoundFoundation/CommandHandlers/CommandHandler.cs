using BraraTia.SoundFoundation.Commands;

namespace BraraTia.SoundFoundation.CommandHandlers
{
    /// <summary>
    /// Handles one command, acting on the objects that its query parameter gives.
    /// </summary>
    public abstract class CommandHandler
    {
        private readonly IQueryCommandParameter queryParameter;

        /// <summary>
        /// Creates a handler that acts on what the query parameter gives.
        /// </summary>
        protected CommandHandler(IQueryCommandParameter queryParameter)
        {
            this.queryParameter = queryParameter;
        }

        /// <summary>The ID of the handled command.</summary>
        public abstract string TargetCommandID { get; }

        /// <summary>Returns the state of the command.</summary>
        public CommandStatus QueryStatus(Command command)
        {
            return this.QueryStatusInternal(command, this.queryParameter);
        }

        /// <summary>Runs the command; returns whether it ran.</summary>
        public bool Execute(Command command)
        {
            return this.ExecuteInternal(command, this.queryParameter);
        }

        /// <summary>Returns the state of the command for the given parameters.</summary>
        protected abstract CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters);

        /// <summary>Runs the command for the given parameters.</summary>
        protected abstract bool ExecuteInternal(Command command, IQueryCommandParameter parameters);
    }
}
