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
    public class XmlPreviewCafeOutputWaveFile {
        
        private int maxDurationField;
        
        private bool openDestinationFolderField;
        
        private bool isMonauralField;
        
        private XmlOutputWaveFileSamplingRate samplingRateField;
        
        public XmlPreviewCafeOutputWaveFile() {
            this.maxDurationField = 30;
            this.openDestinationFolderField = true;
            this.isMonauralField = false;
            this.samplingRateField = XmlOutputWaveFileSamplingRate.k32KHz;
        }
        
        public int MaxDuration {
            get {
                return this.maxDurationField;
            }
            set {
                this.maxDurationField = value;
            }
        }
        
        public bool OpenDestinationFolder {
            get {
                return this.openDestinationFolderField;
            }
            set {
                this.openDestinationFolderField = value;
            }
        }
        
        public bool IsMonaural {
            get {
                return this.isMonauralField;
            }
            set {
                this.isMonauralField = value;
            }
        }
        
        public XmlOutputWaveFileSamplingRate SamplingRate {
            get {
                return this.samplingRateField;
            }
            set {
                this.samplingRateField = value;
            }
        }
    }
}
