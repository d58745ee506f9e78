using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// The root of an intermediate file: the document type and the tool that wrote it.
    /// </summary>
    public abstract class XmlFile
    {
        /// <summary>The document type name.</summary>
        [XmlAttribute("DocumentType")]
        public string DocumentType { get; set; }

        /// <summary>The name of the tool that wrote the file.</summary>
        [XmlAttribute("Generator")]
        public string Generator { get; set; }

        /// <summary>The version of the tool that wrote the file.</summary>
        [XmlAttribute("GeneratorVersion")]
        public string GeneratorVersion { get; set; }
    }
}
