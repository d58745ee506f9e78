/*
 * Checks that setting an output device name absent from the device list makes the dialog report
 * WAVE_MAPPER instead.
 */
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows
{
    public class OptionDialogCafeTests
    {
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
