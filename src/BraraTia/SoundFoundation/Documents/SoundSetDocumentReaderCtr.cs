using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the previous platform's sound set files.
    /// </summary>
    public class SoundSetDocumentReaderCtr : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public SoundSetDocumentReaderCtr(SoundSetComponentFactoryCtr factory)
            : base(PlatformCafe.SoundSetCtrLegacyDocument, "SoundSetFile", factory)
        {
        }
    }
}
