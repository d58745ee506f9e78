using System.IO;
using System.Linq;
using System.Threading;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Preview.Service;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview.Service
{
    public class RealtimeEditServiceTests
    {
        [Fact]
        public void OnConnectTheMonitoredSoundIsConvertedAndSentToThePlayer()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            DocumentServiceTraits traits = new DocumentServiceTraits();
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCafe());
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(new SoundSetComponentFactoryCafe()));
            traits.DocumentWriters.Add(new SoundProjectDocumentWriterCafe());
            traits.DocumentWriters.Add(new SoundSetDocumentWriterCafe());
            DocumentService documents = new DocumentService(traits);
            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "set.fsst")) };
            soundSet.SoundSet.Children.Add(new StreamSound() { Name = "STRM" });
            documents.SaveDocument(soundSet);
            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "p.fspj")) };
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            SoundProjectService projectService = new SoundProjectService(documents);
            projectService.Open(project.Resource.Key);
            Component stream = projectService.ComponentDictionary["STRM"].Single();

            SoundProjectConversionTraits conversion = new SoundProjectConversionTraits(false)
            {
                BinaryOutputTraits = new SoundBinaryOutputTraits() { SoundArchiveBinaryFileExtension = "bfsar", StreamSoundBinaryFileExtension = "bfstm" },
                BinaryFileInfo = new BinaryFileInfo() { StreamSoundSignature = "FSTM", StreamSoundVersion = new BinaryVersion(0, 4, 0, 0) },
            };
            RealtimeEditService service = new RealtimeEditService(new FormsBasedInvoker(null));
            service.Attach(projectService, new SoundProjectConvertService(conversion, new FormsBasedInvoker(null), null), null);
            SndEdit.SetSndEdit(stream, true);

            Player player = new Player(new int[6], true);
            CommManager.Instance = null;
            CommSound.Instance = new MCSSound();
            MCSManager manager = (MCSManager)CommManager.Instance;
            manager.TargetIsPC();
            manager.SyncPortPC = player.Ports[0];
            manager.FuncPortPC = player.Ports[1];
            manager.CtrlPortPC = player.Ports[2];
            manager.ToolPortPC = player.Ports[3];
            manager.ViewerPortPC = player.Ports[4];
            manager.PingPortPC = player.Ports[5];
            Assert.True(MCSSound.Instance.Connect());
            Assert.True(SpinWait.SpinUntil(() => MCSSound.Instance.IsConnectedSre, 5000));
            service.Enabled = true;
            service.ConvertAllMonitoringTargets();

            Assert.Equal(SndEditState.Succeeded, SndEdit.GetSndEditState(stream));
            Assert.True(File.Exists(Path.Combine(folder, "output", "STRM.bfstm")));
            MCSSound.Instance.Disconnect();
            SndEdit.SetSndEdit(stream, false);
            service.Dispose();
            player.Stop();
            Directory.Delete(folder, true);
        }
    }
}
