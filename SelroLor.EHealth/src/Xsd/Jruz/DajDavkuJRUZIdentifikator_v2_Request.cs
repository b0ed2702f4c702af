#pragma warning disable 1591

namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajDavkuJRUZIdentifikator_v2_Request", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajDavkuJRUZIdentifikator_v2_Request {
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private DajDavkuJRUZIdentifikator_Kriterium[] dajDavkuJRUZIdentifikator_KriteriaField;
        
        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DajDavkuJRUZIdentifikator_Kriterium[] DajDavkuJRUZIdentifikator_Kriteria {
            get {
                return this.dajDavkuJRUZIdentifikator_KriteriaField;
            }
            set {
                this.dajDavkuJRUZIdentifikator_KriteriaField = value;
            }
        }
    }
}

#pragma warning restore 1591
