using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the Cafe sound set documents.
    /// </summary>
    public class SoundSetDocumentFactoryCafe : IDocumentFactory
    {
        /// <summary>The type name of the Cafe sound set documents.</summary>
        public const string DocumentTypeName = "LORVELIN SoundSet Document 1.3.0.0";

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
            return new SoundSetDocument(DocumentTypeName);
        }
    }
}
