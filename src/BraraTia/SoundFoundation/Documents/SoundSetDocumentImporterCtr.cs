using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports the previous platform's sound sets.
    /// </summary>
    public class SoundSetDocumentImporterCtr : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public SoundSetDocumentImporterCtr(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, false)
        {
        }
    }
}
