using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the previous platform's sound project files.
    /// </summary>
    public class SoundProjectDocumentReaderCtr : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundProjectDocumentReaderCtr()
            : base(PlatformCafe.SoundProjectCtrLegacyDocument, "SoundProjectFile", new SoundSetComponentFactory())
        {
        }
    }
}
