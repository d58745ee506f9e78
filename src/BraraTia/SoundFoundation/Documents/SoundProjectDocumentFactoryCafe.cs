using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Cafe sound project documents.
    /// </summary>
    public class SoundProjectDocumentFactoryCafe : IDocumentFactory
    {
        /// <summary>The type name of the Cafe sound project documents.</summary>
        public const string DocumentTypeName = "LORVELIN SoundProject Document 1.4.0.0";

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
            return new SoundProjectDocument(DocumentTypeName);
        }
    }
}
