using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports the previous platform's banks.
    /// </summary>
    public class BankDocumentImporterCtr : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public BankDocumentImporterCtr(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, false)
        {
        }
    }
}
