namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// A document: its type, the file it is kept in and whether it has unsaved changes.
    /// </summary>
    public abstract class Document
    {
        /// <summary>
        /// Creates a document of the type.
        /// </summary>
        protected Document(string typeName)
        {
            this.TypeName = typeName;
        }

        /// <summary>The document type name.</summary>
        public string TypeName { get; private set; }

        /// <summary>The file the document is kept in.</summary>
        public FileResource Resource { get; set; }

        /// <summary>Whether the document has unsaved changes.</summary>
        public bool Dirty { get; set; }

        /// <summary>Whether the document may not be changed (its file is read-only).</summary>
        public bool IsReadOnly { get; set; }
    }
}
