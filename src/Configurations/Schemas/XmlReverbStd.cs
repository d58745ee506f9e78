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
    [System.Xml.Serialization.XmlRootAttribute("ReverbStd", Namespace="BraraTia.SoundMaker.PresetConfiguration", IsNullable=false)]
    public class XmlReverbStd : XmlEffect {
        
        private int earlyModeField;
        
        private float preDelayTimeMaxField;
        
        private float preDelayTimeField;
        
        private XmlReverbStdFusedMode fusedModeField;
        
        private float fusedTimeField;
        
        private float colorationField;
        
        private float dampingField;
        
        private float earlyGainField;
        
        private float fusedGainField;
        
        private float outGainField;
        
        public XmlReverbStd() {
            this.earlyModeField = 30;
            this.preDelayTimeMaxField = 0.15F;
            this.preDelayTimeField = 0.02F;
            this.fusedModeField = XmlReverbStdFusedMode.OldAxfx;
            this.fusedTimeField = 3F;
            this.colorationField = 0.6F;
            this.dampingField = 0.4F;
            this.earlyGainField = 0F;
            this.fusedGainField = 1F;
            this.outGainField = 1F;
        }
        
        public int EarlyMode {
            get {
                return this.earlyModeField;
            }
            set {
                this.earlyModeField = value;
            }
        }
        
        public float PreDelayTimeMax {
            get {
                return this.preDelayTimeMaxField;
            }
            set {
                this.preDelayTimeMaxField = value;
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
        
        public XmlReverbStdFusedMode FusedMode {
            get {
                return this.fusedModeField;
            }
            set {
                this.fusedModeField = value;
            }
        }
        
        public float FusedTime {
            get {
                return this.fusedTimeField;
            }
            set {
                this.fusedTimeField = value;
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
        
        public float Damping {
            get {
                return this.dampingField;
            }
            set {
                this.dampingField = value;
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
        
        public float FusedGain {
            get {
                return this.fusedGainField;
            }
            set {
                this.fusedGainField = value;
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
