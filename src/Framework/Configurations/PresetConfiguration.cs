using System.Xml;
using BraraTia.SoundMaker.Framework.ObjectModel;

namespace BraraTia.SoundMaker.Framework.Configurations
{
    /// <summary>
    /// The presets of a project, kept at the project file path plus ".presets": named presets,
    /// each holding named items that a platform reads and writes.
    /// </summary>
    public abstract class PresetConfiguration : ConfigurationBase
    {
        private const string PresetNamespace = "BraraTia.SoundMaker.PresetConfiguration";

        protected PresetConfiguration(string platform, string version)
            : base(platform, version)
        {
        }

        /// <summary>
        /// Reads one preset item; xml is the item's element.
        /// </summary>
        protected abstract void ReadPresetItemData(string presetName, string presetItemName, string xml);

        /// <summary>
        /// Writes the Preset elements under the nwsp prefix.
        /// </summary>
        protected abstract void WritePresets(XmlWriter writer);

        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            if (xmlElement.LocalName != "Preset")
            {
                return;
            }

            string presetName = xmlElement.GetAttribute("Name");
            foreach (XmlNode items in xmlElement.ChildNodes)
            {
                foreach (XmlNode item in items.ChildNodes)
                {
                    if (item.LocalName == "PresetItem")
                    {
                        XmlElement data = item.SelectSingleNode("*") as XmlElement;
                        ReadPresetItemData(presetName, ((XmlElement)item).GetAttribute("Name"), data.OuterXml);
                    }
                }
            }
        }

        protected override void WriteStartConfigurationRoot(XmlWriter writer)
        {
            base.WriteStartConfigurationRoot(writer);
            writer.WriteAttributeString("xmlns", "nwsp", null, PresetNamespace);
        }

        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            WritePresets(writer);
        }
    }
}
