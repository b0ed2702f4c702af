#pragma warning disable 1591

namespace SelroLor.EHealth.Xsd.Jruz {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajDietetickuPotravinu_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajDietetickuPotravinu_Kriteria {
        
        private string kodField;
        
        private string nazovField;
        
        private string doplnokNazvuField;
        
        private bool glutenFreeField;
        
        private bool glutenFreeFieldSpecified;
        
        private IdDietetickaPotravina idDietetickaPotravinaField;
        
        /// <remarks/>
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
        public string DoplnokNazvu {
            get {
                return this.doplnokNazvuField;
            }
            set {
                this.doplnokNazvuField = value;
            }
        }
        
        /// <remarks/>
        public bool GlutenFree {
            get {
                return this.glutenFreeField;
            }
            set {
                this.glutenFreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlutenFreeSpecified {
            get {
                return this.glutenFreeFieldSpecified;
            }
            set {
                this.glutenFreeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IdDietetickaPotravina IdDietetickaPotravina {
            get {
                return this.idDietetickaPotravinaField;
            }
            set {
                this.idDietetickaPotravinaField = value;
            }
        }
    }
}

#pragma warning restore 1591
