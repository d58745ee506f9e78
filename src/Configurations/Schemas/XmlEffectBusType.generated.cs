using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // type="XmlEffectBusType"
    [Serializable]
    [XmlType(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]

    public enum XmlEffectBusType
    {
        AuxA = 0,
        AuxB = 1,
        AuxC = 2,
    }
}
