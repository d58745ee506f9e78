/*
 * Keeps the user's saved list column layouts in memory and moves them to and from XML. The base
 * class drives loading and saving and calls the overrides here: defaults first, then one call per
 * element read, and one write pass when saving. All three share the one presets object, which the
 * Presets property exposes directly.
 */
using System.Collections.Generic;
using System.Xml;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.ObjectModel;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The saved list column layouts, kept in the user's folder.
    /// </summary>
    public class PresetListColumnsConfiguration : ConfigurationBase
    {
        /// <summary>
        /// Starts empty, so Presets is never null even before anything is loaded.
        /// </summary>
        private XmlPresetListColumns presets = new XmlPresetListColumns();

        public PresetListColumnsConfiguration(string platform, string version)
            : base(platform, version)
        {
        }

        /// <summary>
        /// Gets the saved column layouts.
        /// </summary>
        public List<XmlListColumnsPreset> Presets
        {
            // Returns the live list, not a copy: presets added or removed through it are the ones
            // written on the next save.
            get { return presets.Preset; }
        }

        protected override string RootElementName
        {
            get { return "PresetListColumnsConfiguration"; }
        }

        protected override void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
            // Without forced, presets already read are kept; only a forced reset discards them for
            // an empty set.
            if (forced)
            {
                presets = new XmlPresetListColumns();
            }
        }

        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            // Matches the local name only, so the element's namespace is not checked; other
            // elements are ignored.
            if (xmlElement.LocalName == "PresetListColumns")
            {
                presets = ReadConfigurationPart<XmlPresetListColumns>(xmlElement.OuterXml);
            }
        }

        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            // Writes the whole presets object as one part, including an empty Preset list.
            WriteConfigurationPart(writer, presets);
        }
    }
}
