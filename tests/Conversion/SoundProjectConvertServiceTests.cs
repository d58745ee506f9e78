using System;
using System.IO;
using System.Text;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Conversion
{
    public class SoundProjectConvertServiceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ConvertingAProjectWritesTheArchiveAndItsStreamsThenRaisesEndConvert()
        {
            SoundProjectConversionTraits traits = new SoundProjectConversionTraits(false)
            {
                BinaryOutputTraits = new SoundBinaryOutputTraits() { SoundArchiveBinaryFileExtension = "bfsar", StreamSoundBinaryFileExtension = "bfstm" },
                BinaryFileInfo = new BinaryFileInfo()
                {
                    SoundArchiveSignature = "FSAR",
                    SoundArchiveVersion = new BinaryVersion(0x00, 0x02, 0x02, 0x00),
                    StreamSoundSignature = "FSTM",
                    StreamSoundVersion = new BinaryVersion(0x00, 0x04, 0x00, 0x00),
                },
            };
            SoundProjectDocument document = new SoundProjectDocument("project") { Resource = new FileResource(Path.Combine(_folder, "small.fspj")) };
            SoundSet soundSet = new SoundSet();
            soundSet.Children.Add(new StreamSound() { Name = "STRM" });
            soundSet.Children.Add(new WaveSound() { Name = "WSD" });
            document.Project.Children.Add(soundSet);
            SoundProjectConvertService service = new SoundProjectConvertService(traits, new FormsBasedInvoker(null), null) { Generator = "SoundMaker 1.0.0" };
            SoundProjectConvertEventArgs ended = null;
            service.EndConvert += (sender, e) => ended = e;

            service.Convert(document);

            Assert.True(ended.Succeeded);
            Assert.False(ended.IsPartsConvert);
            Assert.Equal(Path.Combine(_folder, "output", "small.bfsar"), service.BinarySoundArchiveFilePath);
            byte[] archive = File.ReadAllBytes(service.BinarySoundArchiveFilePath);
            Assert.Equal("FSAR", Encoding.ASCII.GetString(archive, 0, 4));
            Assert.Equal(new byte[] { 0xFE, 0xFF, 0x00, 0x14, 0x00, 0x02, 0x02, 0x00 }, new ArraySegment<byte>(archive, 4, 8));
            Assert.Contains("WSD", Encoding.ASCII.GetString(archive));
            Assert.StartsWith("FSTM", File.ReadAllText(Path.Combine(service.OutputDirectoryPath, "STRM.bfstm")));
        }
    }
}
