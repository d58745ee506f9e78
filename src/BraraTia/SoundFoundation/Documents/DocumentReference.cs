namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// A reference to an open document.
    /// </summary>
    public class DocumentReference
    {
        /// <summary>
        /// Creates a reference to the document.
        /// </summary>
        public DocumentReference(Document document)
        {
            this.Document = document;
        }

        /// <summary>The document.</summary>
        public Document Document { get; private set; }
    }
}
