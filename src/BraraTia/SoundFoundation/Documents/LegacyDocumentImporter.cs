using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Imports a document of another platform through the converter of its type. A project comes
    /// with its sound sets, a sound set with its banks; a sound importer makes a project around an
    /// imported sound set.
    /// </summary>
    public abstract class LegacyDocumentImporter : IDocumentImporter
    {
        private readonly DocumentService documentService;
        private readonly SoundIntermediateOutputTraits traits;
        private readonly bool importsProject;

        /// <summary>
        /// Creates the importer that opens and converts documents through
        /// <paramref name="documentService"/>; <paramref name="importsProject"/> makes it import
        /// into a project.
        /// </summary>
        protected LegacyDocumentImporter(DocumentService documentService, SoundIntermediateOutputTraits traits, bool importsProject)
        {
            this.documentService = documentService;
            this.traits = traits;
            this.importsProject = importsProject;
        }

        /// <summary>
        /// Returns the Cafe documents made from <paramref name="document"/>, the main one first.
        /// </summary>
        public Document[] Import(Document document)
        {
            Document converted = Convert(document);
            SoundProjectDocument project = converted as SoundProjectDocument;
            List<Document> documents = new List<Document> { converted };
            List<SoundSetDocument> soundSets = new List<SoundSetDocument>();
            if (project != null)
            {
                foreach (string path in ((SoundProjectDocument)document).SoundSetFilePaths)
                {
                    SoundSetDocument soundSet = (SoundSetDocument)documentService.OpenDocument(path).Document;
                    soundSets.Add(soundSet);
                    documents.Add(Convert(soundSet));
                }
            }
            else if (document is SoundSetDocument)
            {
                soundSets.Add((SoundSetDocument)document);
                if (importsProject)
                {
                    project = new SoundProjectDocument(traits.SoundProjectDocumentTypeName)
                    {
                        Resource = new FileResource(Path.ChangeExtension(document.Resource.Key, traits.SoundProjectFileExtension)),
                        Dirty = true,
                    };
                    project.SoundSetFilePaths.Add(converted.Resource.Key);
                    documents.Insert(0, project);
                }
            }

            IEnumerable<string> bankPaths = soundSets.SelectMany(soundSet => soundSet.SoundSet.GetDescendantsAndSelf().OfType<SoundSetBank>())
                .Select(bank => bank.FilePath).Where(File.Exists).Distinct();
            documents.AddRange(bankPaths.Select(path => Convert(documentService.OpenDocument(path).Document)));
            return documents.ToArray();
        }

        private Document Convert(Document document)
        {
            return documentService.Traits.DocumentConverters.First(converter => converter.InputDocumentTypeName == document.TypeName).Convert(document);
        }
    }
}
