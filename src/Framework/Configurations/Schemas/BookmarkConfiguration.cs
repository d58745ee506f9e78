using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// The bookmarks.
    /// </summary>
    [XmlRoot("Bookmarks", Namespace = "BraraTia.SoundMaker.BookmarkConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.BookmarkConfiguration")]
    public class XmlBookmarks
    {
        public XmlBookmarks()
        {
            Bookmark = new List<XmlBookmark>();
        }

        [XmlElement("Bookmark")]
        public List<XmlBookmark> Bookmark { get; set; }
    }

    /// <summary>
    /// A bookmark: its name and the path of the item it marks.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.BookmarkConfiguration")]
    public class XmlBookmark
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Target { get; set; }
    }
}
