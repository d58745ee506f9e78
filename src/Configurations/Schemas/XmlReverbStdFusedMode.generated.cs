using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // type="XmlReverbStdFusedMode"
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]

    public enum XmlReverbStdFusedMode
    {
        OldAxfx = 0,
        MetalTank = 1,
        SmallRoom = 2,
        LargeRoom = 3,
        Hall = 4,
        Cavernous = 5,
    }
}
