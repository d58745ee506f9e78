using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports Nitro sound projects and sound archives as projects.
    /// </summary>
    public class SoundNtrDocumentImporter : LegacyDocumentImporter
    {
        /// <summary>
        /// Creates the importer.
        /// </summary>
        public SoundNtrDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits)
            : base(documentService, traits, true)
        {
        }
    }
}
