using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the MELRATRO bank documents.
    /// </summary>
    public class BankRvlDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the MELRATRO bank documents.</summary>
        public const string DocumentTypeName = "MELRATRO Bank LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public BankRvlDocumentFactory()
            : base(DocumentTypeName, typeName => new BankRvlDocument(typeName))
        {
        }
    }
}
