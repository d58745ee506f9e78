namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the files of one document type.
    /// </summary>
    public interface IDocumentReader
    {
        /// <summary>The type name of the documents read.</summary>
        string DocumentTypeName { get; }

        /// <summary>
        /// Whether the file is of this reader's type.
        /// </summary>
        bool IsSupported(FileResource resource);

        /// <summary>
        /// Reads the file into the document.
        /// </summary>
        void Read(FileResource resource, Document document);
    }
}
