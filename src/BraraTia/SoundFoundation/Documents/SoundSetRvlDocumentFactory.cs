using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the MELRATRO sound set documents.
    /// </summary>
    public class SoundSetRvlDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the MELRATRO sound set documents.</summary>
        public const string DocumentTypeName = "MELRATRO SoundSet LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundSetRvlDocumentFactory()
            : base(DocumentTypeName, typeName => new SoundSetRvlDocument(typeName))
        {
        }
    }
}
