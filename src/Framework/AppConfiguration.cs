using System.Collections.Generic;
using System.Xml;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.ObjectModel;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The application configuration: options, windows and tool pages, kept in the user's folder.
    /// </summary>
    public abstract class AppConfiguration : ConfigurationBase
    {
        private XmlOptions options;
        private IDictionary<string, XmlWindow> windows;
        private IDictionary<string, XmlToolPage> toolPages;

        /// <summary>
        /// Initializes the configuration and the platform switches.
        /// </summary>
        protected AppConfiguration(string platform, string version)
            : base(platform, version)
        {
            InitializeEnabledAAC();
            InitializeEnabledPrefetch();
            InitializeEnabled48kHz();
        }

        /// <summary>
        /// Gets or sets the extension of AAC files.
        /// </summary>
        public static string AACFileExtension { get; protected set; }

        /// <summary>
        /// Gets or sets the most channels a multichannel wave file may have.
        /// </summary>
        public static int WaveFileMultiChannelCountMax { get; protected set; }

        /// <summary>
        /// Gets whether AAC files can be used.
        /// </summary>
        public static bool EnabledAAC
        {
            get { return EnabledAACInternal; }
        }

        /// <summary>
        /// Gets whether stream prefetch is enabled.
        /// </summary>
        public static bool EnabledPrefetch
        {
            get { return EnabledPrefetchInternal; }
        }

        /// <summary>
        /// Gets whether 48 kHz output is enabled.
        /// </summary>
        public static bool Enabled48kHz
        {
            get { return Enabled48kHzInternal; }
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        public XmlOptions Options
        {
            get { return options; }
        }

        /// <summary>
        /// Gets the windows by name.
        /// </summary>
        public IDictionary<string, XmlWindow> Windows
        {
            get { return windows; }
        }

        /// <summary>
        /// Gets the tool pages by name.
        /// </summary>
        public IDictionary<string, XmlToolPage> ToolPages
        {
            get { return toolPages; }
        }

        protected static bool EnabledAACInternal { get; set; }

        protected static bool EnabledMultiChannelAACInternal { get; set; }

        protected static bool EnabledPrefetchInternal { get; set; }

        protected static bool Enabled48kHzInternal { get; set; }

        protected virtual void InitializeEnabledAAC()
        {
        }

        protected virtual void InitializeEnabledPrefetch()
        {
        }

        protected virtual void InitializeEnabled48kHz()
        {
        }

        /// <summary>
        /// Reads the default windows; a platform adds its own.
        /// </summary>
        protected virtual IDictionary<string, XmlWindow> LoadWindowsDefault(XmlReaderSettings settings)
        {
            return new Dictionary<string, XmlWindow>();
        }

        /// <summary>
        /// Reads the default tool pages; a platform adds its own.
        /// </summary>
        protected virtual IDictionary<string, XmlToolPage> LoadToolPagesDefault(XmlReaderSettings settings)
        {
            return new Dictionary<string, XmlToolPage>();
        }

        protected override void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
            if (forced || options == null)
            {
                options = new XmlOptions();
            }

            if (forced || windows == null)
            {
                windows = LoadWindowsDefault(settings);
            }

            if (forced || toolPages == null)
            {
                toolPages = LoadToolPagesDefault(settings);
            }
        }

        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            switch (xmlElement.LocalName)
            {
                case "Options":
                    options = ReadConfigurationPart<XmlOptions>(xmlElement.OuterXml);
                    break;

                case "Windows":
                    windows = new Dictionary<string, XmlWindow>();
                    foreach (XmlWindow window in ReadConfigurationPart<XmlWindows>(xmlElement.OuterXml).Items)
                    {
                        windows[window.Name] = window;
                    }
                    break;

                case "ToolPages":
                    toolPages = new Dictionary<string, XmlToolPage>();
                    foreach (XmlToolPage page in ReadConfigurationPart<XmlToolPages>(xmlElement.OuterXml).ToolPage)
                    {
                        toolPages[page.Name] = page;
                    }
                    break;
            }
        }

        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            WriteConfigurationPart(writer, options);
            WriteConfigurationPart(writer, new XmlWindows { Items = new List<XmlWindow>(windows.Values).ToArray() });
            WriteConfigurationPart(writer, new XmlToolPages { ToolPage = new List<XmlToolPage>(toolPages.Values).ToArray() });
        }

        protected override bool Validate()
        {
            return options != null && options.Application != null;
        }
    }
}
