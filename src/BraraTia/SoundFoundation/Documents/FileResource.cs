namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The file a document is kept in; its key is the full file path.
    /// </summary>
    public class FileResource
    {
        /// <summary>
        /// Creates the resource of the file.
        /// </summary>
        public FileResource(string filePath)
        {
            this.Key = filePath;
        }

        /// <summary>The full file path.</summary>
        public string Key { get; private set; }
    }
}
