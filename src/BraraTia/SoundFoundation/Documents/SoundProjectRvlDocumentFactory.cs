using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the MELRATRO sound project documents.
    /// </summary>
    public class SoundProjectRvlDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the MELRATRO sound project documents.</summary>
        public const string DocumentTypeName = "MELRATRO SoundProject LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundProjectRvlDocumentFactory()
            : base(DocumentTypeName, typeName => new SoundProjectDocument(typeName))
        {
        }
    }
}
