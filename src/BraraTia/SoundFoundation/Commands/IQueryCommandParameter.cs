namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// Gives command handlers the objects a command acts on, by name.
    /// </summary>
    public interface IQueryCommandParameter
    {
        /// <summary>Returns the named parameter, or null.</summary>
        object GetParameter(string parameterName);
    }
}
