namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// An object that commands are routed to.
    /// </summary>
    public interface ICommandTarget
    {
        /// <summary>Returns the target that handles the command, or null.</summary>
        ICommandTarget FindTarget(Command command);

        /// <summary>Returns the state of the command.</summary>
        CommandStatus QueryStatus(Command command);

        /// <summary>Runs the command; returns whether it ran.</summary>
        bool Execute(Command command);
    }
}
