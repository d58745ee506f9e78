/*
 * Runs an end-to-end import of a legacy sound-set file into the Cafe document model. A document
 * service is built with Cafe and Rvl factories, readers, writers and the two legacy-to-Cafe
 * converters. An import service gets a single importer keyed by the legacy type and the Cafe
 * target type. The test then checks three things: the Importing event was raised with the legacy
 * document, the result was written beside the source with the Cafe extension, and both the
 * converted sound set and its converted bank reopen with their content.
 */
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
    /// <summary>
    /// Implements IDisposable so xUnit removes the per-test temporary folder after each test.
    /// </summary>
    public class DocumentImportServiceTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path; the folder itself is created by the test, not here.
        /// </summary>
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
            // The legacy sound set holds one stream sound named STRM and one bank entry with the
            // relative path old.rbnk, which is expected to come back as old.fbnk in the same
            // folder.
            File.WriteAllText(legacyPath,
                "<LegacySoundSetFile DocumentType=\"MELRATRO SoundSet LegacyDocument\"><Body><SoundSet><Items><StreamSoundPack><Items>" +
                "<StreamSound><Parameters><Parameter Name=\"Name\" Value=\"STRM\" /></Parameters></StreamSound></Items></StreamSoundPack>" +
                "<SoundSetBankPack><Items><Bank><Parameters><Parameter Name=\"FilePath\" Value=\"old.rbnk\" /></Parameters></Bank></Items></SoundSetBankPack>" +
                "</Items></SoundSet></Body></LegacySoundSetFile>");
            // The referenced legacy bank carries one instrument with program number 7, checked
            // after conversion.
            File.WriteAllText(Path.Combine(_folder, "old.rbnk"), "<LegacyBankFile DocumentType=\"MELRATRO Bank LegacyDocument\"><Body><Bank><Items>" +
                "<Instrument><Parameters><Parameter Name=\"ProgramNo\" Value=\"7\" /></Parameters></Instrument></Items></Bank></Body></LegacyBankFile>");
            // Target extensions for converted files: old.rsst becomes old.fsst and old.rbnk
            // becomes old.fbnk.
            SoundIntermediateOutputTraits traits = new SoundIntermediateOutputTraits()
            {
                SoundSetDocumentTypeName = SoundSetDocumentFactoryCafe.DocumentTypeName,
                SoundSetFileExtension = "fsst",
                BankFileExtension = "fbnk",
            };
            // Each document type needs its factory; the legacy types get readers only, while the
            // Cafe types get readers and writers, since conversion reads the old files and saves
            // the new ones.
            DocumentServiceTraits documentTraits = new DocumentServiceTraits();
            documentTraits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            documentTraits.DocumentFactorys.Add(new SoundSetRvlDocumentFactory());
            documentTraits.DocumentFactorys.Add(new BankDocumentFactoryCafe());
            documentTraits.DocumentFactorys.Add(new BankRvlDocumentFactory());
            documentTraits.DocumentReaders.Add(new BankDocumentReaderCafe());
            documentTraits.DocumentReaders.Add(new BankRvlDocumentReader());
            documentTraits.DocumentWriters.Add(new BankDocumentWriterCafe());
            // The bank converter is registered next to the sound-set converter because the bank
            // referenced by the set must also end up converted, as the final assertion checks.
            documentTraits.DocumentConverters.Add(new BankRvlLegacyToBankDocumentConverterCafe());
            documentTraits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            documentTraits.DocumentReaders.Add(new SoundSetRvlDocumentReader());
            documentTraits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            documentTraits.DocumentConverters.Add(new SoundSetRvlToSoundSetDocumentConverterCafe(traits, new SoundSetComponentFactoryCafe()));
            DocumentService documents = new DocumentService(documentTraits);
            ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter> importers = new ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>();
            // The key pairs the legacy document type with the Cafe sound-set type; Import is later
            // called with that same target type, so this is the importer it picks.
            importers.Factories.Add(new DocumentImportServiceTraits.ImporterKey("MELRATRO SoundSet LegacyDocument", traits.SoundSetDocumentTypeName),
                new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>(key => new SoundSetRvlDocumentImporter(documents, traits)));
            DocumentImportService service = new DocumentImportService(documents, new DocumentImportServiceTraits() { ImporterFactory = importers });
            Document asked = null;
            // Single() fails the test if the event hands over anything but exactly one document;
            // the captured document is checked after the import.
            service.Importing += (sender, e) => asked = e.Documents.Single();

            Document[] imported = service.Import(legacyPath, traits.SoundSetDocumentTypeName);

            Assert.IsType<SoundSetRvlDocument>(asked);
            string cafePath = Path.Combine(_folder, "old.fsst");
            // The imported document's resource key is the new path, not the legacy one.
            Assert.Equal(cafePath, imported[0].Resource.Key);
            // Reopening from disk shows the converted set was saved, not only held in memory.
            SoundSetDocument reopened = (SoundSetDocument)documents.OpenDocument(cafePath).Document;
            // Children[0] is the stream-sound pack and Children[1] the bank pack, in the order
            // they appear in the legacy XML.
            Assert.Equal("STRM", Assert.IsType<StreamSoundCafe>(reopened.SoundSet.Children[0].Children[0]).Name);
            string bankPath = Assert.IsType<SoundSetBankCafe>(reopened.SoundSet.Children[1].Children[0]).FilePath;
            Assert.Equal(Path.Combine(_folder, "old.fbnk"), bankPath);
            Assert.Equal(7, ((Instrument)((BankDocument)documents.OpenDocument(bankPath).Document).Bank.Children.Single()).ProgramNo);
        }
    }
}
