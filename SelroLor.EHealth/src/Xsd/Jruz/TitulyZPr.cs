namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class TitulyZPr {
        
        private IdPolozkaCiselnikaTitulZaMenomZPr[] titulZaMenomZPrField;
        
        private IdPolozkaCiselnikaProfTitulZPrPodlaOS[] profTitulZPrPodlaOSField;
        
        private IdPolozkaCiselnikaTitulPredMenomZPr[] titulPredMenomZPrField;

        [System.Xml.Serialization.XmlElementAttribute("TitulZaMenomZPr")]
        public IdPolozkaCiselnikaTitulZaMenomZPr[] TitulZaMenomZPr {
            get {
                return this.titulZaMenomZPrField;
            }
            set {
                this.titulZaMenomZPrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ProfTitulZPrPodlaOS")]
        public IdPolozkaCiselnikaProfTitulZPrPodlaOS[] ProfTitulZPrPodlaOS {
            get {
                return this.profTitulZPrPodlaOSField;
            }
            set {
                this.profTitulZPrPodlaOSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TitulPredMenomZPr")]
        public IdPolozkaCiselnikaTitulPredMenomZPr[] TitulPredMenomZPr {
            get {
                return this.titulPredMenomZPrField;
            }
            set {
                this.titulPredMenomZPrField = value;
            }
        }
    }
}
