namespace SelroLor.EHealth.Xsd.CovidCertifikat {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    public enum TypCertifikatu {

        /// <remarks/>
        Ockovanie,

        /// <remarks/>
        TestCovid,

        /// <remarks/>
        PrekonaneOchorenie,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    public enum OIDPrZSOid {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.3.158.00165387.100.40.110")]
        Item131580016538710040110,
    }
}
