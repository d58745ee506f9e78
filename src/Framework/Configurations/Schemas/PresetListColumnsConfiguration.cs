/*
 * Declares the XML shape of the saved list column layouts: a root holding any number of named
 * presets, each tied to a list by name and carrying its columns, all in one XML namespace.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// The saved column layouts of the lists.
    /// </summary>
    [XmlRoot("PresetListColumns", Namespace = "BraraTia.SoundMaker.PresetListColumnsConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.PresetListColumnsConfiguration")]
    public class XmlPresetListColumns
    {
        /// <summary>
        /// Starts with an empty list, so code that adds presets to a new root never finds Preset
        /// null.
        /// </summary>
        public XmlPresetListColumns()
        {
            Preset = new List<XmlListColumnsPreset>();
        }

        [XmlElement("Preset")]
        public List<XmlListColumnsPreset> Preset { get; set; }
    }

    /// <summary>
    /// A named column layout of one list.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.PresetListColumnsConfiguration")]
    public class XmlListColumnsPreset
    {
        public XmlListColumnsPreset()
        {
            // A new preset holds an empty array rather than null, so its columns can be enumerated
            // at once.
            Column = new XmlListColumn[0];
        }

        /// <summary>
        /// Written as an attribute; when it is null, XmlSerializer leaves the attribute out.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string ListName { get; set; }

        [XmlElement("Column")]
        public XmlListColumn[] Column { get; set; }
    }
}
