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
    public class XmlPreviewCafeSequenceVariable {
        
        private bool sequenceVariableAutoSyncField;
        
        private int sequenceVariableAutoSyncIntervalField;
        
        public XmlPreviewCafeSequenceVariable() {
            this.sequenceVariableAutoSyncField = true;
            this.sequenceVariableAutoSyncIntervalField = 500;
        }
        
        public bool SequenceVariableAutoSync {
            get {
                return this.sequenceVariableAutoSyncField;
            }
            set {
                this.sequenceVariableAutoSyncField = value;
            }
        }
        
        public int SequenceVariableAutoSyncInterval {
            get {
                return this.sequenceVariableAutoSyncIntervalField;
            }
            set {
                this.sequenceVariableAutoSyncIntervalField = value;
            }
        }
    }
}
