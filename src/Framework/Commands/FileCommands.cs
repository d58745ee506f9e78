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
    }
}
