using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// The column layouts of the project's lists.
    /// </summary>
    [XmlRoot("Lists", Namespace = "BraraTia.SoundMaker.ProjectConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.ProjectConfiguration")]
    public class XmlLists
    {
        public XmlLists()
        {
            List = new XmlList[0];
        }

        [XmlElement("List")]
        public XmlList[] List { get; set; }
    }

    /// <summary>
    /// The columns of one list.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.ProjectConfiguration")]
    public class XmlList
    {
        public XmlList()
        {
            Column = new XmlListColumn[0];
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Column")]
        public XmlListColumn[] Column { get; set; }
    }

    /// <summary>
    /// A list column: its name, width and whether it is shown.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.ProjectConfiguration")]
    public class XmlListColumn
    {
        public XmlListColumn()
        {
            Visible = true;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Length { get; set; }

        [XmlAttribute]
        public bool Visible { get; set; }
    }

    /// <summary>
    /// A named URI, as a remembered folder.
    /// </summary>
    [XmlRoot("Uri", Namespace = "BraraTia.SoundMaker.ProjectConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.ProjectConfiguration")]
    public class XmlUri
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
