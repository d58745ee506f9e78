using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Windows;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The base of the application.
    /// </summary>
    public abstract class ApplicationBase
    {
        private int commandKeyProcessDisabledCount;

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

        /// <summary>Gets the services of the open banks.</summary>
        public BankServiceDictionary BankServices { get; protected set; }

        /// <summary>Gets the service of the open sound project.</summary>
        public SoundProjectService ProjectService { get; protected set; }

        /// <summary>Gets the service that shows the user interface.</summary>
        public UIServiceBase UIService { get; protected set; }

        /// <summary>Gets whether shortcut keys run commands.</summary>
        public bool IsCommandKeyProcessEnabled
        {
            get { return this.commandKeyProcessDisabledCount == 0; }
        }

        /// <summary>
        /// Lets shortcut keys run commands again, once each disabling is undone.
        /// </summary>
        public void EnableCommandKeyProcess()
        {
            if (this.commandKeyProcessDisabledCount > 0)
            {
                this.commandKeyProcessDisabledCount--;
            }
        }

        /// <summary>
        /// Stops shortcut keys from running commands, as while a modal task runs.
        /// </summary>
        public void DisableCommandKeyProcess()
        {
            this.commandKeyProcessDisabledCount++;
        }
    }
}
