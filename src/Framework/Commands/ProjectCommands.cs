using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Commands
{
    /// <summary>
    /// The commands of the Project menu.
    /// </summary>
    public static class ProjectCommands
    {
        /// <summary>Convert.</summary>
        public static readonly Command Convert = new Command("Project.Convert", "Convert")
        {
            Text = MessageResource.Command_Project_Convert_Text,
        };

        /// <summary>ShowProjectSettings.</summary>
        public static readonly Command ShowProjectSettings = new Command("Project.ShowProjectSettings", "ShowProjectSettings")
        {
            Text = MessageResource.Command_Project_ShowProjectSettings_Text,
        };
    }
}
