using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports the previous platform's sound projects.
    /// </summary>
    public class SoundDocumentImporterCtr : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public SoundDocumentImporterCtr(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, true)
        {
        }
    }
}
