namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("EffectData", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public partial class XmlEffectData {
        
        private XmlEffects effectsField;

        private string _name;

        public XmlEffects Effects {
            get
            {
                return this.effectsField;
            }
            set
            {
                this.effectsField = value;
            }
        }

        public string Name {
            get {
                return this._name;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                this._name = value;
            }
        }

        public override string ToString()
        {
            return this._name;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("Effects", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public partial class XmlEffects {
        
        private XmlEffect[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("ReverbHi", typeof(XmlReverbHi))]
        [System.Xml.Serialization.XmlElementAttribute("ReverbStd", typeof(XmlReverbStd))]
        [System.Xml.Serialization.XmlElementAttribute("NoEffect", typeof(XmlNoEffect))]
        [System.Xml.Serialization.XmlElementAttribute("Delay", typeof(XmlDelay))]
        [System.Xml.Serialization.XmlElementAttribute("Chorus", typeof(XmlChorus))]
        [System.Xml.Serialization.XmlElementAttribute("MultiChannelReverb", typeof(XmlMultiChannelReverb))]
        [System.Xml.Serialization.XmlElementAttribute("MultiChannelChorus", typeof(XmlMultiChannelChorus))]
        [System.Xml.Serialization.XmlElementAttribute("MultiChannelDelay", typeof(XmlMultiChannelDelay))]
        public XmlEffect[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlChorus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlReverbStd))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlReverbHi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlNoEffect))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlMultiChannelDelay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlMultiChannelChorus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlMultiChannelReverb))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlDelay))]
    public abstract partial class XmlEffect {
        
        private XmlEffectBusType busTypeField;
        
        private int indexField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public XmlEffectBusType BusType {
            get
            {
                return this.busTypeField;
            }
            set
            {
                this.busTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Index {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("Chorus", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public partial class XmlChorus : XmlEffect {
        
        private float delayTimeField;
        
        private float depthField;
        
        private float rateField;
        
        private float feedbackField;
        
        private float outGainField;

        public XmlChorus() {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.PresetConfiguration")]
    public partial class XmlMultiChannelDelay : XmlEffect {
        
        private float delayField;
        
        private float feedbackField;
        
        private float outGainField;
        
        private float channelSpreadField;
        
        private float lPFField;

        public XmlMultiChannelDelay() {
            this.delayField = 160F;
            this.feedbackField = 0.4F;
            this.outGainField = 1F;
            this.channelSpreadField = 0.4F;
            this.lPFField = 1F;
        }
        
        public float Delay {
            get {
                return this.delayField;
            }
            set {
                this.delayField = value;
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
        
        public float ChannelSpread {
            get {
                return this.channelSpreadField;
            }
            set {
                this.channelSpreadField = value;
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
