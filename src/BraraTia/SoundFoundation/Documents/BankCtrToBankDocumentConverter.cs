using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts the previous platform's bank documents into Cafe documents.
    /// </summary>
    public class BankCtrToBankDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public BankCtrToBankDocumentConverter(string documentTypeName, string fileExtension)
            : base(PlatformCafe.BankCtrLegacyDocument, documentTypeName, fileExtension, new SoundSetComponentFactory())
        {
        }
    }
}
