namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RestrikciaZaznamuPrePSU {
        private System.DateTime datumVytvoreniaField;

        private AIIIDRestrikcieZaznamu idRestrikcieField;

        private AIIIDZaznamuVysetrenia idZaznamuField;

        private AIIEhrSystem ehrSystemField;

        private IdZdrPrac idZprField;

        private CVZdravotnickaOdbornost odbornostField;

        private IdOUPZS oUPZSField;

        private string stavZaznamuField;

        public System.DateTime DatumVytvorenia {
            get {
                return this.datumVytvoreniaField;
            }
            set {
                this.datumVytvoreniaField = value;
            }
        }

        public AIIIDRestrikcieZaznamu IdRestrikcie {
            get {
                return this.idRestrikcieField;
            }
            set {
                this.idRestrikcieField = value;
            }
        }

        public AIIIDZaznamuVysetrenia IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }

        public AIIEhrSystem EhrSystem {
            get {
                return this.ehrSystemField;
            }
            set {
                this.ehrSystemField = value;
            }
        }

        public IdZdrPrac IdZpr {
            get {
                return this.idZprField;
            }
            set {
                this.idZprField = value;
            }
        }

        public CVZdravotnickaOdbornost Odbornost {
            get {
                return this.odbornostField;
            }
            set {
                this.odbornostField = value;
            }
        }

        public IdOUPZS OUPZS {
            get {
                return this.oUPZSField;
            }
            set {
                this.oUPZSField = value;
            }
        }

        public string StavZaznamu {
            get {
                return this.stavZaznamuField;
            }
            set {
                this.stavZaznamuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AIIIDRestrikcieZaznamu {
        private string iDRestrikcieZaznamu_RTField;

        private string iDRestrikcieZaznamu_EXField;

        public string IDRestrikcieZaznamu_RT {
            get {
                return this.iDRestrikcieZaznamu_RTField;
            }
            set {
                this.iDRestrikcieZaznamu_RTField = value;
            }
        }

        public string IDRestrikcieZaznamu_EX {
            get {
                return this.iDRestrikcieZaznamu_EXField;
            }
            set {
                this.iDRestrikcieZaznamu_EXField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AIIIDZaznamuVysetrenia {
        private string iDZaznamuVysetrenia_RTField;
        private string iDZaznamuVysetrenia_EXField;

        public string IDZaznamuVysetrenia_RT {
            get {
                return this.iDZaznamuVysetrenia_RTField;
            }
            set {
                this.iDZaznamuVysetrenia_RTField = value;
            }
        }

        public string IDZaznamuVysetrenia_EX {
            get {
                return this.iDZaznamuVysetrenia_EXField;
            }
            set {
                this.iDZaznamuVysetrenia_EXField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AIIEhrSystem {
        private string ehrSystem_RTField;
        private string ehrSystem_EXField;

        public string EhrSystem_RT {
            get {
                return this.ehrSystem_RTField;
            }
            set {
                this.ehrSystem_RTField = value;
            }
        }

        public string EhrSystem_EX {
            get {
                return this.ehrSystem_EXField;
            }
            set {
                this.ehrSystem_EXField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IdZdrPrac : IIZPrac {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdrPrac))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IIZPrac : II {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVZdravotnickaOdbornost : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaISVS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnika))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVKlinickyUdaj))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVUrgentnostVysetrenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVTransportnyObalLabVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVSposobOdberuLabVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVTypPlatitelaLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVAnatomickeMiesto))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVMernaJednotka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVLaboratornaPolozka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVNarodnost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVKrajina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVRodinnyStav))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVObec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOkres))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVVitalita))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVPohlavie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDovodPristupuKZdravotnejDokumentacii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDruhOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOdborneZameranieOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVTypVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdTypVzorky))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CV {
        private string codeValueField;
        private OID codingSchemeField;
        private string codingSchemeVersionField;
        private string displayNameField;

        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVOdborneZameranieUtvaru : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVZdravotnyVykonDiagnozy : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdMena))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVMena : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiecivo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVLiecivo : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOckovaciKalendar))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVOckovaciKalendar : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDiagnoza))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVDiagnoza : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykon))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVZdravotnyVykon : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVZdravotnickaPomocka : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDietetickaPotravina))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVDietetickaPotravina : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdTypVzorky))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CVTypVzorky : CV {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IdOUPZS : IIOUPZS {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOUPZS))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IIOUPZS : II {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RestrikciaLogPristupu {
        private System.DateTime datumPristupuField;

        private ACV dovodField;

        private II idOUPZSField;

        private IdZdrPrac idZdrPracField;

        public System.DateTime DatumPristupu {
            get {
                return this.datumPristupuField;
            }
            set {
                this.datumPristupuField = value;
            }
        }

        public ACV Dovod {
            get {
                return this.dovodField;
            }
            set {
                this.dovodField = value;
            }
        }

        public II IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }

        public IdZdrPrac IdZdrPrac {
            get {
                return this.idZdrPracField;
            }
            set {
                this.idZdrPracField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ACV {
        private string cvField;

        private string cSVField;

        private string oIDField;

        public string CV {
            get {
                return this.cvField;
            }
            set {
                this.cvField = value;
            }
        }

        public string CSV {
            get {
                return this.cSVField;
            }
            set {
                this.cSVField = value;
            }
        }

        public string OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RestrikciaZaznamu {
        private System.DateTime datumVytvoreniaField;

        private AIIIDRestrikcieZaznamu idRestrikcieField;

        private AIIIDZaznamuVysetrenia idZaznamuField;

        private RestrikciaLogPristupu[] pristupyField;

        private string typPristupuField;

        private System.DateTime platnostRestrikcieOdField;

        private bool platnostRestrikcieOdFieldSpecified;

        private System.DateTime platnostRestrikcieDoField;

        private bool platnostRestrikcieDoFieldSpecified;

        public System.DateTime DatumVytvorenia {
            get {
                return this.datumVytvoreniaField;
            }
            set {
                this.datumVytvoreniaField = value;
            }
        }

        public AIIIDRestrikcieZaznamu IdRestrikcie {
            get {
                return this.idRestrikcieField;
            }
            set {
                this.idRestrikcieField = value;
            }
        }

        public AIIIDZaznamuVysetrenia IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Pristupy")]
        public RestrikciaLogPristupu[] Pristupy {
            get {
                return this.pristupyField;
            }
            set {
                this.pristupyField = value;
            }
        }

        public string TypPristupu {
            get {
                return this.typPristupuField;
            }
            set {
                this.typPristupuField = value;
            }
        }

        public System.DateTime PlatnostRestrikcieOd {
            get {
                return this.platnostRestrikcieOdField;
            }
            set {
                this.platnostRestrikcieOdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostRestrikcieOdSpecified {
            get {
                return this.platnostRestrikcieOdFieldSpecified;
            }
            set {
                this.platnostRestrikcieOdFieldSpecified = value;
            }
        }

        public System.DateTime PlatnostRestrikcieDo {
            get {
                return this.platnostRestrikcieDoField;
            }
            set {
                this.platnostRestrikcieDoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostRestrikcieDoSpecified {
            get {
                return this.platnostRestrikcieDoFieldSpecified;
            }
            set {
                this.platnostRestrikcieDoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OperacnyVykon {
        private string popisField;

        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Alergen {
        private ACV latkaField;

        private ACV liecivoField;

        public ACV Latka {
            get {
                return this.latkaField;
            }
            set {
                this.latkaField = value;
            }
        }

        public ACV Liecivo {
            get {
                return this.liecivoField;
            }
            set {
                this.liecivoField = value;
            }
        }
    }
}
