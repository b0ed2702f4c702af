using System.Xml.Serialization;
using System;
using SelroLor.EHealth.Xsd;

namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajJRUZIdentifikator_Kriteria {
        
        private string zadaneIdField;
        
        private OID typHladanehoIdField;
        
        private IdPolozkaCiselnikaIdentifierType typZadanehoIdField;

        /// <remarks/>
        public string ZadaneId {
            get {
                return this.zadaneIdField;
            }
            set {
                this.zadaneIdField = value;
            }
        }
        
        /// <remarks/>
        public OID TypHladanehoId {
            get {
                return this.typHladanehoIdField;
            }
            set {
                this.typHladanehoIdField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaIdentifierType TypZadanehoId {
            get {
                return this.typZadanehoIdField;
            }
            set {
                this.typZadanehoIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajZmenyCiselnikov_Request {
        
        private OID[] oIDField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OID")]
        public OID[] OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
        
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
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajZmenyCiselnikov_Response {
        
        private System.DateTime casOvereniaField;
        
        private bool casOvereniaFieldSpecified;

        private ZahlavieCiselnika[] zahlavieCiselnika_ZoznamField;

        /// <remarks/>
        public System.DateTime CasOverenia {
            get {
                return this.casOvereniaField;
            }
            set {
                this.casOvereniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CasOvereniaSpecified {
            get {
                return this.casOvereniaFieldSpecified;
            }
            set {
                this.casOvereniaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ZahlavieCiselnika[] ZahlavieCiselnika_Zoznam {
            get {
                return this.zahlavieCiselnika_ZoznamField;
            }
            set {
                this.zahlavieCiselnika_ZoznamField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class OverVztahZPaZPr_Request {
        
        private IdZPr idZPrField;
        
        private IdZP idZPField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost odborVykonavanejCinnostiField;

        /// <remarks/>
        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
        
        /// <remarks/>
        public IdZP IdZP {
            get {
                return this.idZPField;
            }
            set {
                this.idZPField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZdravotnickaOdbornost OdborVykonavanejCinnosti {
            get {
                return this.odborVykonavanejCinnostiField;
            }
            set {
                this.odborVykonavanejCinnostiField = value;
            }
        }
    }
}
