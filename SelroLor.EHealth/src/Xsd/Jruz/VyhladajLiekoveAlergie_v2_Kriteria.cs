namespace SelroLor.EHealth.Xsd.Jruz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class VyhladajLiekoveAlergie_v2_Kriteria {
        
        private Komponent_Kriteria[] komponent_Kriteria_VstupField;
        
        private Komponent_Kriteria[] komponent_Kriteria_VystupField;
        
        private IdLiekovaAlergia idLiekovaAlergiaField;
        
        [System.Xml.Serialization.XmlElementAttribute("Komponent_Kriteria_Vstup")]
        public Komponent_Kriteria[] Komponent_Kriteria_Vstup {
            get {
                return this.komponent_Kriteria_VstupField;
            }
            set {
                this.komponent_Kriteria_VstupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Komponent_Kriteria_Vystup")]
        public Komponent_Kriteria[] Komponent_Kriteria_Vystup {
            get {
                return this.komponent_Kriteria_VystupField;
            }
            set {
                this.komponent_Kriteria_VystupField = value;
            }
        }
        
        public IdLiekovaAlergia IdLiekovaAlergia {
            get {
                return this.idLiekovaAlergiaField;
            }
            set {
                this.idLiekovaAlergiaField = value;
            }
        }
    }
}
