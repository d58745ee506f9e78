/*
 * XML shapes of the Windows and ToolPages elements of the application configuration;
 * AppConfiguration reads each list through these types and keys the items by Name, then writes
 * them back from its dictionaries.
 */
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// A window of the application.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.AppConfiguration")]
    public class XmlWindow
    {
        /// <summary>
        /// Name becomes the dictionary key when read, so of two windows with one name only the
        /// later one is kept.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>
    /// A tool window.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.AppConfiguration")]
    public class XmlToolWindow : XmlWindow
    {
    }

    /// <summary>
    /// The windows.
    /// </summary>
    [XmlRoot("Windows", Namespace = "BraraTia.SoundMaker.AppConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.AppConfiguration")]
    public class XmlWindows
    {
        public XmlWindows()
        {
            // A new instance holds an empty array rather than null, so enumerating Items needs no
            // null check.
            Items = new XmlWindow[0];
        }

        /// <summary>
        /// Each ToolWindow element is read as an XmlToolWindow.
        /// </summary>
        [XmlElement("ToolWindow", typeof(XmlToolWindow))]
        public XmlWindow[] Items { get; set; }
    }

    /// <summary>
    /// A tool page of the main window.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.AppConfiguration")]
    public class XmlToolPage
    {
        /// <summary>
        /// Name keys the tool page dictionary; a duplicate name keeps the last page read.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>
    /// The tool pages.
    /// </summary>
    [XmlRoot("ToolPages", Namespace = "BraraTia.SoundMaker.AppConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.AppConfiguration")]
    public class XmlToolPages
    {
        public XmlToolPages()
        {
            ToolPage = new XmlToolPage[0];
        }

        [XmlElement("ToolPage")]
        public XmlToolPage[] ToolPage { get; set; }
    }
}
