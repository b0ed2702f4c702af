namespace SelroLor.EHealth.Xsd.Jruz {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class VyhladajDavkovania_v2_Kriteria {
        
        private Komponent_Kriteria[] komponent_KriteriaField;
        
        private IdDavkovanie idDavkovanieField;
        
        [System.Xml.Serialization.XmlElementAttribute("Komponent_Kriteria")]
        public Komponent_Kriteria[] Komponent_Kriteria {
            get {
                return this.komponent_KriteriaField;
            }
            set {
                this.komponent_KriteriaField = value;
            }
        }
        
        public IdDavkovanie IdDavkovanie {
            get {
                return this.idDavkovanieField;
            }
            set {
                this.idDavkovanieField = value;
            }
        }
    }
}
