using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts MELRATRO bank documents into Cafe documents.
    /// </summary>
    public class BankRvlLegacyToBankDocumentConverterCafe : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public BankRvlLegacyToBankDocumentConverterCafe()
            : base(BankRvlDocumentFactory.DocumentTypeName, BankDocumentFactoryCafe.DocumentTypeName, "fbnk", new SoundSetComponentFactory())
        {
        }
    }
}
