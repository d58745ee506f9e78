using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // type="XmlMultiChannelReverbEarlyMode"
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]

    public enum XmlMultiChannelReverbEarlyMode
    {
        SmallRoom = 0,
        LargeRoom = 1,
        Hall = 2,
        Cavern = 3,
        None = 4,
    }
}
