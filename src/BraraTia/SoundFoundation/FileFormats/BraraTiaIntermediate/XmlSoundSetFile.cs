using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// An intermediate sound set file (.fsst): Body/SoundSet, whose items are the packs.
    /// </summary>
    [XmlRoot("SoundSetFile")]
    public class XmlSoundSetFile : XmlFile
    {
        /// <summary>The body.</summary>
        public XmlSoundSetBody Body { get; set; }
    }

    /// <summary>
    /// The body of a sound set file.
    /// </summary>
    public class XmlSoundSetBody
    {
        /// <summary>The sound set.</summary>
        public XmlSoundSet SoundSet { get; set; }
    }

    /// <summary>
    /// The sound set of a sound set file.
    /// </summary>
    public class XmlSoundSet : XmlComponent
    {
    }
}
