namespace SelroLor.EHealth.Xsd.Ockovanie
{
    using ACV = SelroLor.EHealth.Xsd.Vysetrenia.ACV;
    using Strankovanie_Metadata = SelroLor.EHealth.Xsd.Vysetrenia.Strankovanie_Metadata;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovaneOckovanieZoznam
    {

        private PlanovaneOckovanie[] ockovaniaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public PlanovaneOckovanie[] Ockovania
        {
            get
            {
                return this.ockovaniaField;
            }
            set
            {
                this.ockovaniaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovaneOckovanie
    {

        private System.DateTime terminField;

        private bool terminFieldSpecified;

        private IdPolozkaCiselnika[] druhOckovaniaField;

        private IdPolozkaCiselnika typOckovaniaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Termin
        {
            get
            {
                return this.terminField;
            }
            set
            {
                this.terminField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminSpecified
        {
            get
            {
                return this.terminFieldSpecified;
            }
            set
            {
                this.terminFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DruhOckovania")]
        public IdPolozkaCiselnika[] DruhOckovania
        {
            get
            {
                return this.druhOckovaniaField;
            }
            set
            {
                this.druhOckovaniaField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnika TypOckovania
        {
            get
            {
                return this.typOckovaniaField;
            }
            set
            {
                this.typOckovaniaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class IdentifikatorPripomienokZoznam
    {

        private IdentifikatorPripomienky[] idPripomienkyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdPripomienky")]
        public IdentifikatorPripomienky[] IdPripomienky
        {
            get
            {
                return this.idPripomienkyField;
            }
            set
            {
                this.idPripomienkyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class IdentifikatorPripomienky
    {

        private IdPripomenutieOckovania identifikatorPripomienky1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdentifikatorPripomienky")]
        public IdPripomenutieOckovania IdentifikatorPripomienky1
        {
            get
            {
                return this.identifikatorPripomienky1Field;
            }
            set
            {
                this.identifikatorPripomienky1Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class OckovanieID
    {

        private string idOckovaniaField;

        /// <remarks/>
        public string IdOckovania
        {
            get
            {
                return this.idOckovaniaField;
            }
            set
            {
                this.idOckovaniaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class ZapisReakcieNaOckovanie_Response
    {

        private string idZaznamuField;

        /// <remarks/>
        public string IdZaznamu
        {
            get
            {
                return this.idZaznamuField;
            }
            set
            {
                this.idZaznamuField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class VyhladajOckovaniaCriteria
    {

        private IdPrjZS pacientField;

        private System.DateTime datumVykonaniaOdField;

        private bool datumVykonaniaOdFieldSpecified;

        private System.DateTime datumVykonaniaDoField;

        private bool datumVykonaniaDoFieldSpecified;

        private long idZaznamuField;

        private bool idZaznamuFieldSpecified;

        private Strankovanie_Metadata strankovanie_MetadataField;

        private Triedenie_OckovaniaPacienta triedenie_MetadataField;

        /// <remarks/>
        public IdPrjZS Pacient
        {
            get
            {
                return this.pacientField;
            }
            set
            {
                this.pacientField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumVykonaniaOd
        {
            get
            {
                return this.datumVykonaniaOdField;
            }
            set
            {
                this.datumVykonaniaOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaOdSpecified
        {
            get
            {
                return this.datumVykonaniaOdFieldSpecified;
            }
            set
            {
                this.datumVykonaniaOdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumVykonaniaDo
        {
            get
            {
                return this.datumVykonaniaDoField;
            }
            set
            {
                this.datumVykonaniaDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaDoSpecified
        {
            get
            {
                return this.datumVykonaniaDoFieldSpecified;
            }
            set
            {
                this.datumVykonaniaDoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long IdZaznamu
        {
            get
            {
                return this.idZaznamuField;
            }
            set
            {
                this.idZaznamuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified
        {
            get
            {
                return this.idZaznamuFieldSpecified;
            }
            set
            {
                this.idZaznamuFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata
        {
            get
            {
                return this.strankovanie_MetadataField;
            }
            set
            {
                this.strankovanie_MetadataField = value;
            }
        }

        /// <remarks/>
        public Triedenie_OckovaniaPacienta Triedenie_Metadata
        {
            get
            {
                return this.triedenie_MetadataField;
            }
            set
            {
                this.triedenie_MetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class VyhladajOckovaniaCriteria_v2
    {

        private bool ajStornovaneZaznamyField;

        private bool ajStornovaneZaznamyFieldSpecified;

        private ACV atcSkupinaField;

        private System.DateTime datumSpozorovaniaReakcieOdField;

        private bool datumSpozorovaniaReakcieOdFieldSpecified;

        private System.DateTime datumSpozorovaniaReakcieDoField;

        private bool datumSpozorovaniaReakcieDoFieldSpecified;

        private System.DateTime datumVykonaniaOdField;

        private bool datumVykonaniaOdFieldSpecified;

        private System.DateTime datumVykonaniaDoField;

        private bool datumVykonaniaDoFieldSpecified;

        private System.DateTime datumZapisuOckovaniaOdField;

        private bool datumZapisuOckovaniaOdFieldSpecified;

        private System.DateTime datumZapisuOckovaniaDoField;

        private bool datumZapisuOckovaniaDoFieldSpecified;

        private ACV druhOckovaniaField;

        private IdPrjZS pacientField;

        private string idVakcinaField;

        private II idZaznamuField;

        private bool lenOckovanieSReakciouField;

        private bool lenOckovanieSReakciouFieldSpecified;

        private bool lenVlastneZaznamyField;

        private bool lenVlastneZaznamyFieldSpecified;

        private ACV typOckovaniaField;

        private Strankovanie_Metadata strankovanie_MetadataField;

        /// <remarks/>
        public bool AjStornovaneZaznamy
        {
            get
            {
                return this.ajStornovaneZaznamyField;
            }
            set
            {
                this.ajStornovaneZaznamyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AjStornovaneZaznamySpecified
        {
            get
            {
                return this.ajStornovaneZaznamyFieldSpecified;
            }
            set
            {
                this.ajStornovaneZaznamyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ACV AtcSkupina
        {
            get
            {
                return this.atcSkupinaField;
            }
            set
            {
                this.atcSkupinaField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumSpozorovaniaReakcieOd
        {
            get
            {
                return this.datumSpozorovaniaReakcieOdField;
            }
            set
            {
                this.datumSpozorovaniaReakcieOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSpozorovaniaReakcieOdSpecified
        {
            get
            {
                return this.datumSpozorovaniaReakcieOdFieldSpecified;
            }
            set
            {
                this.datumSpozorovaniaReakcieOdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumSpozorovaniaReakcieDo
        {
            get
            {
                return this.datumSpozorovaniaReakcieDoField;
            }
            set
            {
                this.datumSpozorovaniaReakcieDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSpozorovaniaReakcieDoSpecified
        {
            get
            {
                return this.datumSpozorovaniaReakcieDoFieldSpecified;
            }
            set
            {
                this.datumSpozorovaniaReakcieDoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumVykonaniaOd
        {
            get
            {
                return this.datumVykonaniaOdField;
            }
            set
            {
                this.datumVykonaniaOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaOdSpecified
        {
            get
            {
                return this.datumVykonaniaOdFieldSpecified;
            }
            set
            {
                this.datumVykonaniaOdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumVykonaniaDo
        {
            get
            {
                return this.datumVykonaniaDoField;
            }
            set
            {
                this.datumVykonaniaDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaDoSpecified
        {
            get
            {
                return this.datumVykonaniaDoFieldSpecified;
            }
            set
            {
                this.datumVykonaniaDoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumZapisuOckovaniaOd
        {
            get
            {
                return this.datumZapisuOckovaniaOdField;
            }
            set
            {
                this.datumZapisuOckovaniaOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZapisuOckovaniaOdSpecified
        {
            get
            {
                return this.datumZapisuOckovaniaOdFieldSpecified;
            }
            set
            {
                this.datumZapisuOckovaniaOdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumZapisuOckovaniaDo
        {
            get
            {
                return this.datumZapisuOckovaniaDoField;
            }
            set
            {
                this.datumZapisuOckovaniaDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZapisuOckovaniaDoSpecified
        {
            get
            {
                return this.datumZapisuOckovaniaDoFieldSpecified;
            }
            set
            {
                this.datumZapisuOckovaniaDoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ACV DruhOckovania
        {
            get
            {
                return this.druhOckovaniaField;
            }
            set
            {
                this.druhOckovaniaField = value;
            }
        }

        /// <remarks/>
        public IdPrjZS Pacient
        {
            get
            {
                return this.pacientField;
            }
            set
            {
                this.pacientField = value;
            }
        }

        /// <remarks/>
        public string IdVakcina
        {
            get
            {
                return this.idVakcinaField;
            }
            set
            {
                this.idVakcinaField = value;
            }
        }

        /// <remarks/>
        public II IdZaznamu
        {
            get
            {
                return this.idZaznamuField;
            }
            set
            {
                this.idZaznamuField = value;
            }
        }

        /// <remarks/>
        public bool LenOckovanieSReakciou
        {
            get
            {
                return this.lenOckovanieSReakciouField;
            }
            set
            {
                this.lenOckovanieSReakciouField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenOckovanieSReakciouSpecified
        {
            get
            {
                return this.lenOckovanieSReakciouFieldSpecified;
            }
            set
            {
                this.lenOckovanieSReakciouFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool LenVlastneZaznamy
        {
            get
            {
                return this.lenVlastneZaznamyField;
            }
            set
            {
                this.lenVlastneZaznamyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenVlastneZaznamySpecified
        {
            get
            {
                return this.lenVlastneZaznamyFieldSpecified;
            }
            set
            {
                this.lenVlastneZaznamyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ACV TypOckovania
        {
            get
            {
                return this.typOckovaniaField;
            }
            set
            {
                this.typOckovaniaField = value;
            }
        }

        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata
        {
            get
            {
                return this.strankovanie_MetadataField;
            }
            set
            {
                this.strankovanie_MetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class DajOckovaniePreCert_Request
    {

        private ACV[] druhOckovaniaField;

        private string rcIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DruhOckovania")]
        public ACV[] DruhOckovania
        {
            get
            {
                return this.druhOckovaniaField;
            }
            set
            {
                this.druhOckovaniaField = value;
            }
        }

        /// <remarks/>
        public string RcID
        {
            get
            {
                return this.rcIDField;
            }
            set
            {
                this.rcIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class DajOckovaniePreCert_Response
    {
        private string esidField;

        private ZoznamOckovacieZaznamy zoznamOckovacieZaznamyField;

        /// <remarks/>
        public string Esid
        {
            get
            {
                return this.esidField;
            }
            set
            {
                this.esidField = value;
            }
        }

        /// <remarks/>
        public ZoznamOckovacieZaznamy ZoznamOckovacieZaznamy
        {
            get
            {
                return this.zoznamOckovacieZaznamyField;
            }
            set
            {
                this.zoznamOckovacieZaznamyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class GenerujUdalostiOckovania_Request
    {
        private ACV[] druhOckovaniaField;

        private int pocetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DruhOckovania")]
        public ACV[] DruhOckovania
        {
            get
            {
                return this.druhOckovaniaField;
            }
            set
            {
                this.druhOckovaniaField = value;
            }
        }

        /// <remarks/>
        public int Pocet
        {
            get
            {
                return this.pocetField;
            }
            set
            {
                this.pocetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class GenerujUdalostiOckovania_Response
    {
        private int pocetField;

        /// <remarks/>
        public int Pocet
        {
            get
            {
                return this.pocetField;
            }
            set
            {
                this.pocetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovaneOckovanieZoznamEZK
    {

        private PlanovaneOckovanieEZK[] planovaneOckovanieField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PlanovaneOckovanie")]
        public PlanovaneOckovanieEZK[] PlanovaneOckovanie
        {
            get
            {
                return this.planovaneOckovanieField;
            }
            set
            {
                this.planovaneOckovanieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovaneOckovanieEZK
    {

        private System.DateTime terminField;

        private bool terminFieldSpecified;

        private System.DateTime datumVykonaniaZruseniaOckovaniaField;

        private bool datumVykonaniaZruseniaOckovaniaFieldSpecified;

        private bool skutocnePlanovaneOckovanieField;

        private System.DateTime datumOckovaniaOdField;

        private System.DateTime datumOckovaniaDoField;

        private string vekField;

        private string idOckovaciehoZaznamuField;

        private string stavVykonaniaOckovaniaField;

        private IdPolozkaCiselnika[] druhOckovaniaField;

        private IdPolozkaCiselnika typOckovaniaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Termin
        {
            get
            {
                return this.terminField;
            }
            set
            {
                this.terminField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminSpecified
        {
            get
            {
                return this.terminFieldSpecified;
            }
            set
            {
                this.terminFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatumVykonania-ZruseniaOckovania", DataType = "date")]
        public System.DateTime DatumVykonaniaZruseniaOckovania
        {
            get
            {
                return this.datumVykonaniaZruseniaOckovaniaField;
            }
            set
            {
                this.datumVykonaniaZruseniaOckovaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaZruseniaOckovaniaSpecified
        {
            get
            {
                return this.datumVykonaniaZruseniaOckovaniaFieldSpecified;
            }
            set
            {
                this.datumVykonaniaZruseniaOckovaniaFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool SkutocnePlanovaneOckovanie
        {
            get
            {
                return this.skutocnePlanovaneOckovanieField;
            }
            set
            {
                this.skutocnePlanovaneOckovanieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumOckovaniaOd
        {
            get
            {
                return this.datumOckovaniaOdField;
            }
            set
            {
                this.datumOckovaniaOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumOckovaniaDo
        {
            get
            {
                return this.datumOckovaniaDoField;
            }
            set
            {
                this.datumOckovaniaDoField = value;
            }
        }

        /// <remarks/>
        public string Vek
        {
            get
            {
                return this.vekField;
            }
            set
            {
                this.vekField = value;
            }
        }

        /// <remarks/>
        public string IdOckovaciehoZaznamu
        {
            get
            {
                return this.idOckovaciehoZaznamuField;
            }
            set
            {
                this.idOckovaciehoZaznamuField = value;
            }
        }

        /// <remarks/>
        public string StavVykonaniaOckovania
        {
            get
            {
                return this.stavVykonaniaOckovaniaField;
            }
            set
            {
                this.stavVykonaniaOckovaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DruhOckovania")]
        public IdPolozkaCiselnika[] DruhOckovania
        {
            get
            {
                return this.druhOckovaniaField;
            }
            set
            {
                this.druhOckovaniaField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnika TypOckovania
        {
            get
            {
                return this.typOckovaniaField;
            }
            set
            {
                this.typOckovaniaField = value;
            }
        }
    }
}
