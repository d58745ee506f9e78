namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the documents of one type.
    /// </summary>
    public interface IDocumentFactory
    {
        /// <summary>The document type name.</summary>
        string TypeName { get; }

        /// <summary>
        /// Creates an empty document.
        /// </summary>
        Document CreateDocument();
    }
}
