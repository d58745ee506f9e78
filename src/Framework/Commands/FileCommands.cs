using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the File menu.
    /// </summary>
    public static class FileCommands
    {
        /// <summary>OpenProject.</summary>
        public static readonly Command OpenProject = new Command("File.OpenProject", "OpenProject")
        {
            Text = MessageResource.Command_File_OpenProject_Text,
            ShortcutKeyText = "Ctrl+O",
        };

        /// <summary>ImportProject.</summary>
        public static readonly Command ImportProject = new Command("File.ImportProject", "ImportProject")
        {
            Text = MessageResource.Command_File_ImportProject_Text,
        };

        /// <summary>ImportSoundSet.</summary>
        public static readonly Command ImportSoundSet = new Command("File.ImportSoundSet", "ImportSoundSet")
        {
            Text = MessageResource.Command_File_ImportSoundSet_Text,
        };

        /// <summary>ImportBank.</summary>
        public static readonly Command ImportBank = new Command("File.ImportBank", "ImportBank")
        {
            Text = MessageResource.Command_File_ImportBank_Text,
        };
    }
}
