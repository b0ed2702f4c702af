namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLekarskaPrepustaciaSprava))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOOdbornomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOZobrazovacomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPripomenutiePreventivnejPrehliadky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPripomenutieOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOOckovani))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornaVzorka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDReakciaNaOckovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornyVysledok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornaZiadanka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKlinickyUdaj))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDUrgentnostVysetrenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTransportnyObalLabVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobOdberuLabVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypPlatitelaLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDAnatomickeMiesto))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMernaJednotka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornaPolozka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDHlasenieONarodeni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDNarodnost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKrajina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDRodinnyStav))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDObec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOkres))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVitalita))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPohlavie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodPristupuKZdravotnejDokumentacii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOdborneZameranieOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZPrac))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPrjZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPolozkaCiselnika))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class OID {
        
        private string oidField;
        
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
}
