using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Configurations.Schemas
{
    // element="OutputMode"
    [Serializable]
    [XmlRoot("OutputMode", Namespace="BraraTia.SoundMaker.PreviewConfiguration", IsNullable=false)]
    [XmlType(Namespace="BraraTia.SoundMaker.PreviewConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum XmlPreviewOutputMode
    {
        Monoral = 0,
        Stereo = 1,
        Surround = 2,
        Dpl2 = 3,
    }
}
