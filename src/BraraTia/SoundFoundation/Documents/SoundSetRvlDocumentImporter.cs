using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports MELRATRO sound sets.
    /// </summary>
    public class SoundSetRvlDocumentImporter : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public SoundSetRvlDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, false)
        {
        }
    }
}
