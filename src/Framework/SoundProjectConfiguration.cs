/*
 * Holds per-project settings kept in a file next to the project: the list column layouts and a set
 * of URIs keyed by name. The base class calls LoadDefaultsInternal, then ReadConfigurationElement
 * once per element, and WriteConfigurationElements when saving. A subclass supplies the default
 * layouts. Both fields start null and are filled only by those calls, so the getters return null
 * before defaults are loaded.
 */
using System.Collections.Generic;
using System.Xml;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.ObjectModel;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The configuration of a sound project: list layouts and remembered URIs, kept beside the
    /// project file.
    /// </summary>
    public abstract class SoundProjectConfiguration : ConfigurationBase
    {
        /// <summary>
        /// Used both to declare the namespace on the root and as the namespace of the Uris element,
        /// so the two always agree.
        /// </summary>
        private const string ProjectConfigurationNamespace = "BraraTia.SoundMaker.ProjectConfiguration";

        private XmlLists lists;
        /// <summary>
        /// Keyed by each URI's Name; the key comes from the element that was read, not from its
        /// position.
        /// </summary>
        private IDictionary<string, XmlUri> uris;

        protected SoundProjectConfiguration(string platform, string version)
            : base(platform, version)
        {
        }

        /// <summary>
        /// Gets the list layouts.
        /// </summary>
        public XmlLists Lists
        {
            get { return lists; }
        }

        /// <summary>
        /// Gets the remembered URIs by name.
        /// </summary>
        public IDictionary<string, XmlUri> Uris
        {
            get { return uris; }
        }

        /// <summary>
        /// Gets the path of the configuration of a project file.
        /// </summary>
        public static string GetFilePath(string projectFilePath)
        {
            // Example: "Game.proj" becomes "Game.proj.settings". The extension is appended, not
            // substituted.
            return projectFilePath + ".settings";
        }

        /// <summary>
        /// Reads the default list layouts.
        /// </summary>
        public abstract XmlLists LoadListsDefaultInternal();

        protected override void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
            // Without forced, only a part that is still null gets its default. Values already read
            // from the file survive a second defaults pass.
            if (forced || lists == null)
            {
                lists = LoadListsDefaultInternal();
            }

            if (forced || uris == null)
            {
                uris = new Dictionary<string, XmlUri>();
            }
        }

        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            switch (xmlElement.LocalName)
            {
                case "Lists":
                    // Replaces the whole layout object with the one read, not a merge into the
                    // defaults.
                    lists = ReadConfigurationPart<XmlLists>(xmlElement.OuterXml);
                    break;

                case "Uris":
                    // A Uris element starts a new dictionary, so URIs loaded earlier are dropped
                    // rather than merged.
                    uris = new Dictionary<string, XmlUri>();
                    foreach (XmlNode node in xmlElement.ChildNodes)
                    {
                        // Skips comments, whitespace and text nodes among the children; only
                        // elements are deserialized.
                        if (node is XmlElement)
                        {
                            XmlUri uri = ReadConfigurationPart<XmlUri>(node.OuterXml);
                            // The indexer overwrites, so with two URIs of the same Name the later
                            // one wins instead of throwing.
                            uris[uri.Name] = uri;
                        }
                    }
                    break;
            }
        }

        protected override void WriteStartConfigurationRoot(XmlWriter writer)
        {
            base.WriteStartConfigurationRoot(writer);
            // Adds a prefixed namespace declaration to the root after the base has started it;
            // attributes must be written before any child element.
            writer.WriteAttributeString("xmlns", "nwrspj", null, ProjectConfigurationNamespace);
        }

        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            // Lists are always written before Uris.
            WriteConfigurationPart(writer, lists);

            writer.WriteStartElement("Uris", ProjectConfigurationNamespace);
            // uris must already be set by defaults or by reading; enumerating a null dictionary
            // throws. An empty dictionary still writes an empty Uris element.
            foreach (XmlUri uri in uris.Values)
            {
                WriteConfigurationPart(writer, uri);
            }
            writer.WriteEndElement();
        }
    }
}
