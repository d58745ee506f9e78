namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("NoEffect", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public class XmlNoEffect : XmlEffect {
    }
}
