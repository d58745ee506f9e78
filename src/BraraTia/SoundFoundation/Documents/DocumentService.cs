using System;
using System.IO;
using System.Linq;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Opens and saves documents through the factories, readers and writers of its traits.
    /// </summary>
    public class DocumentService
    {
        /// <summary>
        /// Creates the service over the traits.
        /// </summary>
        public DocumentService(IDocumentServiceTraits traits)
        {
            this.Traits = traits;
        }

        /// <summary>The document types the service knows.</summary>
        public IDocumentServiceTraits Traits { get; private set; }

        /// <summary>
        /// Opens the file with the first reader that supports it. A missing file throws
        /// FileNotFoundException; a file no reader supports throws InvalidDataException.
        /// </summary>
        public DocumentReference OpenDocument(string filePath)
        {
            FileResource resource = new FileResource(Path.GetFullPath(filePath));
            if (!File.Exists(resource.Key))
            {
                throw new FileNotFoundException("file not found.", resource.Key);
            }

            IDocumentReader reader = this.Traits.DocumentReaders.FirstOrDefault(item => item.IsSupported(resource));
            if (reader == null)
            {
                throw new InvalidDataException("unknown document: " + resource.Key);
            }

            Document document = this.Traits.DocumentFactorys
                .First(factory => factory.TypeName == reader.DocumentTypeName).CreateDocument();
            document.Resource = resource;
            reader.Read(resource, document);
            document.IsReadOnly = (File.GetAttributes(resource.Key) & FileAttributes.ReadOnly) != 0;
            document.Dirty = false;
            return new DocumentReference(document);
        }

        /// <summary>
        /// Writes the document to its file with the writer of its type and marks it clean.
        /// </summary>
        public void SaveDocument(Document document)
        {
            this.Traits.DocumentWriters.First(writer => writer.DocumentTypeName == document.TypeName)
                .Write(document, document.Resource);
            document.Dirty = false;
        }
    }
}
