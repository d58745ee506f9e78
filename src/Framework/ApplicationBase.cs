namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The base of the application.
    /// </summary>
    public abstract class ApplicationBase
    {
        /// <summary>
        /// Initializes the application and makes it the running one.
        /// </summary>
        protected ApplicationBase(IApplicationTraits traits)
        {
            Traits = traits;
            Instance = this;
        }

        /// <summary>Gets the running application.</summary>
        public static ApplicationBase Instance { get; private set; }

        /// <summary>Gets what the application is made of.</summary>
        public IApplicationTraits Traits { get; private set; }

        /// <summary>Gets the application configuration.</summary>
        public AppConfiguration AppConfiguration { get; protected set; }
    }
}
