using System;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the documents of one type of another platform.
    /// </summary>
    public abstract class LegacyDocumentFactory : IDocumentFactory
    {
        private readonly Func<string, Document> create;

        /// <summary>
        /// Creates the factory of <paramref name="typeName"/>, whose documents
        /// <paramref name="create"/> makes.
        /// </summary>
        protected LegacyDocumentFactory(string typeName, Func<string, Document> create)
        {
            TypeName = typeName;
            this.create = create;
        }

        /// <summary>Gets the document type name.</summary>
        public string TypeName { get; private set; }

        /// <summary>
        /// Creates an empty document.
        /// </summary>
        public Document CreateDocument()
        {
            return create(TypeName);
        }
    }
}
