/*
 * Builds a whole sound project on disk and previews its sequence sound through the Cafe runtime.
 * The constructor writes a one-second wave, a text sequence that sets program 3 and plays one
 * note, and a bank whose program-3 instrument uses that wave. It also writes a sound set that ties
 * the sequence to the bank by the name BANK, and a project listing that set. It opens the project
 * with a SoundProjectService and constructs a TestApplication whose converter path points beside
 * the preview assembly. Tests fetch the sequence by name through Sequence and wrap it in a 32 kHz
 * PreviewSequenceSoundCafe; PreviewPlayerTests also uses this class as its project.
 */
using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Profile;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewSequenceSoundTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly SoundProjectService _service;

        /// <summary>
        /// An ApplicationBase whose conversion traits point SequenceSoundTextConverterPath at
        /// LORVELIN_SequenceConverter.exe in converterFolder, with ProjectService set to the given
        /// service.
        /// </summary>
        private class TestApplication : ApplicationBase
        {
            public TestApplication(SoundProjectService projectService, string converterFolder)
                : base(new ApplicationTraits { ConversionTraits = new SoundProjectConversionTraits(false) { SequenceSoundTextConverterPath = Path.Combine(converterFolder, "LORVELIN_SequenceConverter.exe") } })
            {
                ProjectService = projectService;
            }
        }

        /// <summary>A project whose sequence sound plays one note of program 3 through its bank.</summary>
        public PreviewSequenceSoundTests()
        {
            Directory.CreateDirectory(_folder);
            PreviewSoundTests.WriteWave(_folder, "note.wav", 32000, 1, 32000);
            // The sequence starts at the label SEQ_START, the name StartPosition gives below.
            File.WriteAllLines(Path.Combine(_folder, "seq.fseq"), new[] { "SEQ_START:", "prg 3", "cn4 100, 24", "wait 48", "fin" });

            DocumentServiceTraits traits = new DocumentServiceTraits();
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCafe());
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            traits.DocumentWriters.Add(new SoundProjectDocumentWriterCafe());
            traits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            traits.DocumentWriters.Add(new BankDocumentWriterCafe());
            DocumentService documents = new DocumentService(traits);
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(_folder, "bank.fbnk")) };
            KeyRegion keys = new KeyRegion();
            // The wave path is absolute, so it does not depend on where the bank file is.
            keys.Children.Add(new VelocityRegion { FilePath = Path.Combine(_folder, "note.wav") });
            Instrument instrument = new Instrument { Name = "PIANO", ProgramNo = 3 };
            instrument.Children.Add(keys);
            bank.Bank.Children.Add(instrument);
            documents.SaveDocument(bank);
            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(_folder, "set.fsst")) };
            SequenceSound sequence = new SequenceSound { Name = "SEQ", FilePath = Path.Combine(_folder, "seq.fseq"), StartPosition = "SEQ_START", Volume = 127 };
            // Bank slot 0 names the bank by its sound-set name BANK, matched by the SoundSetBank
            // added below whose FilePath is the written bank file.
            sequence.Parameters.GetValue("SoundSetBank0").Value = "BANK";
            soundSet.SoundSet.Children.Add(new SequenceSoundPack());
            soundSet.SoundSet.Children[0].Children.Add(sequence);
            soundSet.SoundSet.Children.Add(new SoundSetBankPack());
            soundSet.SoundSet.Children[1].Children.Add(new SoundSetBank { Name = "BANK", FilePath = bank.Resource.Key });
            documents.SaveDocument(soundSet);
            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(_folder, "project.fspj")) };
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            _service = new SoundProjectService(documents);
            _service.Open(project.Resource.Key);
            // The constructed application is not kept; only the effect of constructing it is used.
            new TestApplication(_service, Path.GetDirectoryName(typeof(PreviewSoundCafe).Assembly.Location));
            // Stops voices left by earlier tests so the voice counts begin at zero.
            SoundSystemCafe.StopAllVoices();
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>Gets the project's sequence sound.</summary>
        internal SequenceSound Sequence
        {
            // Single() throws unless exactly one component is named SEQ.
            get { return (SequenceSound)_service.ComponentDictionary["SEQ"].Single(); }
        }

        private PreviewSequenceSoundCafe NewPreview()
        {
            return new PreviewSequenceSoundCafe(Sequence, _service, OutputWaveFileRenderType.k32KHz);
        }

        [Fact]
        public void ASequenceSoundPlaysItsNotesThroughItsBankAndStops()
        {
            PreviewSoundCafe preview = NewPreview();
            preview.Load();
            preview.Prepare();
            preview.Play();
            // One frame is processed before the state and the voice count are read.
            SoundSystemCafe.SoundFrameProcess();
            Assert.Equal(PreviewPlayerState.Playing, preview.State);
            Assert.Equal(1, SoundSystemCafe.GetActiveVoiceCount());

            // Runs at most 1000 frames and stops early once the sequence reports Stopped; the
            // one-note sequence must end within that.
            for (int i = 0; i < 1000 && preview.State != PreviewPlayerState.Stopped; i++) { SoundSystemCafe.SoundFrameProcess(); }
            Assert.Equal(PreviewPlayerState.Stopped, preview.State);
            Assert.Equal(0, SoundSystemCafe.GetActiveVoiceCount());
            preview.Dispose();
        }

        [Fact]
        public void MeasuringTheWaveReferenceCountCountsTheNotesWithoutSound()
        {
            PreviewSequenceSoundCafe preview = NewPreview();
            preview.Load();
            ProjectProfileService.MeasureWaveReferenceCount.Data data = new ProjectProfileService.MeasureWaveReferenceCount.Data();

            // Counts wave references without playing: exactly one note is counted under the
            // asserted key, and no voice sounds afterwards.
            preview.MeasureWaveReferenceCount(5, data);

            Assert.Equal(1, data.Counts[Tuple.Create(0, 3, 60, 100)]);
            Assert.Equal(0, SoundSystemCafe.GetActiveVoiceCount());
        }
    }
}
