using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Nitro sound project files.
    /// </summary>
    public class SoundProjectNtrDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundProjectNtrDocumentReader()
            : base(SoundProjectNtrDocumentFactory.DocumentTypeName, "SoundProjectFile", new SoundSetComponentFactory())
        {
        }
    }
}
