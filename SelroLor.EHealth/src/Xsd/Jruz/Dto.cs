using System;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class LiekoveUpozornenie
    {

        private string popisField;

        private Platnost platnostField;

        private IdPolozkaCiselnikaTypLiekovehoUpozornenia typLiekovehoUpozorneniaField;

        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
            }
        }

        public Platnost Platnost
        {
            get
            {
                return this.platnostField;
            }
            set
            {
                this.platnostField = value;
            }
        }

        public IdPolozkaCiselnikaTypLiekovehoUpozornenia TypLiekovehoUpozornenia
        {
            get
            {
                return this.typLiekovehoUpozorneniaField;
            }
            set
            {
                this.typLiekovehoUpozorneniaField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Liecivo
    {

        private IdPolozkaCiselnikaATC aTCField;

        private IdPolozkaCiselnikaINN iNNField;

        private Mnozstvo mnozstvoField;

        public IdPolozkaCiselnikaATC ATC
        {
            get
            {
                return this.aTCField;
            }
            set
            {
                this.aTCField = value;
            }
        }

        public IdPolozkaCiselnikaINN INN
        {
            get
            {
                return this.iNNField;
            }
            set
            {
                this.iNNField = value;
            }
        }

        public Mnozstvo Mnozstvo
        {
            get
            {
                return this.mnozstvoField;
            }
            set
            {
                this.mnozstvoField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class ReferencnaSkupina
    {

        private string doplnokNazvuField;

        private bool generickaPreskripciaField;

        private IdReferencnaSkupina idReferencnaSkupinaField;

        private string nazovField;

        private bool omamnaLatkaField;

        private bool omamnaLatkaFieldSpecified;

        private bool psychotropnaLatkaField;

        private bool psychotropnaLatkaFieldSpecified;

        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;

        private IdLiek[] idLiekField;

        private KategorizacneUdajeReferencnejSkupiny[] kategorizacneUdajeField;

        private IdPolozkaCiselnikaATC aTCField;

        private IdPolozkaCiselnikaLiekovaForma liekovaFormaField;

        private IdPolozkaCiselnikaCestaPodania sposobPodaniaField;

        private Liecivo[] ucinnaLatkaField;

        private IndikacneObmedzeniaReferencnejSkupiny[] indikacneObmedzenieField;

        public string DoplnokNazvu
        {
            get
            {
                return this.doplnokNazvuField;
            }
            set
            {
                this.doplnokNazvuField = value;
            }
        }

        public bool GenerickaPreskripcia
        {
            get
            {
                return this.generickaPreskripciaField;
            }
            set
            {
                this.generickaPreskripciaField = value;
            }
        }

        public IdReferencnaSkupina IdReferencnaSkupina
        {
            get
            {
                return this.idReferencnaSkupinaField;
            }
            set
            {
                this.idReferencnaSkupinaField = value;
            }
        }

        public string Nazov
        {
            get
            {
                return this.nazovField;
            }
            set
            {
                this.nazovField = value;
            }
        }

        public bool OmamnaLatka
        {
            get
            {
                return this.omamnaLatkaField;
            }
            set
            {
                this.omamnaLatkaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OmamnaLatkaSpecified
        {
            get
            {
                return this.omamnaLatkaFieldSpecified;
            }
            set
            {
                this.omamnaLatkaFieldSpecified = value;
            }
        }

        public bool PsychotropnaLatka
        {
            get
            {
                return this.psychotropnaLatkaField;
            }
            set
            {
                this.psychotropnaLatkaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsychotropnaLatkaSpecified
        {
            get
            {
                return this.psychotropnaLatkaFieldSpecified;
            }
            set
            {
                this.psychotropnaLatkaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie
        {
            get
            {
                return this.preskripcneObmedzenieField;
            }
            set
            {
                this.preskripcneObmedzenieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IdLiek")]
        public IdLiek[] IdLiek
        {
            get
            {
                return this.idLiekField;
            }
            set
            {
                this.idLiekField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("KategorizacneUdaje")]
        public KategorizacneUdajeReferencnejSkupiny[] KategorizacneUdaje
        {
            get
            {
                return this.kategorizacneUdajeField;
            }
            set
            {
                this.kategorizacneUdajeField = value;
            }
        }

        public IdPolozkaCiselnikaATC ATC
        {
            get
            {
                return this.aTCField;
            }
            set
            {
                this.aTCField = value;
            }
        }

        public IdPolozkaCiselnikaLiekovaForma LiekovaForma
        {
            get
            {
                return this.liekovaFormaField;
            }
            set
            {
                this.liekovaFormaField = value;
            }
        }

        public IdPolozkaCiselnikaCestaPodania SposobPodania
        {
            get
            {
                return this.sposobPodaniaField;
            }
            set
            {
                this.sposobPodaniaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UcinnaLatka")]
        public Liecivo[] UcinnaLatka
        {
            get
            {
                return this.ucinnaLatkaField;
            }
            set
            {
                this.ucinnaLatkaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenie")]
        public IndikacneObmedzeniaReferencnejSkupiny[] IndikacneObmedzenie
        {
            get
            {
                return this.indikacneObmedzenieField;
            }
            set
            {
                this.indikacneObmedzenieField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class KategorizacneUdajeReferencnejSkupiny
    {

        private Cena uhradaZaStandardnuJednotkuField;

        private bool obmedzenieUhradyZPField;

        private Mnozstvo sDLField;

        private Mnozstvo mernaJednStandDavkyField;

        private Platnost platnostField;

        public Cena UhradaZaStandardnuJednotku
        {
            get
            {
                return this.uhradaZaStandardnuJednotkuField;
            }
            set
            {
                this.uhradaZaStandardnuJednotkuField = value;
            }
        }

        public bool ObmedzenieUhradyZP
        {
            get
            {
                return this.obmedzenieUhradyZPField;
            }
            set
            {
                this.obmedzenieUhradyZPField = value;
            }
        }

        public Mnozstvo SDL
        {
            get
            {
                return this.sDLField;
            }
            set
            {
                this.sDLField = value;
            }
        }

        public Mnozstvo MernaJednStandDavky
        {
            get
            {
                return this.mernaJednStandDavkyField;
            }
            set
            {
                this.mernaJednStandDavkyField = value;
            }
        }

        public Platnost Platnost
        {
            get
            {
                return this.platnostField;
            }
            set
            {
                this.platnostField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Kontraindikacia
    {

        private IdKontraindikacia idKontraindikaciaField;

        private string popisField;

        private string odporucanieField;

        private string zdrojField;

        private string dosledokField;

        private string poznamkyField;

        private bool dojcenieField;

        private bool dojcenieFieldSpecified;

        private IdPolozkaCiselnikaIndikacie indikaciaField;

        private IdPolozkaCiselnikaSex pohlavieField;

        private Mnozstvo hmotnostOdField;

        private Mnozstvo vekDoField;

        private IdPolozkaCiselnikaHodnotenieKontraindikacie hodnotenieField;

        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;

        private Mnozstvo vekOdField;

        private Mnozstvo graviditaDoField;

        private Mnozstvo graviditaOdField;

        private Mnozstvo hmotnostDoField;

        private IdPolozkaCiselnikaZavaznostVarovaniaKontraindikacie zavaznostField;

        private KontraindikacieDoplnujuceUdaje[] doplnujuciUdajField;

        private Komponent komponentField;

        private IdPolozkaCiselnikaDiagnoza diagnozaField;

        private string nFRIDField;

        public IdKontraindikacia IdKontraindikacia
        {
            get
            {
                return this.idKontraindikaciaField;
            }
            set
            {
                this.idKontraindikaciaField = value;
            }
        }

        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
            }
        }

        public string Odporucanie
        {
            get
            {
                return this.odporucanieField;
            }
            set
            {
                this.odporucanieField = value;
            }
        }

        public string Zdroj
        {
            get
            {
                return this.zdrojField;
            }
            set
            {
                this.zdrojField = value;
            }
        }

        public string Dosledok
        {
            get
            {
                return this.dosledokField;
            }
            set
            {
                this.dosledokField = value;
            }
        }

        public string Poznamky
        {
            get
            {
                return this.poznamkyField;
            }
            set
            {
                this.poznamkyField = value;
            }
        }

        public bool Dojcenie
        {
            get
            {
                return this.dojcenieField;
            }
            set
            {
                this.dojcenieField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DojcenieSpecified
        {
            get
            {
                return this.dojcenieFieldSpecified;
            }
            set
            {
                this.dojcenieFieldSpecified = value;
            }
        }

        public IdPolozkaCiselnikaIndikacie Indikacia
        {
            get
            {
                return this.indikaciaField;
            }
            set
            {
                this.indikaciaField = value;
            }
        }

        public IdPolozkaCiselnikaSex Pohlavie
        {
            get
            {
                return this.pohlavieField;
            }
            set
            {
                this.pohlavieField = value;
            }
        }

        public Mnozstvo HmotnostOd
        {
            get
            {
                return this.hmotnostOdField;
            }
            set
            {
                this.hmotnostOdField = value;
            }
        }

        public Mnozstvo VekDo
        {
            get
            {
                return this.vekDoField;
            }
            set
            {
                this.vekDoField = value;
            }
        }

        public IdPolozkaCiselnikaHodnotenieKontraindikacie Hodnotenie
        {
            get
            {
                return this.hodnotenieField;
            }
            set
            {
                this.hodnotenieField = value;
            }
        }

        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja
        {
            get
            {
                return this.kvalitaZdrojaField;
            }
            set
            {
                this.kvalitaZdrojaField = value;
            }
        }

        public Mnozstvo VekOd
        {
            get
            {
                return this.vekOdField;
            }
            set
            {
                this.vekOdField = value;
            }
        }

        public Mnozstvo GraviditaDo
        {
            get
            {
                return this.graviditaDoField;
            }
            set
            {
                this.graviditaDoField = value;
            }
        }

        public Mnozstvo GraviditaOd
        {
            get
            {
                return this.graviditaOdField;
            }
            set
            {
                this.graviditaOdField = value;
            }
        }

        public Mnozstvo HmotnostDo
        {
            get
            {
                return this.hmotnostDoField;
            }
            set
            {
                this.hmotnostDoField = value;
            }
        }

        public IdPolozkaCiselnikaZavaznostVarovaniaKontraindikacie Zavaznost
        {
            get
            {
                return this.zavaznostField;
            }
            set
            {
                this.zavaznostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciUdaj")]
        public KontraindikacieDoplnujuceUdaje[] DoplnujuciUdaj
        {
            get
            {
                return this.doplnujuciUdajField;
            }
            set
            {
                this.doplnujuciUdajField = value;
            }
        }

        public Komponent Komponent
        {
            get
            {
                return this.komponentField;
            }
            set
            {
                this.komponentField = value;
            }
        }

        public IdPolozkaCiselnikaDiagnoza Diagnoza
        {
            get
            {
                return this.diagnozaField;
            }
            set
            {
                this.diagnozaField = value;
            }
        }

        public string NFRID
        {
            get
            {
                return this.nFRIDField;
            }
            set
            {
                this.nFRIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Komponent
    {

        private IdPolozkaCiselnikaINN iNNField;

        private IdPolozkaCiselnikaATC aTCField;

        private IdPolozkaCiselnikaCestaPodania cestaPodaniaField;

        private IdPolozkaCiselnikaLiekovaForma liekovaFormaField;

        public IdPolozkaCiselnikaINN INN
        {
            get
            {
                return this.iNNField;
            }
            set
            {
                this.iNNField = value;
            }
        }

        public IdPolozkaCiselnikaATC ATC
        {
            get
            {
                return this.aTCField;
            }
            set
            {
                this.aTCField = value;
            }
        }

        public IdPolozkaCiselnikaCestaPodania CestaPodania
        {
            get
            {
                return this.cestaPodaniaField;
            }
            set
            {
                this.cestaPodaniaField = value;
            }
        }

        public IdPolozkaCiselnikaLiekovaForma LiekovaForma
        {
            get
            {
                return this.liekovaFormaField;
            }
            set
            {
                this.liekovaFormaField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Interakcia
    {

        private IdInterakcia idInterakciaField;

        private string odporucanieField;

        private string popisField;

        private string dosledokField;

        private string zdrojField;

        private string poznamkyField;

        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;

        private IdPolozkaCiselnikaHodnotenieInterakcie hodnotenieField;

        private Komponent[] komponentField;

        private IdPolozkaCiselnikaZavaznostVarovaniaInterakcie zavaznostField;

        private InterakcieDoplnujuceUdaje[] doplnujuciUdajField;

        private string nFRIDField;

        public IdInterakcia IdInterakcia
        {
            get
            {
                return this.idInterakciaField;
            }
            set
            {
                this.idInterakciaField = value;
            }
        }

        public string Odporucanie
        {
            get
            {
                return this.odporucanieField;
            }
            set
            {
                this.odporucanieField = value;
            }
        }

        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
            }
        }

        public string Dosledok
        {
            get
            {
                return this.dosledokField;
            }
            set
            {
                this.dosledokField = value;
            }
        }

        public string Zdroj
        {
            get
            {
                return this.zdrojField;
            }
            set
            {
                this.zdrojField = value;
            }
        }

        public string Poznamky
        {
            get
            {
                return this.poznamkyField;
            }
            set
            {
                this.poznamkyField = value;
            }
        }

        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja
        {
            get
            {
                return this.kvalitaZdrojaField;
            }
            set
            {
                this.kvalitaZdrojaField = value;
            }
        }

        public IdPolozkaCiselnikaHodnotenieInterakcie Hodnotenie
        {
            get
            {
                return this.hodnotenieField;
            }
            set
            {
                this.hodnotenieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Komponent")]
        public Komponent[] Komponent
        {
            get
            {
                return this.komponentField;
            }
            set
            {
                this.komponentField = value;
            }
        }

        public IdPolozkaCiselnikaZavaznostVarovaniaInterakcie Zavaznost
        {
            get
            {
                return this.zavaznostField;
            }
            set
            {
                this.zavaznostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciUdaj")]
        public InterakcieDoplnujuceUdaje[] DoplnujuciUdaj
        {
            get
            {
                return this.doplnujuciUdajField;
            }
            set
            {
                this.doplnujuciUdajField = value;
            }
        }

        public string NFRID
        {
            get
            {
                return this.nFRIDField;
            }
            set
            {
                this.nFRIDField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class LiekovaAlergia
    {

        private IdLiekovaAlergia idLiekovaAlergiaField;

        private string odporucanieField;

        private string popisField;

        private string dosledokField;

        private string zdrojField;

        private string poznamkyField;

        private Komponent[] latkaNaVystupeField;

        private Komponent[] latkaNaVstupeField;

        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;

        private IdPolozkaCiselnikaTypLiekovejAlergie typAlergieField;

        private string nFRIDField;

        public IdLiekovaAlergia IdLiekovaAlergia
        {
            get
            {
                return this.idLiekovaAlergiaField;
            }
            set
            {
                this.idLiekovaAlergiaField = value;
            }
        }

        public string Odporucanie
        {
            get
            {
                return this.odporucanieField;
            }
            set
            {
                this.odporucanieField = value;
            }
        }

        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
            }
        }

        public string Dosledok
        {
            get
            {
                return this.dosledokField;
            }
            set
            {
                this.dosledokField = value;
            }
        }

        public string Zdroj
        {
            get
            {
                return this.zdrojField;
            }
            set
            {
                this.zdrojField = value;
            }
        }

        public string Poznamky
        {
            get
            {
                return this.poznamkyField;
            }
            set
            {
                this.poznamkyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LatkaNaVystupe")]
        public Komponent[] LatkaNaVystupe
        {
            get
            {
                return this.latkaNaVystupeField;
            }
            set
            {
                this.latkaNaVystupeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LatkaNaVstupe")]
        public Komponent[] LatkaNaVstupe
        {
            get
            {
                return this.latkaNaVstupeField;
            }
            set
            {
                this.latkaNaVstupeField = value;
            }
        }

        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja
        {
            get
            {
                return this.kvalitaZdrojaField;
            }
            set
            {
                this.kvalitaZdrojaField = value;
            }
        }

        public IdPolozkaCiselnikaTypLiekovejAlergie TypAlergie
        {
            get
            {
                return this.typAlergieField;
            }
            set
            {
                this.typAlergieField = value;
            }
        }

        public string NFRID
        {
            get
            {
                return this.nFRIDField;
            }
            set
            {
                this.nFRIDField = value;
            }
        }
    }
}
