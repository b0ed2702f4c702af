using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.CovidCertifikat
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/CovidCertifikat/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable = true)]
    public class VyhladajCovidCertifikatyRequest
    {
        private IdPrZS idPacientaField;

        private TypCertifikatu? typCertifikatuField;

        private bool typCertifikatuFieldSpecified;

        public IdPrZS IdPacienta
        {
            get => this.idPacientaField;
            set => this.idPacientaField = value;
        }

        [XmlElement(IsNullable = true)]
        public TypCertifikatu? TypCertifikatu
        {
            get => this.typCertifikatuField;
            set => this.typCertifikatuField = value;
        }

        [XmlIgnore]
        public bool TypCertifikatuSpecified
        {
            get => this.typCertifikatuFieldSpecified;
            set => this.typCertifikatuFieldSpecified = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/CovidCertifikat/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable = true)]
    public class VyhladajCovidCertifikatyResponse
    {
        private IdPrZS idPacientaField;

        private CovidCertifikatMetadata[] metadataField;

        public IdPrZS IdPacienta
        {
            get => this.idPacientaField;
            set => this.idPacientaField = value;
        }

        public CovidCertifikatMetadata[] Metadata
        {
            get => this.metadataField;
            set => this.metadataField = value;
        }
    }
}
