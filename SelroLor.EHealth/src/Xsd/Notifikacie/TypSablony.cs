namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class TypSablony {
        
        private string idSablonyField;
        
        private ParameterSpravy[] pozadovaneParametreSablonyField;

        public string IdSablony {
            get {
                return this.idSablonyField;
            }
            set {
                this.idSablonyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PozadovaneParametreSablony")]
        public ParameterSpravy[] PozadovaneParametreSablony {
            get {
                return this.pozadovaneParametreSablonyField;
            }
            set {
                this.pozadovaneParametreSablonyField = value;
            }
        }
    }
}
