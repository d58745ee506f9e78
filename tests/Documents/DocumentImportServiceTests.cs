using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Documents
{
    public class DocumentImportServiceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ALegacySoundSetIsAskedAboutThenImportedIntoTheCafeModel()
        {
            Directory.CreateDirectory(_folder);
            string legacyPath = Path.Combine(_folder, "old.rsst");
            File.WriteAllText(legacyPath,
                "<LegacySoundSetFile DocumentType=\"MELRATRO SoundSet LegacyDocument\"><Body><SoundSet><Items><StreamSoundPack><Items>" +
                "<StreamSound><Parameters><Parameter Name=\"Name\" Value=\"STRM\" /></Parameters></StreamSound>" +
                "</Items></StreamSoundPack></Items></SoundSet></Body></LegacySoundSetFile>");
            SoundIntermediateOutputTraits traits = new SoundIntermediateOutputTraits()
            {
                SoundSetDocumentTypeName = SoundSetDocumentFactoryCafe.DocumentTypeName,
                SoundSetFileExtension = "fsst",
            };
            DocumentServiceTraits documentTraits = new DocumentServiceTraits();
            documentTraits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            documentTraits.DocumentFactorys.Add(new SoundSetRvlDocumentFactory());
            documentTraits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            documentTraits.DocumentReaders.Add(new SoundSetRvlDocumentReader());
            documentTraits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            documentTraits.DocumentConverters.Add(new SoundSetRvlToSoundSetDocumentConverterCafe(traits, new SoundSetComponentFactoryCafe()));
            DocumentService documents = new DocumentService(documentTraits);
            ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter> importers = new ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>();
            importers.Factories.Add(new DocumentImportServiceTraits.ImporterKey("MELRATRO SoundSet LegacyDocument", traits.SoundSetDocumentTypeName),
                new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>(key => new SoundSetRvlDocumentImporter(documents, traits)));
            DocumentImportService service = new DocumentImportService(documents, new DocumentImportServiceTraits() { ImporterFactory = importers });
            Document asked = null;
            service.Importing += (sender, e) => asked = e.Documents.Single();

            Document[] imported = service.Import(legacyPath, traits.SoundSetDocumentTypeName);

            Assert.IsType<SoundSetRvlDocument>(asked);
            string cafePath = Path.Combine(_folder, "old.fsst");
            Assert.Equal(cafePath, imported.Single().Resource.Key);
            SoundSetDocument reopened = (SoundSetDocument)documents.OpenDocument(cafePath).Document;
            Assert.Equal("STRM", Assert.IsType<StreamSoundCafe>(reopened.SoundSet.Children[0].Children[0]).Name);
        }
    }
}
