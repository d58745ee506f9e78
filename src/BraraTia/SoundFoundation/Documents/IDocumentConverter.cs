namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts a document of one type into a document of another.
    /// </summary>
    public interface IDocumentConverter
    {
        /// <summary>The type name of the documents converted.</summary>
        string InputDocumentTypeName { get; }

        /// <summary>
        /// Returns the document converted, kept in a file beside the input's.
        /// </summary>
        Document Convert(Document document);
    }
}
