using BraraTia.SoundMaker.Framework.Configurations;

namespace BraraTia.SoundMaker.Configurations
{
    /// <summary>
    /// The component settings of the Cafe platform.
    /// </summary>
    public class ComponentConfigurationCafe : ComponentConfiguration
    {
        private static readonly ComponentConfigurationCafe _instance = new ComponentConfigurationCafe();

        private ComponentConfigurationCafe()
        {
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        public static ComponentConfigurationCafe Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The Cafe platform keeps the components' own defaults.
        /// </summary>
        public override void Initialize()
        {
        }
    }
}
