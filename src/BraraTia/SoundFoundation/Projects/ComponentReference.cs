namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A reference to a component by its name; an empty name refers to nothing.
    /// </summary>
    public class ComponentReference
    {
        /// <summary>
        /// Creates a reference.
        /// </summary>
        public ComponentReference(string targetName)
        {
            this.TargetName = targetName ?? string.Empty;
        }

        /// <summary>The name of the component referred to.</summary>
        public string TargetName { get; private set; }
    }
}
