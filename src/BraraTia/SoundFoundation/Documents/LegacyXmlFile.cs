using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The files of other platforms: the body of the Cafe intermediate files under a root named
    /// "Legacy" and the Cafe root's name, whose DocumentType names the platform and the kind.
    /// </summary>
    internal static class LegacyXmlFile
    {
        public static bool IsSupported(FileResource resource, string rootName, string documentTypeName)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(resource.Key))
                {
                    return reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Legacy" + rootName &&
                        reader.GetAttribute("DocumentType") == documentTypeName;
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public static T Deserialize<T>(FileResource resource, string rootName)
        {
            using (FileStream stream = File.OpenRead(resource.Key))
            {
                return (T)new XmlSerializer(typeof(T), new XmlRootAttribute("Legacy" + rootName)).Deserialize(stream);
            }
        }
    }
}
