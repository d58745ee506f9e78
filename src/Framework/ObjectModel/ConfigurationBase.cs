using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.ObjectModel
{
    /// <summary>
    /// A configuration kept as one XML file: a root element whose children are read and written
    /// part by part.
    /// </summary>
    public abstract class ConfigurationBase
    {
        private static string userDirectoryPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Path.Combine("BraraTia", "SoundMaker"));

        /// <summary>
        /// Initializes the configuration of the given platform and format version.
        /// </summary>
        protected ConfigurationBase(string platform, string version)
        {
            Platform = platform;
            Version = version;
        }

        /// <summary>
        /// Gets or sets the user's folder that holds the application-wide configurations.
        /// </summary>
        public static string UserDirectoryPath
        {
            get { return userDirectoryPath; }
            set { userDirectoryPath = value; }
        }

        /// <summary>
        /// Gets the platform name written on the root element.
        /// </summary>
        public string Platform { get; private set; }

        /// <summary>
        /// Gets the format version written on the root element.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Gets the path of the file last loaded, which Save writes.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Gets the name of the root element.
        /// </summary>
        protected abstract string RootElementName { get; }

        /// <summary>
        /// Loads the configuration from its file in the user's folder.
        /// </summary>
        /// <returns>false when the file is missing or unusable; then call LoadDefaults.</returns>
        public bool Load()
        {
            return Load(Path.Combine(UserDirectoryPath, RootElementName + Platform + ".xml"));
        }

        /// <summary>
        /// Replaces the configuration with the one in a file and remembers its path for Save.
        /// </summary>
        /// <returns>false when the file is missing or unusable; then call LoadDefaults.</returns>
        public bool Load(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            FilePath = filePath;
            LoadDefaults();

            if (!File.Exists(filePath))
            {
                return false;
            }

            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(filePath);

                XmlElement root = document.DocumentElement;
                if (root.LocalName != RootElementName || root.GetAttribute("Platform") != Platform)
                {
                    return false;
                }

                string basePath = Path.GetDirectoryName(Path.GetFullPath(filePath));
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        ReadConfigurationElement((XmlElement)node, basePath);
                    }
                }

                LoadDefaultsInternal(CreateReaderSettings(), false);
                return Validate();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole configuration with the defaults.
        /// </summary>
        public void LoadDefaults()
        {
            LoadDefaultsInternal(CreateReaderSettings(), true);
        }

        /// <summary>
        /// Writes the configuration to the file last loaded.
        /// </summary>
        public void Save()
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(directory);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            using (XmlWriter writer = XmlWriter.Create(FilePath, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElementName);
                WriteStartConfigurationRoot(writer);
                WriteConfigurationElements(writer, directory);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Fills the parts still missing with the defaults, or replaces every part when forced.
        /// </summary>
        protected virtual void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
        }

        /// <summary>
        /// Creates the schemas that the parts read with CreateReaderSettings are validated with.
        /// </summary>
        protected virtual XmlSchemaSet CreateSchemaSet()
        {
            return new XmlSchemaSet();
        }

        /// <summary>
        /// Creates reader settings that validate against CreateSchemaSet.
        /// </summary>
        protected XmlReaderSettings CreateReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = CreateSchemaSet();
            return settings;
        }

        /// <summary>
        /// Reads one part from its XML.
        /// </summary>
        protected T ReadConfigurationPart<T>(string xml)
        {
            return ReadConfigurationPart<T>(xml, new XmlReaderSettings());
        }

        /// <summary>
        /// Reads one part from its XML with the given reader settings.
        /// </summary>
        protected T ReadConfigurationPart<T>(string xml, XmlReaderSettings settings)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Writes one part as an element; nothing is written for null.
        /// </summary>
        protected void WriteConfigurationPart<T>(XmlWriter writer, T value)
        {
            if (value == null)
            {
                return;
            }

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            new XmlSerializer(typeof(T)).Serialize(writer, value, namespaces);
        }

        /// <summary>
        /// Reads one child element of the root.
        /// </summary>
        protected virtual void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
        }

        /// <summary>
        /// Writes the children of the root.
        /// </summary>
        protected virtual void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
        }

        /// <summary>
        /// Writes the attributes of the root element.
        /// </summary>
        protected virtual void WriteStartConfigurationRoot(XmlWriter writer)
        {
            writer.WriteAttributeString("Platform", Platform);
            writer.WriteAttributeString("Version", Version);
        }

        /// <summary>
        /// Checks the configuration just loaded; false makes Load fail.
        /// </summary>
        protected virtual bool Validate()
        {
            return true;
        }
    }
}
