using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the previous platform's bank files.
    /// </summary>
    public class BankDocumentReaderCtr : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public BankDocumentReaderCtr()
            : base(PlatformCafe.BankCtrLegacyDocument, "BankFile", new SoundSetComponentFactory())
        {
        }
    }
}
