using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the Edit menu.
    /// </summary>
    public static class EditCommands
    {
        /// <summary>Delete.</summary>
        public static readonly Command Delete = new Command("Edit.Delete", "Delete")
        {
            Text = MessageResource.Command_Edit_Delete_Text,
            ShortcutKeyText = "Delete",
        };

        /// <summary>Find: finds items of the project.</summary>
        public static readonly Command Find = new Command("Edit.Find", "Find")
        {
            Text = MessageResource.Command_Edit_Find_Text,
            ShortcutKeyText = "Ctrl+F",
        };
    }
}
