using System.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows
{
    public class OptionDialogCafeTests
    {
        [Fact]
        public void AnInvalidSoundPlayerFolderDisablesOk()
        {
            using (OptionDialogCafe dialog = new OptionDialogCafe())
            {
                Button ok = (Button)dialog.AcceptButton;

                dialog.SoundPlayerDvdRoot = @"C:\";
                Assert.False(ok.Enabled);
                dialog.SoundPlayerDvdRoot = @"C:\sound";
                Assert.True(ok.Enabled);
                dialog.SoundPlayerDvdRoot = @"C:\a|b";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void AnOutputDeviceNotInTheListSelectsTheWaveMapper()
        {
            using (OptionDialogCafe dialog = new OptionDialogCafe())
            {
                dialog.AudioOutputDeviceName = string.Empty;
                Assert.Equal("WAVE_MAPPER", dialog.AudioOutputDeviceName);
            }
        }
    }
}
