namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.SoundProjectConfigurationCafe")]
    [System.Xml.Serialization.XmlRootAttribute("SoundProjectConfigurationCafe", Namespace="BraraTia.SoundMaker.SoundProjectConfigurationCafe", IsNullable=false)]
    public class XmlSoundProjectConfigurationCafe {
    }
}
