namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="BraraTia.SoundMaker.OptionConfiguration")]
    [System.Xml.Serialization.XmlRootAttribute("OptionsCafe", Namespace="BraraTia.SoundMaker.OptionConfiguration", IsNullable=false)]
    public partial class XmlOptionsCafe {
        
        private XmlOptionsCafeApplication applicationField;
        
        public XmlOptionsCafeApplication Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="BraraTia.SoundMaker.OptionConfiguration")]
    public partial class XmlOptionsCafeApplication {
        
        private XmlOptionsCafeApplicationSoundPlayer soundPlayerField;
        
        private XmlOptionsCafeApplicationInGame inGameField;
        
        public XmlOptionsCafeApplicationSoundPlayer SoundPlayer {
            get {
                return this.soundPlayerField;
            }
            set {
                this.soundPlayerField = value;
            }
        }
        
        public XmlOptionsCafeApplicationInGame InGame {
            get {
                return this.inGameField;
            }
            set {
                this.inGameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="BraraTia.SoundMaker.OptionConfiguration")]
    public partial class XmlOptionsCafeApplicationSoundPlayer {
        
        private int port0Field;
        
        private int port1Field;
        
        private int port2Field;

        private int port3Field;

        private int port4Field;

        private int port5Field;

        private string dvdRootPathField;
        
        public XmlOptionsCafeApplicationSoundPlayer() {
            this.port0Field = 54086;
            this.port1Field = 54087;
            this.port2Field = 54088;
            this.port3Field = 54084;
            this.port4Field = 54085;
            this.port5Field = 54099;
        }
        
        [System.ComponentModel.DefaultValueAttribute(54086)]
        public int Port0 {
            get {
                return this.port0Field;
            }
            set {
                this.port0Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(54087)]
        public int Port1 {
            get {
                return this.port1Field;
            }
            set {
                this.port1Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(54088)]
        public int Port2 {
            get {
                return this.port2Field;
            }
            set {
                this.port2Field = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(54084)]
        public int Port3
        {
            get
            {
                return this.port3Field;
            }
            set
            {
                this.port3Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(54085)]
        public int Port4
        {
            get {
                return this.port4Field;
            }
            set
            {
                this.port4Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(54099)]
        public int Port5 {
            get {
                return this.port5Field;
            }
            set {
                this.port5Field = value;
            }
        }

        public string DvdRootPath {
            get {
                return this.dvdRootPathField;
            }
            set {
                this.dvdRootPathField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="BraraTia.SoundMaker.OptionConfiguration")]
    public partial class XmlOptionsCafeApplicationInGame {
        
        private bool autoEnableMonitoringTargetField;
        
        public XmlOptionsCafeApplicationInGame() {
            this.autoEnableMonitoringTargetField = true;
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AutoEnableMonitoringTarget {
            get {
                return this.autoEnableMonitoringTargetField;
            }
            set {
                this.autoEnableMonitoringTargetField = value;
            }
        }
    }
}
