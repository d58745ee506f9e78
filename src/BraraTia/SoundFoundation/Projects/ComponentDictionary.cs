namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The components of the open project by name; follows renames, additions and removals.
    /// </summary>
    public class ComponentDictionary
    {
        private readonly SoundProjectService _service;

        internal ComponentDictionary(SoundProjectService service)
        {
            _service = service;
        }

        /// <summary>
        /// Whether a component of the project has the name.
        /// </summary>
        public bool Contains(string name)
        {
            return this[name].Length > 0;
        }

        /// <summary>
        /// The components of the project with the name; none without a project.
        /// </summary>
        public Component[] this[string name]
        {
            get
            {
                SoundProject project = _service.Project;
                return project == null ? new Component[0] : project.FindComponents(name);
            }
        }
    }
}
