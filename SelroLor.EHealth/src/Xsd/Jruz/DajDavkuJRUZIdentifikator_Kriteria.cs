namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajDavkuJRUZIdentifikator_Kriteria {
        
        private OID typHladanehoIdField;
        
        private IdPolozkaCiselnikaIdentifierType typZadanehoIdField;
        
        private ZadaneInicialy[] zadaneInicialyField;
        
        public OID TypHladanehoId {
            get {
                return this.typHladanehoIdField;
            }
            set {
                this.typHladanehoIdField = value;
            }
        }
        
        public IdPolozkaCiselnikaIdentifierType TypZadanehoId {
            get {
                return this.typZadanehoIdField;
            }
            set {
                this.typZadanehoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZadaneInicialy")]
        public ZadaneInicialy[] ZadaneInicialy {
            get {
                return this.zadaneInicialyField;
            }
            set {
                this.zadaneInicialyField = value;
            }
        }
    }
}
