using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Nitro sound set files.
    /// </summary>
    public class SoundSetNtrDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundSetNtrDocumentReader()
            : base(SoundSetNtrDocumentFactory.DocumentTypeName, "SoundSetFile", new SoundSetComponentFactory())
        {
        }
    }
}
