namespace BraraTia.SoundMaker.Framework.Configurations
{
    /// <summary>
    /// The component settings of a platform, prepared once at start-up.
    /// </summary>
    public abstract class ComponentConfiguration
    {
        /// <summary>
        /// Prepares the settings.
        /// </summary>
        public abstract void Initialize();
    }
}
