using BraraTia.SoundMaker.Framework.Configurations.Schemas;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What the general options make of keys.
    /// </summary>
    public static class OptionHelper
    {
        /// <summary>Gets whether Space stops a playing preview rather than playing again.</summary>
        public static bool FunctionOfKeySpaceIsToggle
        {
            get { return General != null && General.FunctionOfKeySpaceIsToggle; }
        }

        /// <summary>Gets whether Shift+Space stops a playing preview rather than playing again.</summary>
        public static bool FunctionOfKeySpaceWithShiftIsToggle
        {
            get { return General != null && General.FunctionOfKeySpaceWithShiftIsToggle; }
        }

        private static XmlOptionsApplicationGeneral General
        {
            get
            {
                ApplicationBase application = ApplicationBase.Instance;
                return application == null || application.AppConfiguration == null ? null : application.AppConfiguration.Options.Application.General;
            }
        }
    }
}
