using BraraTia.SoundFoundation.Core;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The importers a document import service uses.
    /// </summary>
    public class DocumentImportServiceTraits
    {
        /// <summary>Gets or sets the factory of the importers, by source and destination type.</summary>
        public IObjectFactory<ImporterKey, IDocumentImporter> ImporterFactory { get; set; }

        /// <summary>
        /// The source and destination document types of an importer.
        /// </summary>
        public class ImporterKey
        {
            /// <summary>
            /// Creates the key of the importer from <paramref name="sourceTypeName"/> documents to
            /// <paramref name="destinationTypeName"/> documents.
            /// </summary>
            public ImporterKey(string sourceTypeName, string destinationTypeName)
            {
                SourceTypeName = sourceTypeName;
                DestinationTypeName = destinationTypeName;
            }

            /// <summary>Gets the type name of the imported documents.</summary>
            public string SourceTypeName { get; private set; }

            /// <summary>Gets the type name of the documents made.</summary>
            public string DestinationTypeName { get; private set; }

            /// <summary>Whether <paramref name="obj"/> is a key of the same types.</summary>
            public override bool Equals(object obj)
            {
                ImporterKey key = obj as ImporterKey;
                return key != null && key.SourceTypeName == SourceTypeName && key.DestinationTypeName == DestinationTypeName;
            }

            /// <summary>Returns the hash of the two types.</summary>
            public override int GetHashCode()
            {
                return (SourceTypeName ?? string.Empty).GetHashCode() ^ (DestinationTypeName ?? string.Empty).GetHashCode();
            }
        }
    }
}
