using System.Collections.Generic;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound project document: the project and the files of its sound sets.
    /// </summary>
    public class SoundProjectDocument : Document
    {
        /// <summary>
        /// Creates an empty project document of the type.
        /// </summary>
        public SoundProjectDocument(string typeName)
            : base(typeName)
        {
            this.Project = new SoundProject();
            this.SoundSetFilePaths = new List<string>();
        }

        /// <summary>The project.</summary>
        public SoundProject Project { get; set; }

        /// <summary>The full paths of the sound set files.</summary>
        public IList<string> SoundSetFilePaths { get; private set; }
    }
}
