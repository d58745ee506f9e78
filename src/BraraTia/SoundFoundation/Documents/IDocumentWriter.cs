namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Writes the documents of one type.
    /// </summary>
    public interface IDocumentWriter
    {
        /// <summary>The type name of the documents written.</summary>
        string DocumentTypeName { get; }

        /// <summary>
        /// Writes the document to the file.
        /// </summary>
        void Write(Document document, FileResource resource);
    }
}
