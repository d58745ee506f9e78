/*
 * Stores the bookmark list as a Bookmarks element of a configuration file, through the reading,
 * writing and default-loading overrides ConfigurationBase declares. All bookmarks live in a single
 * XmlBookmarks object, which is replaced when a Bookmarks element is read or a forced reset runs.
 */
using System.Collections.Generic;
using System.Xml;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.ObjectModel;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// The bookmarks, kept in the user's folder.
    /// </summary>
    public class BookmarkConfiguration : ConfigurationBase
    {
        private XmlBookmarks bookmarks = new XmlBookmarks();

        public BookmarkConfiguration(string platform, string version)
            : base(platform, version)
        {
        }

        /// <summary>
        /// Gets the bookmarks.
        /// </summary>
        public List<XmlBookmark> Bookmarks
        {
            // Returns the live list inside the current XmlBookmarks; a reference a caller keeps
            // goes stale once a load or forced reset replaces that object.
            get { return bookmarks.Bookmark; }
        }

        protected override string RootElementName
        {
            get { return "BookmarkConfiguration"; }
        }

        protected override void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
            // Without forced, the bookmarks already held are kept as they are.
            if (forced)
            {
                bookmarks = new XmlBookmarks();
            }
        }

        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            // Other elements are ignored, and a Bookmarks element replaces the whole current list.
            if (xmlElement.LocalName == "Bookmarks")
            {
                bookmarks = ReadConfigurationPart<XmlBookmarks>(xmlElement.OuterXml);
            }
        }

        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            WriteConfigurationPart(writer, bookmarks);
        }
    }
}
