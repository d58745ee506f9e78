using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// A parameter of a component in an intermediate file: its name and its value as text.
    /// </summary>
    public class XmlParameter
    {
        /// <summary>The name.</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>The value as invariant text (file paths relative to the file's folder).</summary>
        [XmlAttribute("Value")]
        public string XmlValue { get; set; }
    }

    /// <summary>
    /// A component in an intermediate file: its parameters and its items. The element name
    /// names the component type.
    /// </summary>
    public abstract class XmlComponent
    {
        /// <summary>The parameters.</summary>
        [XmlArray("Parameters")]
        [XmlArrayItem("Parameter")]
        public XmlParameter[] Parameters { get; set; } = new XmlParameter[0];

        /// <summary>The child components.</summary>
        [XmlArray("Items")]
        [XmlArrayItem("StreamSoundPack", typeof(XmlStreamSoundPack))]
        [XmlArrayItem("StreamSound", typeof(XmlStreamSound))]
        [XmlArrayItem("StreamSoundTrack", typeof(XmlStreamSoundTrack))]
        [XmlArrayItem("WaveSoundSetPack", typeof(XmlWaveSoundSetPack))]
        [XmlArrayItem("WaveSoundSet", typeof(XmlWaveSoundSet))]
        [XmlArrayItem("WaveSound", typeof(XmlWaveSound))]
        [XmlArrayItem("SequenceSoundPack", typeof(XmlSequenceSoundPack))]
        [XmlArrayItem("SequenceSoundSetPack", typeof(XmlSequenceSoundSetPack))]
        [XmlArrayItem("SequenceSoundSet", typeof(XmlSequenceSoundSet))]
        [XmlArrayItem("SequenceSound", typeof(XmlSequenceSound))]
        [XmlArrayItem("SoundSetBankPack", typeof(XmlSoundSetBankPack))]
        [XmlArrayItem("Bank", typeof(XmlSoundSetBank))]
        [XmlArrayItem("Instrument", typeof(XmlInstrument))]
        [XmlArrayItem("KeyRegion", typeof(XmlKeyRegion))]
        [XmlArrayItem("VelocityRegion", typeof(XmlVelocityRegion))]
        public XmlComponent[] Items { get; set; } = new XmlComponent[0];
    }

    /// <summary>The element StreamSoundPack.</summary>
    public class XmlStreamSoundPack : XmlComponent
    {
    }

    /// <summary>The element StreamSound.</summary>
    public class XmlStreamSound : XmlComponent
    {
    }

    /// <summary>The element StreamSoundTrack.</summary>
    public class XmlStreamSoundTrack : XmlComponent
    {
    }

    /// <summary>The element WaveSoundSetPack.</summary>
    public class XmlWaveSoundSetPack : XmlComponent
    {
    }

    /// <summary>The element WaveSoundSet.</summary>
    public class XmlWaveSoundSet : XmlComponent
    {
    }

    /// <summary>The element WaveSound.</summary>
    public class XmlWaveSound : XmlComponent
    {
    }

    /// <summary>The element SequenceSoundPack.</summary>
    public class XmlSequenceSoundPack : XmlComponent
    {
    }

    /// <summary>The element SequenceSoundSetPack.</summary>
    public class XmlSequenceSoundSetPack : XmlComponent
    {
    }

    /// <summary>The element SequenceSoundSet.</summary>
    public class XmlSequenceSoundSet : XmlComponent
    {
    }

    /// <summary>The element SequenceSound.</summary>
    public class XmlSequenceSound : XmlComponent
    {
    }

    /// <summary>The element SoundSetBankPack.</summary>
    public class XmlSoundSetBankPack : XmlComponent
    {
    }

    /// <summary>The element Bank.</summary>
    public class XmlSoundSetBank : XmlComponent
    {
    }

    /// <summary>The element Instrument.</summary>
    public class XmlInstrument : XmlComponent
    {
    }

    /// <summary>The element KeyRegion.</summary>
    public class XmlKeyRegion : XmlComponent
    {
    }

    /// <summary>The element VelocityRegion.</summary>
    public class XmlVelocityRegion : XmlComponent
    {
    }
}
