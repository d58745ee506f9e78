using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// An intermediate sound project file (.fspj): Body/SoundProject with its parameters and its
    /// sound set files.
    /// </summary>
    [XmlRoot("SoundProjectFile")]
    public class XmlSoundProjectFile : XmlFile
    {
        /// <summary>The body.</summary>
        public XmlSoundProjectBody Body { get; set; }
    }

    /// <summary>
    /// The body of a sound project file.
    /// </summary>
    public class XmlSoundProjectBody
    {
        /// <summary>The sound project.</summary>
        public XmlSoundProject SoundProject { get; set; }
    }

    /// <summary>
    /// The sound project of a sound project file.
    /// </summary>
    public class XmlSoundProject : XmlComponent
    {
        /// <summary>The sound set files, relative to the project file's folder.</summary>
        [XmlArray("SoundSets")]
        [XmlArrayItem("SoundSet")]
        public XmlSoundSetReference[] SoundSets { get; set; } = new XmlSoundSetReference[0];
    }

    /// <summary>
    /// A sound set file of a project.
    /// </summary>
    public class XmlSoundSetReference
    {
        /// <summary>The file path.</summary>
        [XmlAttribute("FilePath")]
        public string FilePath { get; set; }
    }
}
