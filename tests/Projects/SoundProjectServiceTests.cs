/*
 * Writes a small project with the Cafe writers in the constructor and checks that it reads back,
 * through SoundProjectService and through BankServiceDictionary. A single DocumentService, with
 * factories, readers and writers for projects, sets and banks, writes the files and is then given
 * to the services under test. WriteBank runs once at setup and again in a test with another
 * interpolation type, so the bank file changes under an open bank. Add builds the component tree
 * as parent, child and optional grandchild, returning the parent so calls can nest. Dispose
 * deletes the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Projects
{
    /// <summary>
    /// A small project written with the Cafe writers: a .fspj, a .fsst with a stream, a wave
    /// and a sequence sound and a bank item, and the .fbnk of the bank.
    /// </summary>
    public class SoundProjectServiceTests : IDisposable
    {
        /// <summary>
        /// A fresh random folder for each instance, since xUnit creates the class anew for every
        /// test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly DocumentService _documents;

        public SoundProjectServiceTests()
        {
            // Creating banks also creates the folder; keeping the bank in a subfolder means the
            // set has to store a path into banks.
            Directory.CreateDirectory(Path.Combine(_folder, "banks"));
            DocumentServiceTraits traits = new DocumentServiceTraits();
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new BankDocumentFactoryCafe());
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCafe());
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            traits.DocumentReaders.Add(new BankDocumentReaderCafe());
            traits.DocumentWriters.Add(new SoundProjectDocumentWriterCafe());
            traits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            traits.DocumentWriters.Add(new BankDocumentWriterCafe());
            _documents = new DocumentService(traits);

            WriteBank(InterpolationType.None);

            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName);
            soundSet.Resource = new FileResource(Path.Combine(_folder, "set.fsst"));
            StreamSound stream = new StreamSound() { Name = "STRM" };
            // strm.wav and piano.wav are never written; only their paths are stored and compared.
            stream.Children.Add(new StreamSoundTrack() { FilePath = Path.Combine(_folder, "strm.wav") });
            SequenceSound sequence = new SequenceSound() { Name = "SEQ", FilePath = Path.Combine(_folder, "seq.fseq") };
            sequence.Parameters.GetValue("SoundSetBank0").Value = "BANK";
            Add(soundSet.SoundSet, new StreamSoundPack(), stream);
            // The wave sound sits under a WaveSoundSet inside its pack, one level deeper than the
            // others, because Add returns the WaveSoundSet.
            Add(soundSet.SoundSet, new WaveSoundSetPack(), Add(new WaveSoundSet(), new WaveSound() { Name = "WSD", Pan = 10 }));
            Add(soundSet.SoundSet, new SequenceSoundPack(), sequence);
            Add(soundSet.SoundSet, new SoundSetBankPack(), new SoundSetBank() { Name = "BANK", FilePath = Path.Combine(_folder, "banks", "bank.fbnk") });
            _documents.SaveDocument(soundSet);

            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName);
            project.Resource = new FileResource(Path.Combine(_folder, "project.fspj"));
            // SyncPort 14 marks this project; it is checked after opening and again after a failed
            // open.
            project.Project.SyncPort = 14;
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            _documents.SaveDocument(project);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AProjectWithItsSoundSetOpensAndItsComponentsAreFoundByName()
        {
            SoundProjectService service = new SoundProjectService(_documents);
            int opened = 0;
            service.Opened += delegate { opened++; };

            service.Open(Path.Combine(_folder, "project.fspj"));

            Assert.Equal(1, opened);
            Assert.Equal(14, service.Project.SyncPort);
            // Reading back yields the Cafe types even though plain StreamSound and the like were
            // written.
            StreamSoundCafe stream = Assert.IsType<StreamSoundCafe>(service.ComponentDictionary["STRM"].Single());
            Assert.Equal(Path.Combine(_folder, "strm.wav"), Assert.IsType<StreamSoundTrackCafe>(stream.Children[0]).FilePath);
            Assert.Equal(10, Assert.IsType<WaveSoundCafe>(service.ComponentDictionary["WSD"].Single()).Pan);
            SequenceSound sequence = Assert.IsType<SequenceSoundCafe>(service.ComponentDictionary["SEQ"].Single());
            // Bank slot 0 resolves to the very object named BANK; slot 1 was never set and reads
            // null.
            Assert.Same(service.ComponentDictionary["BANK"].Single(), sequence.SoundSetBanks[0]);
            Assert.Null(sequence.SoundSetBanks[1]);
            // The set file must mention the banks folder but not the absolute temp folder, so the
            // bank path is stored relative.
            Assert.Contains("banks", File.ReadAllText(Path.Combine(_folder, "set.fsst")));
            Assert.DoesNotContain(_folder, File.ReadAllText(Path.Combine(_folder, "set.fsst")));

            File.WriteAllText(Path.Combine(_folder, "junk.fspj"), "junk");
            // Junk content must raise InvalidDataException and leave the earlier project open, its
            // SyncPort still 14.
            Assert.Throws<InvalidDataException>(() => service.Open(Path.Combine(_folder, "junk.fspj")));
            Assert.Equal(14, service.Project.SyncPort);
        }

        [Fact]
        public void ABankOpenedAgainAfterItsFileChangedIsReloaded()
        {
            BankServiceDictionary banks = new BankServiceDictionary(_documents);
            BankService added = null;
            banks.Added += (sender, e) => added = e.BankService;
            string path = Path.Combine(_folder, "banks", "bank.fbnk");

            BankServiceReference first = banks.OpenItem(path);
            // The first open of a path creates a BankService and raises Added with it.
            Assert.Same(first.Target, added);
            Assert.Equal(InterpolationType.None, Region(first.Target).InterpolationType);
            Assert.Equal(3, first.Target.Instruments.Single().ProgramNo);

            int reloaded = 0;
            first.Target.Reloaded += delegate { reloaded++; };
            WriteBank(InterpolationType.Shaped);
            // The write time is moved a minute ahead so the rewritten file counts as changed.
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));

            // Opening the same path again gives the same BankService, reloaded in place exactly
            // once with the new interpolation.
            BankServiceReference second = banks.OpenItem(path);
            Assert.Same(first.Target, second.Target);
            Assert.Equal(1, reloaded);
            Assert.Equal(InterpolationType.Shaped, Region(second.Target).InterpolationType);
        }

        private void WriteBank(InterpolationType interpolation)
        {
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName);
            bank.Resource = new FileResource(Path.Combine(_folder, "banks", "bank.fbnk"));
            VelocityRegion region = new VelocityRegion() { FilePath = Path.Combine(_folder, "piano.wav"), InterpolationType = interpolation };
            Add(bank.Bank, new Instrument() { Name = "PIANO", ProgramNo = 3 }, Add(new KeyRegion(), region));
            _documents.SaveDocument(bank);
        }

        private static VelocityRegion Region(BankService bank)
        {
            // Walks instrument, key region and velocity region as WriteBank builds them; any other
            // shape throws here.
            return (VelocityRegion)bank.Bank.Children[0].Children[0].Children[0];
        }

        private static Component Add(Component parent, Component child, Component grandChild = null)
        {
            parent.Children.Add(child);
            // With no grandchild only the child is added.
            if (grandChild != null)
            {
                child.Children.Add(grandChild);
            }
            return parent;
        }
    }
}
