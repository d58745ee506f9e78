using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Nitro sound project documents.
    /// </summary>
    public class SoundProjectNtrDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the Nitro sound project documents.</summary>
        public const string DocumentTypeName = "Nitro SoundProject LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundProjectNtrDocumentFactory()
            : base(DocumentTypeName, typeName => new SoundProjectDocument(typeName))
        {
        }
    }
}
