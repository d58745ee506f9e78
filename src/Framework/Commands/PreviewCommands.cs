using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the Preview menu.
    /// </summary>
    public static class PreviewCommands
    {
        /// <summary>PauseAll.</summary>
        public static readonly Command PauseAll = new Command("Preview.PauseAll", "PauseAll")
        {
            Text = MessageResource.Command_Preview_PauseAll_Text,
        };

        /// <summary>StopAll.</summary>
        public static readonly Command StopAll = new Command("Preview.StopAll", "StopAll")
        {
            Text = MessageResource.Command_Preview_StopAll_Text,
        };

        /// <summary>OpenTextSequenceForWave.</summary>
        public static readonly Command OpenTextSequenceForWave = new Command("Preview.OpenTextSequenceForWave", "OpenTextSequenceForWave")
        {
            Text = MessageResource.Command_Preview_OpenTextSequenceForWave_Text,
        };

        /// <summary>OutputWaveFile.</summary>
        public static readonly Command OutputWaveFile = new Command("Preview.OutputWaveFile", "OutputWaveFile")
        {
            Text = MessageResource.Command_Preview_OutputWaveFile_Text,
        };

        /// <summary>RegisterOnPreviewBankFromPanel.</summary>
        public static readonly Command RegisterOnPreviewBankFromPanel = new Command("Preview.RegisterOnPreviewBankFromPanel", "RegisterOnPreviewBankFromPanel")
        {
            Text = MessageResource.Command_Preview_RegisterOnPreviewBankFromPanel_Text,
        };

        /// <summary>Play: previews the selected item (Space).</summary>
        public static readonly Command Play = new Command("Preview.Play", "Play")
        {
            Text = MessageResource.Command_Preview_Play_Text,
            ShortcutKeyText = "Space",
        };

        /// <summary>PlayKeySpaceWithShift: previews the selected item (Shift+Space).</summary>
        public static readonly Command PlayKeySpaceWithShift = new Command("Preview.PlayKeySpaceWithShift", "PlayKeySpaceWithShift")
        {
            Text = MessageResource.Command_Preview_PlayKeySpaceWithShift_Text,
            ShortcutKeyText = "Shift+Space",
        };
    }
}
