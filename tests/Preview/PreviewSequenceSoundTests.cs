using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewSequenceSoundTests
    {
        private class TestApplication : ApplicationBase
        {
            public TestApplication(SoundProjectService projectService, string converterFolder)
                : base(new ApplicationTraits { ConversionTraits = new SoundProjectConversionTraits(false) { SequenceSoundTextConverterPath = Path.Combine(converterFolder, "LORVELIN_SequenceConverter.exe") } })
            {
                ProjectService = projectService;
            }
        }

        [Fact]
        public void ASequenceSoundPlaysItsNotesThroughItsBankAndStops()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PreviewSoundTests.WriteWave(folder, "note.wav", 32000, 1, 32000);
            File.WriteAllLines(Path.Combine(folder, "seq.fseq"), new[] { "SEQ_START:", "prg 3", "cn4 100, 24", "wait 48", "fin" });

            DocumentServiceTraits traits = new DocumentServiceTraits();
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCafe());
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            traits.DocumentWriters.Add(new SoundProjectDocumentWriterCafe());
            traits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            traits.DocumentWriters.Add(new BankDocumentWriterCafe());
            DocumentService documents = new DocumentService(traits);
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "bank.fbnk")) };
            KeyRegion keys = new KeyRegion();
            keys.Children.Add(new VelocityRegion { FilePath = Path.Combine(folder, "note.wav") });
            Instrument instrument = new Instrument { Name = "PIANO", ProgramNo = 3 };
            instrument.Children.Add(keys);
            bank.Bank.Children.Add(instrument);
            documents.SaveDocument(bank);
            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "set.fsst")) };
            SequenceSound sequence = new SequenceSound { Name = "SEQ", FilePath = Path.Combine(folder, "seq.fseq"), StartPosition = "SEQ_START", Volume = 127 };
            sequence.Parameters.GetValue("SoundSetBank0").Value = "BANK";
            soundSet.SoundSet.Children.Add(new SequenceSoundPack());
            soundSet.SoundSet.Children[0].Children.Add(sequence);
            soundSet.SoundSet.Children.Add(new SoundSetBankPack());
            soundSet.SoundSet.Children[1].Children.Add(new SoundSetBank { Name = "BANK", FilePath = bank.Resource.Key });
            documents.SaveDocument(soundSet);
            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "project.fspj")) };
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            SoundProjectService service = new SoundProjectService(documents);
            service.Open(project.Resource.Key);
            new TestApplication(service, Path.GetDirectoryName(typeof(PreviewSoundCafe).Assembly.Location));
            SoundSystemCafe.StopAllVoices();

            PreviewSoundCafe preview = new PreviewSequenceSoundCafe((SequenceSound)service.ComponentDictionary["SEQ"].Single(), service, OutputWaveFileRenderType.k32KHz);
            preview.Load();
            preview.Prepare();
            preview.Play();
            SoundSystemCafe.SoundFrameProcess();
            Assert.Equal(PreviewPlayerState.Playing, preview.State);
            Assert.Equal(1, SoundSystemCafe.GetActiveVoiceCount());

            for (int i = 0; i < 1000 && preview.State != PreviewPlayerState.Stopped; i++) { SoundSystemCafe.SoundFrameProcess(); }
            Assert.Equal(PreviewPlayerState.Stopped, preview.State);
            Assert.Equal(0, SoundSystemCafe.GetActiveVoiceCount());
            preview.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
