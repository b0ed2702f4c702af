#pragma warning disable 1591

namespace SelroLor.EHealth.Xsd.Jruz {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajDavkuJRUZIdentifikator_Kriterium", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajDavkuJRUZIdentifikator_Kriterium {
        
        private string menoField;
        
        private string priezviskoField;
        
        private string rodneCisloField;
        
        private int pocetRiadkovField;
        
        /// <remarks/>
        public string Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
        /// <remarks/>
        public string Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        /// <remarks/>
        public string RodneCislo {
            get {
                return this.rodneCisloField;
            }
            set {
                this.rodneCisloField = value;
            }
        }
        
        /// <remarks/>
        public int PocetRiadkov {
            get {
                return this.pocetRiadkovField;
            }
            set {
                this.pocetRiadkovField = value;
            }
        }
    }
}

#pragma warning restore 1591
