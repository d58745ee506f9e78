using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Nitro sound set documents.
    /// </summary>
    public class SoundSetNtrDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the Nitro sound set documents.</summary>
        public const string DocumentTypeName = "Nitro SoundSet LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundSetNtrDocumentFactory()
            : base(DocumentTypeName, typeName => new SoundSetNtrDocument(typeName))
        {
        }
    }
}
