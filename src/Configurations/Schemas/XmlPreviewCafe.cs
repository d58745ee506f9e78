namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PreviewConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("PreviewCafe", Namespace="BraraTia.SoundMaker.PreviewConfiguration", IsNullable=false)]
    public class XmlPreviewCafe {
        
        private XmlPreviewCafeSystem systemField;
        
        private XmlPreviewCafeSequenceVariable sequenceVariableField;
        
        private XmlPreviewCafeOutputWaveFile outputWaveFileField;
        
        public XmlPreviewCafeSystem System {
            get {
                return this.systemField;
            }
            set {
                this.systemField = value;
            }
        }
        
        public XmlPreviewCafeSequenceVariable SequenceVariable {
            get {
                return this.sequenceVariableField;
            }
            set {
                this.sequenceVariableField = value;
            }
        }
        
        public XmlPreviewCafeOutputWaveFile OutputWaveFile {
            get {
                return this.outputWaveFileField;
            }
            set {
                this.outputWaveFileField = value;
            }
        }
    }
}
