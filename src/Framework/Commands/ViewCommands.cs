using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the View menu.
    /// </summary>
    public static class ViewCommands
    {
        /// <summary>ShowPreviewPlayerWindow.</summary>
        public static readonly Command ShowPreviewPlayerWindow = new Command("View.ShowPreviewPlayerWindow", "ShowPreviewPlayerWindow")
        {
            Text = MessageResource.Command_View_ShowPreviewPlayerWindow_Text,
        };

        /// <summary>ShowPreviewBankWindow.</summary>
        public static readonly Command ShowPreviewBankWindow = new Command("View.ShowPreviewBankWindow", "ShowPreviewBankWindow")
        {
            Text = MessageResource.Command_View_ShowPreviewBankWindow_Text,
        };

        /// <summary>ShowPreviewPlayerParameterWindow.</summary>
        public static readonly Command ShowPreviewPlayerParameterWindow = new Command("View.ShowPreviewPlayerParameterWindow", "ShowPreviewPlayerParameterWindow")
        {
            Text = MessageResource.Command_View_ShowPreviewPlayerParameterWindow_Text,
        };

        /// <summary>ShowSequenceVariableWindow.</summary>
        public static readonly Command ShowSequenceVariableWindow = new Command("View.ShowSequenceVariableWindow", "ShowSequenceVariableWindow")
        {
            Text = MessageResource.Command_View_ShowSequenceVariableWindow_Text,
        };

        /// <summary>ShowEffectWindow.</summary>
        public static readonly Command ShowEffectWindow = new Command("View.ShowEffectWindow", "ShowEffectWindow")
        {
            Text = MessageResource.Command_View_ShowEffectWindow_Text,
        };

        /// <summary>ShowInGameWindow.</summary>
        public static readonly Command ShowInGameWindow = new Command("View.ShowInGameWindow", "ShowInGameWindow")
        {
            Text = MessageResource.Command_View_ShowInGameWindow_Text,
        };
    }
}
