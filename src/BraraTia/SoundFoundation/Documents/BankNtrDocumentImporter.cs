using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports Nitro banks.
    /// </summary>
    public class BankNtrDocumentImporter : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public BankNtrDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, false)
        {
        }
    }
}
