namespace SelroLor.EHealth.Xsd.SocialnePoistenie {
    using SelroLor.EHealth.Xsd.Jruz;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDSposobUrceniaDatumuPorodu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDSposobUrceniaDatumuPorodu : OID {
    }
    
    /// <comment>Typ pre <strong>OIDATC</strong>. Klasifikacia lieku, viz. Anatomicko-terapeuticko-chemicka klasifikacia WHO.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDATC", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDATC : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDZakladnaJednotka", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDZakladnaJednotka : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDKonverziaJednotiek", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDKonverziaJednotiek : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDLaboratornePolozky", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDLaboratornePolozky : OID {
    }
    
    /// <comment>Typ pre <strong>OIDDruhVlastnictva</strong>. Globalny unikatny identifikator pre informacie o tom akym sposobom je zdravotnicke zariadenie vlastnene.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDDruhVlastnictva", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDDruhVlastnictva : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaInstitucionalneSubsektory</strong>. Číselníková položka Institucionálne subsektory.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaInstitucionalneSubsektory))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaInstitucionalneSubsektory", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaInstitucionalneSubsektory : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaNaceKody</strong>. Typ pre položku v číselníku NACE kódy.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaNaceKody))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaNaceKody", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaNaceKody : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDLegislativnyPredpis", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDLegislativnyPredpis : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDSpecifikaciaOdboru", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDSpecifikaciaOdboru : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaLegislativnyPredpis</strong>. Typ pre položku v číselníku legislatívny predpis.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaLegislativnyPredpis))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaLegislativnyPredpis", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaLegislativnyPredpis : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaSpecifikaciaOdboru</strong>. Typ pre položku v číselníku specifikácia odboru.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaSpecifikaciaOdboru))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaSpecifikaciaOdboru", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaSpecifikaciaOdboru : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaPoskytovanieZSvOdbore</strong>. Typ pre položku v číselníku poskytovanie ZS v odbore.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaPoskytovanieZSvOdbore))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaPoskytovanieZSvOdbore", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaPoskytovanieZSvOdbore : CV {
    }
    
    /// <comment>Typ pre <strong>OIDPoskytovanieZSvOdbore</strong>. Globalny unikatny identifikator pre typ informacie popisujuce akym sposobom su poskytovane sluzby v danom odbore.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDPoskytovanieZSvOdbore", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDPoskytovanieZSvOdbore : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaZaradenieDoEvidPoctu</strong>. Typ pre položku v číselníku Zaradenie do evidenčného počtu.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaZaradenieDoEvidPoctu))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaZaradenieDoEvidPoctu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaZaradenieDoEvidPoctu : CV {
    }
    
    /// <comment>Typ pre <strong>OIDZaradenieDoEvidPoctu</strong>. Globalny unikatny identifikator typu zaradenia pre evidencny pocet.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDZaradenieDoEvidPoctu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDZaradenieDoEvidPoctu : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaTypAdresy</strong>. Typ pre položku v číselníku typ adresy.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaTypAdresy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaTypAdresy", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaTypAdresy : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaDovodUkonPozastLicencie</strong>. Typ pre položku v číselníku dôvod ukon.pozast. licencie.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaDovodUkonPozastLicencie))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaDovodUkonPozastLicencie", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaDovodUkonPozastLicencie : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaSpecifikaciaZastupcu</strong>. Typ pre položku v číselníku specifikácia zástupcu.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaSpecifikaciaZastupcu))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaSpecifikaciaZastupcu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaSpecifikaciaZastupcu : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDSpecifikaciaZastupcu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDSpecifikaciaZastupcu : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaTypZakonnehoZastupcu</strong>. Typ pre položku v číselníku typ zákonného zástupcu.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaTypZakonnehoZastupcu))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaTypZakonnehoZastupcu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaTypZakonnehoZastupcu : CV {
    }
    
    /// <comment>Typ pre <strong>OIDTypZakonnehoZastupcu</strong>. Typ pre kod ciselnika, ktory urcuje typ zakonneho zastupcu.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDTypZakonnehoZastupcu", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDTypZakonnehoZastupcu : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaIndikacie</strong>. Typ pre položku v číselníku indikacie.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaIndikacie))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaIndikacie", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaIndikacie : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDIndikacie", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDIndikacie : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaDruhVlastnictva</strong>. Typ pre položku v číselníku druh vlastníctva.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaDruhVlastnictva))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaDruhVlastnictva", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaDruhVlastnictva : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaUstredneOrganyStatnejSpravy</strong>. Typ pre položku v číselníku Ústredné orgány štátnej správy.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaUstredneOrganyStatnejSpravy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaUstredneOrganyStatnejSpravy", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaUstredneOrganyStatnejSpravy : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDInstitucionalneSubsektory", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDInstitucionalneSubsektory : OID {
    }
    
    /// <comment>Typ pre <strong>OIDNaceKody</strong>. Globalny unikatny identifikator pre zaznam o NACE kode.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDNaceKody", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDNaceKody : OID {
    }
    
    /// <comment>Typ pre <strong>OIDUstredneOrganyStatnejSpravy</strong>. Globalny unikatny identifikator informacii o tom, ktora instutucia je ustredny organ statnej spravy.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDUstredneOrganyStatnejSpravy", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDUstredneOrganyStatnejSpravy : OID {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaMikroorganizmus))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaMikroorganizmus", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaMikroorganizmus : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDMikroorganizmus", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDMikroorganizmus : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDDovodUkonceniaAPozastavenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDDovodUkonceniaAPozastavenia : OID {
    }
    
    /// <comment>Typ pre <strong>OIDDostupnostLiekuVLekarni</strong>. Globalny unikatny identifikator o dostupnosti lieku v lekarni.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDDostupnostLiekuVLekarni", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDDostupnostLiekuVLekarni : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDSposobPlatby", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDSposobPlatby : OID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDSposobDorucenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDSposobDorucenia : OID {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaDostupnostLiekuVSR</strong>. Typ pre položku v číselníku dostupnosť lieku vo SR.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaDostupnostLiekuVSR))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaDostupnostLiekuVSR", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaDostupnostLiekuVSR : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaDostupnostLiekuVLekarni</strong>. Typ pre položku v číselníku Dostupnosť lieku v lekárni.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaDostupnostLiekuVLekarni))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaDostupnostLiekuVLekarni", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaDostupnostLiekuVLekarni : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaSposobPlatby</strong>. Typ pre položku v číselníku spôsob platby.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaSposobPlatby))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaSposobPlatby", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaSposobPlatby : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaSposobDorucenia</strong>. Typ pre položku v číselníku spôsob doručenia.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaSposobDorucenia))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaSposobDorucenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaSposobDorucenia : CV {
    }
    
    /// <comment>Typ pre <strong>CVPolozkaCiselnikaDovodUkonceniaAPozastavenia</strong>. Typ pre položku v číselníku dôvod ukončenia a pozastavenia.</comment>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaDovodUkonceniaAPozastavenia))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaDovodUkonceniaAPozastavenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaDovodUkonceniaAPozastavenia : CV {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDFunkciaZPr", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OIDFunkciaZPr : OID {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaFunkciaZPr))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CVPolozkaCiselnikaFunkciaZPr", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CVPolozkaCiselnikaFunkciaZPr : CV {
    }
    
    /// <comment>Položka pre číselníkovú hodnotu Typ zainteresovanej osoby.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPolozkaCiselnikaTypZainteresovanejOsoby", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class IdPolozkaCiselnikaTypZainteresovanejOsoby : CVPolozkaCiselnikaTypZainteresovanejOsoby {
    }
    
    /// <comment>Položka pre číselníkovú hodnotu Zdravotny vykon.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPolozkaCiselnikaZdravotnyVykon", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class IdPolozkaCiselnikaZdravotnyVykon : CVPolozkaCiselnikaZdravotnyVykon {
    }
    
    /// <comment>Položka pre číselníkovú hodnotu Diagnozy.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPolozkaCiselnikaDiagnoza", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class IdPolozkaCiselnikaDiagnoza : CVPolozkaCiselnikaDiagnoza {
    }
    
    /// <comment>Položka pre číselníkovú hodnotu Aplikacná forma DP.</comment>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPolozkaCiselnikaAplikacnaFormaDP", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class IdPolozkaCiselnikaAplikacnaFormaDP : CVPolozkaCiselnikaAplikacnaFormaDP {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPolozkaCiselnikaCountry", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class IdPolozkaCiselnikaCountry : CVPolozkaCiselnikaCountry {
    }
}
