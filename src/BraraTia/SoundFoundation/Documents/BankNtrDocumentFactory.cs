using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Nitro bank documents.
    /// </summary>
    public class BankNtrDocumentFactory : LegacyDocumentFactory
    {
        /// <summary>The type name of the Nitro bank documents.</summary>
        public const string DocumentTypeName = "Nitro Bank LegacyDocument";

        /// <summary>
        /// Creates the factory.
        /// </summary>
        public BankNtrDocumentFactory()
            : base(DocumentTypeName, typeName => new BankNtrDocument(typeName))
        {
        }
    }
}
