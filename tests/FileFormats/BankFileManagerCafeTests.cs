/*
 * Checks that loading a bank file path that does not exist raises FileNotFoundException; a random
 * name under the temp path keeps the file absent.
 */
using System.IO;
using BraraTia.SoundMaker.FileFormats;
using Xunit;

namespace BraraTia.SoundMaker.Tests.FileFormats
{
    public class BankFileManagerCafeTests
    {
        [Fact]
        public void AMissingBankFileThrowsFileNotFound()
        {
            Assert.Throws<FileNotFoundException>(
                () => BankFileManagerCafe.Instance.LoadFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fbnk")));
        }
    }
}
