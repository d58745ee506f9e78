using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports MELRATRO banks.
    /// </summary>
    public class BankRvlDocumentImporter : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public BankRvlDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, false)
        {
        }
    }
}
