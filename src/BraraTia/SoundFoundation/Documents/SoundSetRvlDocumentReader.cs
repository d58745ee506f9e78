using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the MELRATRO sound set files.
    /// </summary>
    public class SoundSetRvlDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundSetRvlDocumentReader()
            : base(SoundSetRvlDocumentFactory.DocumentTypeName, "SoundSetFile", new SoundSetComponentFactory())
        {
        }
    }
}
