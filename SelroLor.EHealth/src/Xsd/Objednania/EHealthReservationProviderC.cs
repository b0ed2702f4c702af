namespace SelroLor.EHealth.Xsd.Objednania {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class ZapisNedostupnostResponse {
        
        private SpracovanaNedostupnost[] nedostupnostiField;
        
        private byte[] pacientiDataField;
        
        private Objednavka[] zoznamKolidujucichObjednavokField;
        
        public SpracovanaNedostupnost[] Nedostupnosti {
            get {
                return this.nedostupnostiField;
            }
            set {
                this.nedostupnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PacientiData {
            get {
                return this.pacientiDataField;
            }
            set {
                this.pacientiDataField = value;
            }
        }
        
        public Objednavka[] ZoznamKolidujucichObjednavok {
            get {
                return this.zoznamKolidujucichObjednavokField;
            }
            set {
                this.zoznamKolidujucichObjednavokField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public class SpracovanaNedostupnost {
        
        private int idNedostupnostiField;
        
        private string externeIdField;
        
        private string kodChybyField;
        
        private string popisChybyField;
        
        public int IdNedostupnosti {
            get {
                return this.idNedostupnostiField;
            }
            set {
                this.idNedostupnostiField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
        
        public string KodChyby {
            get {
                return this.kodChybyField;
            }
            set {
                this.kodChybyField = value;
            }
        }
        
        public string PopisChyby {
            get {
                return this.popisChybyField;
            }
            set {
                this.popisChybyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1", IsNullable=false)]
    public class ZapisRegistraciuOUPZSVstup {
        
        private string idOUPZSField;
        
        private bool objednanieNaOHCezNPZField;
        
        private bool objednanieNaDOHCezNPZField;
        
        private IIEhrSystem ehrSystemField;
        
        private Kontakt[] registrovaneKontaktyOUPZSField;
        
        public string IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        public bool ObjednanieNaOHCezNPZ {
            get {
                return this.objednanieNaOHCezNPZField;
            }
            set {
                this.objednanieNaOHCezNPZField = value;
            }
        }
        
        public bool ObjednanieNaDOHCezNPZ {
            get {
                return this.objednanieNaDOHCezNPZField;
            }
            set {
                this.objednanieNaDOHCezNPZField = value;
            }
        }
        
        public IIEhrSystem EhrSystem {
            get {
                return this.ehrSystemField;
            }
            set {
                this.ehrSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrovaneKontaktyOUPZS")]
        public Kontakt[] RegistrovaneKontaktyOUPZS {
            get {
                return this.registrovaneKontaktyOUPZSField;
            }
            set {
                this.registrovaneKontaktyOUPZSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1")]
    public class Kontakt {
        
        private string hodnotaField;
        
        private bool publikovanyKontaktField;
        
        private bool publikovanyKontaktFieldSpecified;
        
        private TypKontaktu typKontaktuField;
        
        public string Hodnota {
            get {
                return this.hodnotaField;
            }
            set {
                this.hodnotaField = value;
            }
        }
        
        public bool PublikovanyKontakt {
            get {
                return this.publikovanyKontaktField;
            }
            set {
                this.publikovanyKontaktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublikovanyKontaktSpecified {
            get {
                return this.publikovanyKontaktFieldSpecified;
            }
            set {
                this.publikovanyKontaktFieldSpecified = value;
            }
        }
        
        public TypKontaktu TypKontaktu {
            get {
                return this.typKontaktuField;
            }
            set {
                this.typKontaktuField = value;
            }
        }
    }
}
