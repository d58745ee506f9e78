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
    [System.Xml.Serialization.XmlRootAttribute("Delay", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public class XmlDelay : XmlEffect {
        
        private float maxDelayTimeField;
        
        private float delayTimeField;
        
        private float feedbackField;
        
        private float outGainField;
        
        private float lPFField;
        
        public XmlDelay() {
            this.maxDelayTimeField = 500f;
            this.delayTimeField = 160f;
            this.feedbackField = 0.4f;
            this.outGainField = 1f;
            this.lPFField = 1f;
        }
        
        public float MaxDelayTime {
            get {
                return this.maxDelayTimeField;
            }
            set {
                this.maxDelayTimeField = value;
            }
        }
        
        public float DelayTime {
            get {
                return this.delayTimeField;
            }
            set {
                this.delayTimeField = value;
            }
        }
        
        public float Feedback {
            get {
                return this.feedbackField;
            }
            set {
                this.feedbackField = value;
            }
        }
        
        public float OutGain {
            get {
                return this.outGainField;
            }
            set {
                this.outGainField = value;
            }
        }
        
        public float LPF {
            get {
                return this.lPFField;
            }
            set {
                this.lPFField = value;
            }
        }
    }
}
