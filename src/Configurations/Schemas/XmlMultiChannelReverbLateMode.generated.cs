using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // type="XmlMultiChannelReverbLateMode"
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]

    public enum XmlMultiChannelReverbLateMode
    {
        Room = 0,
        Hall = 1,
        MetalCorridor = 2,
        Cavern = 3,
        Maximun = 4,
    }
}
