namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="BraraTia.SoundMaker.PreviewConfiguration")]
    public class XmlPreviewCafeSystem {
        
        private XmlPreviewOutputMode outputModeField;
        
        private XmlPreviewOutputMode drcOutputModeField;
        
        public XmlPreviewCafeSystem() {
            this.outputModeField = XmlPreviewOutputMode.Stereo;
            this.drcOutputModeField = XmlPreviewOutputMode.Stereo;
        }
        
        public XmlPreviewOutputMode OutputMode {
            get {
                return this.outputModeField;
            }
            set {
                this.outputModeField = value;
            }
        }
        
        public XmlPreviewOutputMode DrcOutputMode {
            get {
                return this.drcOutputModeField;
            }
            set {
                this.drcOutputModeField = value;
            }
        }
    }
}
