using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundMaker.FileFormats;
using Xunit;

namespace BraraTia.SoundMaker.Tests.FileFormats
{
    public class BankFileManagerCafeTests
    {
        private static void WriteBank(string path, string wave)
        {
            File.WriteAllText(path,
                "<BankFile><Body><Bank><Items><Instrument><Items><KeyRegion><Items><VelocityRegion><Parameters>" +
                "<Parameter Name=\"FilePath\" Value=\"" + wave + "\" /></Parameters></VelocityRegion></Items></KeyRegion>" +
                "</Items></Instrument></Items></Bank></Body></BankFile>");
        }

        private static string WaveOf(BankFileManagerCafe.BankFileInfo info)
        {
            return info.XmlBank.Body.Bank.Items.Cast<XmlInstrument>().SelectMany(instrument => instrument.Items)
                .SelectMany(key => key.Items).Cast<XmlVelocityRegion>().Single()
                .Parameters.Single(parameter => parameter.Name == "FilePath").XmlValue;
        }

        [Fact]
        public void ABankFileIsLoadedAndLoadedAgainWhenItChanges()
        {
            string path = Path.GetTempFileName();
            try
            {
                WriteBank(path, "a.wav");
                Assert.Equal("a.wav", WaveOf(BankFileManagerCafe.Instance.LoadFile(path)));

                WriteBank(path, "b.wav");
                File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));
                Assert.Equal("b.wav", WaveOf(BankFileManagerCafe.Instance.LoadFile(path)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AMissingBankFileThrowsFileNotFound()
        {
            Assert.Throws<FileNotFoundException>(
                () => BankFileManagerCafe.Instance.LoadFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fbnk")));
        }
    }
}
