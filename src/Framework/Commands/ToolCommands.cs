using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the Tool menu.
    /// </summary>
    public static class ToolCommands
    {
        /// <summary>StopAllSounds.</summary>
        public static readonly Command StopAllSounds = new Command("Tool.StopAllSounds", "StopAllSounds")
        {
            Text = MessageResource.Command_Tool_StopAllSounds_Text,
        };

        /// <summary>ResetMidi.</summary>
        public static readonly Command ResetMidi = new Command("Tool.ResetMidi", "ResetMidi")
        {
            Text = MessageResource.Command_Tool_ResetMidi_Text,
        };

        /// <summary>MeasureWaveReferenceCount.</summary>
        public static readonly Command MeasureWaveReferenceCount = new Command("Tool.MeasureWaveReferenceCount", "MeasureWaveReferenceCount")
        {
            Text = MessageResource.Command_Tool_MeasureWaveReferenceCount_Text,
        };

        /// <summary>ConvertSmfFile.</summary>
        public static readonly Command ConvertSmfFile = new Command("Tool.ConvertSmfFile", "ConvertSmfFile")
        {
            Text = MessageResource.Command_Tool_ConvertSmfFile_Text,
        };

        /// <summary>ShowOptions.</summary>
        public static readonly Command ShowOptions = new Command("Tool.ShowOptions", "ShowOptions")
        {
            Text = MessageResource.Command_Tool_ShowOptions_Text,
        };
    }
}
