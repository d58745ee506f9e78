using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Nitro bank files.
    /// </summary>
    public class BankNtrDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public BankNtrDocumentReader()
            : base(BankNtrDocumentFactory.DocumentTypeName, "BankFile", new SoundSetComponentFactory())
        {
        }
    }
}
