using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The base of the Cafe document writers: the tool's name and version go into each file.
    /// </summary>
    public abstract class DocumentWriterCafe : IDocumentWriter
    {
        /// <summary>The name of the tool, written into each file.</summary>
        public string ProductName { get; set; }

        /// <summary>The version of the tool, written into each file.</summary>
        public string ProductVersion { get; set; }

        /// <summary>The type name of the documents written.</summary>
        public abstract string DocumentTypeName { get; }

        /// <summary>
        /// Writes the document to the file.
        /// </summary>
        public abstract void Write(Document document, FileResource resource);

        /// <summary>
        /// Fills the root of a file with the document type and the tool, and writes it.
        /// </summary>
        protected void WriteFile<T>(T file, FileResource resource)
            where T : XmlFile
        {
            file.DocumentType = this.DocumentTypeName;
            file.Generator = this.ProductName;
            file.GeneratorVersion = this.ProductVersion;
            XmlComponentConverter.Serialize(file, resource);
        }
    }
}
