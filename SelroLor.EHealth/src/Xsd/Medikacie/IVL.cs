namespace SelroLor.EHealth.Xsd.Medikacie {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVL : DATA_VALUE {
        
        private QUANTITY lowField;
        
        private QUANTITY highField;
        
        private bool lowClosedField;
        
        private bool lowClosedFieldSpecified;
        
        private bool highClosedField;
        
        private bool highClosedFieldSpecified;
        
        private QUANTITY widthField;
        
        public QUANTITY low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }
        
        public QUANTITY high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }
        
        public bool lowClosed {
            get {
                return this.lowClosedField;
            }
            set {
                this.lowClosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowClosedSpecified {
            get {
                return this.lowClosedFieldSpecified;
            }
            set {
                this.lowClosedFieldSpecified = value;
            }
        }
        
        public bool highClosed {
            get {
                return this.highClosedField;
            }
            set {
                this.highClosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highClosedSpecified {
            get {
                return this.highClosedFieldSpecified;
            }
            set {
                this.highClosedFieldSpecified = value;
            }
        }
        
        public QUANTITY width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
}
