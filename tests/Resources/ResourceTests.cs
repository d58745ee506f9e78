using System.Drawing;
using BraraTia.SoundMaker.Resources;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Resources
{
    public class ResourceTests
    {
        [Fact]
        public void StringsAndImagesLoadFromTheEmbeddedResources()
        {
            Assert.Equal("Run PC sound player", MessageResource.Command_Preview_RunPCSoundPlayer_Text);
            Assert.Equal("Player 2 track 5", string.Format(MessageResource.Label_SeqVariable_PathTrack, 2, 5));

            Assert.IsType<Icon>(ImageResource.AppIcon);
            Assert.IsType<Bitmap>(ImageResource.BitmapIconRunSoundPlayer);
            Assert.True(ImageResource.Logo.Width > ImageResource.BitmapIconWarning.Width);
        }
    }
}
