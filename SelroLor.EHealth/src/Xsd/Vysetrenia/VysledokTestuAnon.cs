namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VysledokTestu", Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class VysledokTestuAnon {
        private System.DateTime datumUvolneniaVysledkuField;
        private IdPolozkaCiselnika laboratornaPolozkaField;
        private bool pozadovanyZiadatelomField;
        private IdPolozkaCiselnika kategoriaVysledkuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumUvolneniaVysledku {
            get {
                return this.datumUvolneniaVysledkuField;
            }
            set {
                this.datumUvolneniaVysledkuField = value;
            }
        }

        public IdPolozkaCiselnika LaboratornaPolozka {
            get {
                return this.laboratornaPolozkaField;
            }
            set {
                this.laboratornaPolozkaField = value;
            }
        }

        public bool PozadovanyZiadatelom {
            get {
                return this.pozadovanyZiadatelomField;
            }
            set {
                this.pozadovanyZiadatelomField = value;
            }
        }

        public IdPolozkaCiselnika KategoriaVysledku {
            get {
                return this.kategoriaVysledkuField;
            }
            set {
                this.kategoriaVysledkuField = value;
            }
        }
    }
}
