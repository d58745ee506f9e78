using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports MELRATRO sound projects.
    /// </summary>
    public class SoundRvlDocumentImporter : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public SoundRvlDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, true)
        {
        }
    }
}
