using System.Linq;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Resources;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Commands
{
    public class PreviewCafeCommandsTests
    {
        [Fact]
        public void CommandsListsTheSevenPreviewCommandsWithTheirResourceTexts()
        {
            Assert.Equal(
                new[]
                {
                    "Preview.RunSoundPlayer", "Preview.ShutdownSoundPlayer", "Preview.RunPCSoundPlayer",
                    "Preview.ConnectToViewer", "Preview.DisconnectFromViewer",
                    "Preview.ConnectToPCViewer", "Preview.DisconnectFromPCViewer",
                },
                PreviewCafeCommands.Commands.Select(c => c.ID).ToArray());
            Assert.Equal(MessageResource.Command_Preview_ConnectToAppPC_Text, PreviewCafeCommands.ConnectToPCViewer.Text);
            Assert.Equal("Shift+F6", PreviewCafeCommands.ConnectToPCViewer.ShortcutKeyText);
            Assert.NotNull(PreviewCafeCommands.RunPCSoundPlayer.Image);
            Assert.Empty(SndEditCafeCommands.Commands);
        }
    }
}
