using System;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// Imports the documents of other platforms: opens one, asks whether to import it, converts
    /// it with the importer of its type and saves the documents made.
    /// </summary>
    public class DocumentImportService
    {
        private readonly DocumentService documentService;
        private readonly DocumentImportServiceTraits traits;

        /// <summary>
        /// Creates the service, opening and saving documents through
        /// <paramref name="documentService"/>.
        /// </summary>
        public DocumentImportService(DocumentService documentService, DocumentImportServiceTraits traits)
        {
            this.documentService = documentService;
            this.traits = traits;
        }

        /// <summary>Raised before a document is imported; it may cancel the import.</summary>
        public event EventHandler<DocumentImportEventArgs> Importing;

        /// <summary>
        /// Imports the file into documents of <paramref name="documentTypeName"/>; returns them,
        /// the main one first, or null when the import was cancelled. A file of a type that has
        /// no importer throws InvalidOperationException.
        /// </summary>
        public Document[] Import(string filePath, string documentTypeName)
        {
            Document document = documentService.OpenDocument(filePath).Document;
            IDocumentImporter importer = traits.ImporterFactory.Create(
                new DocumentImportServiceTraits.ImporterKey(document.TypeName, documentTypeName));
            if (importer == null)
            {
                throw new InvalidOperationException("no importer of " + document.TypeName + " documents.");
            }

            DocumentImportEventArgs e = new DocumentImportEventArgs(new[] { document });
            if (Importing != null)
            {
                Importing(this, e);
            }
            if (e.Cancel)
            {
                return null;
            }

            Document[] documents = importer.Import(document);
            foreach (Document imported in documents)
            {
                documentService.SaveDocument(imported);
            }
            return documents;
        }
    }
}
