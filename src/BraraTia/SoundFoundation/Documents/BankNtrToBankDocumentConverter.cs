using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts Nitro bank documents into Cafe documents.
    /// </summary>
    public class BankNtrToBankDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public BankNtrToBankDocumentConverter(string documentTypeName, string fileExtension)
            : base(BankNtrDocumentFactory.DocumentTypeName, documentTypeName, fileExtension, new SoundSetComponentFactory())
        {
        }
    }
}
