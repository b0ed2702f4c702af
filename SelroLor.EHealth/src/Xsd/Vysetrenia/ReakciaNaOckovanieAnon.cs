namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ReakciaNaOckovanie", Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class ReakciaNaOckovanieAnon {
        private CVDiagnoza diagnozaField;
        private IdPolozkaCiselnika typAlergieField;

        public CVDiagnoza Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }

        public IdPolozkaCiselnika TypAlergie {
            get {
                return this.typAlergieField;
            }
            set {
                this.typAlergieField = value;
            }
        }
    }
}
