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
    public class XmlMultiChannelReverb : XmlEffect {
        
        private XmlMultiChannelReverbEarlyMode earlyModeField;
        
        private XmlMultiChannelReverbLateMode lateModeField;
        
        private float preDelayTimeField;
        
        private float decayTimeField;
        
        private float hfDecayRatioField;
        
        private float colorationField;
        
        private float earlyGainField;
        
        private float lateGainField;
        
        private float reverbGainField;
        
        public XmlMultiChannelReverb() {
            this.earlyModeField = XmlMultiChannelReverbEarlyMode.SmallRoom;
            this.lateModeField = XmlMultiChannelReverbLateMode.Room;
            this.preDelayTimeField = 0.02F;
            this.decayTimeField = 3F;
            this.hfDecayRatioField = 0.4F;
            this.colorationField = 0.6F;
            this.earlyGainField = 0F;
            this.lateGainField = 1F;
            this.reverbGainField = 1F;
        }
        
        public XmlMultiChannelReverbEarlyMode EarlyMode {
            get {
                return this.earlyModeField;
            }
            set {
                this.earlyModeField = value;
            }
        }
        
        public XmlMultiChannelReverbLateMode LateMode {
            get {
                return this.lateModeField;
            }
            set {
                this.lateModeField = value;
            }
        }
        
        public float PreDelayTime {
            get {
                return this.preDelayTimeField;
            }
            set {
                this.preDelayTimeField = value;
            }
        }
        
        public float DecayTime {
            get {
                return this.decayTimeField;
            }
            set {
                this.decayTimeField = value;
            }
        }
        
        public float HfDecayRatio {
            get {
                return this.hfDecayRatioField;
            }
            set {
                this.hfDecayRatioField = value;
            }
        }
        
        public float Coloration {
            get {
                return this.colorationField;
            }
            set {
                this.colorationField = value;
            }
        }
        
        public float EarlyGain {
            get {
                return this.earlyGainField;
            }
            set {
                this.earlyGainField = value;
            }
        }
        
        public float LateGain {
            get {
                return this.lateGainField;
            }
            set {
                this.lateGainField = value;
            }
        }
        
        public float ReverbGain {
            get {
                return this.reverbGainField;
            }
            set {
                this.reverbGainField = value;
            }
        }
    }
}
