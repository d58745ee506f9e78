using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the MELRATRO sound project files.
    /// </summary>
    public class SoundProjectRvlDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundProjectRvlDocumentReader()
            : base(SoundProjectRvlDocumentFactory.DocumentTypeName, "SoundProjectFile", new SoundSetComponentFactory())
        {
        }
    }
}
