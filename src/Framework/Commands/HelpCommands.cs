using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the Help menu.
    /// </summary>
    public static class HelpCommands
    {
        /// <summary>ShowHelp.</summary>
        public static readonly Command ShowHelp = new Command("Help.ShowHelp", "ShowHelp")
        {
            Text = MessageResource.Command_Help_ShowHelp_Text,
        };

        /// <summary>ShowViewerHelp.</summary>
        public static readonly Command ShowViewerHelp = new Command("Help.ShowViewerHelp", "ShowViewerHelp")
        {
            Text = MessageResource.Command_Help_ShowViewerHelp_Text,
        };
    }
}
