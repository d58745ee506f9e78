namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports a document of another type.
    /// </summary>
    public interface IDocumentImporter
    {
        /// <summary>
        /// Returns the documents made from <paramref name="document"/>, the main one first.
        /// </summary>
        Document[] Import(Document document);
    }
}
