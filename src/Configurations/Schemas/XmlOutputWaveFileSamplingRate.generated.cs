using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // type="XmlOutputWaveFileSamplingRate"
    [Serializable]
    [XmlType(Namespace="BraraTia.SoundMaker.PreviewConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]

    public enum XmlOutputWaveFileSamplingRate
    {
        k48KHz = 0,
        k32KHz = 1,
    }
}
