namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    public class XmlMultiChannelChorus : XmlEffect {
        
        private float delayTimeField;
        
        private float depthField;
        
        private float rateField;
        
        private float feedbackField;
        
        private float outGainField;
        
        public XmlMultiChannelChorus() {
            this.delayTimeField = 10F;
            this.depthField = 0.5F;
            this.rateField = 1F;
            this.feedbackField = 0F;
            this.outGainField = 1F;
        }
        
        public float DelayTime {
            get {
                return this.delayTimeField;
            }
            set {
                this.delayTimeField = value;
            }
        }
        
        public float Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public float Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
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
    }
}
