using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Cafe bank documents.
    /// </summary>
    public class BankDocumentFactoryCafe : IDocumentFactory
    {
        /// <summary>The type name of the Cafe bank documents.</summary>
        public const string DocumentTypeName = "LORVELIN Bank Document 1.0.0.0";

        /// <summary>The document type name.</summary>
        public string TypeName
        {
            get { return DocumentTypeName; }
        }

        /// <summary>
        /// Creates an empty document.
        /// </summary>
        public Document CreateDocument()
        {
            return new BankDocument(DocumentTypeName);
        }
    }
}
