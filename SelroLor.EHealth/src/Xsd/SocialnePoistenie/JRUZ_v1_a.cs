using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Cena : Mnozstvo
    {
        private IdPolozkaCiselnikaMena menaField;

        /// <remarks/>
        public IdPolozkaCiselnikaMena Mena
        {
            get
            {
                return this.menaField;
            }
            set
            {
                this.menaField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Cena_v2
    {
        private decimal hodnotaField;

        private IdPolozkaCiselnikaMena menaField;

        /// <remarks/>
        public decimal Hodnota
        {
            get
            {
                return this.hodnotaField;
            }
            set
            {
                this.hodnotaField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaMena Mena
        {
            get
            {
                return this.menaField;
            }
            set
            {
                this.menaField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class OptOutPrZS
    {

        private bool optOutField;

        /// <remarks/>
        public bool OptOut
        {
            get
            {
                return this.optOutField;
            }
            set
            {
                this.optOutField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class UradneUrcenaCena
    {
        private Cena uradneUrcenaCenaLiekuField;

        private Platnost platnostField;

        /// <remarks/>
        public Cena UradneUrcenaCenaLieku
        {
            get
            {
                return this.uradneUrcenaCenaLiekuField;
            }
            set
            {
                this.uradneUrcenaCenaLiekuField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Platnost
    {

        private DateTime datumOdField;

        private DateTime datumDoField;

        private bool datumDoFieldSpecified;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public DateTime DatumOd
        {
            get
            {
                return this.datumOdField;
            }
            set
            {
                this.datumOdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public DateTime DatumDo
        {
            get
            {
                return this.datumDoField;
            }
            set
            {
                this.datumDoField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DatumDoSpecified
        {
            get
            {
                return this.datumDoFieldSpecified;
            }
            set
            {
                this.datumDoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class II_Validovane
    {
        private bool evidovaneVJRUZField;

        private OptOutPrZS optOutPrZSField;

        private PlatnostUkoncena ukoncenaPlatnostField;

        private II iiField;

        /// <remarks/>
        public bool EvidovaneVJRUZ
        {
            get
            {
                return this.evidovaneVJRUZField;
            }
            set
            {
                this.evidovaneVJRUZField = value;
            }
        }

        /// <remarks/>
        public OptOutPrZS OptOutPrZS
        {
            get
            {
                return this.optOutPrZSField;
            }
            set
            {
                this.optOutPrZSField = value;
            }
        }

        /// <remarks/>
        public PlatnostUkoncena UkoncenaPlatnost
        {
            get
            {
                return this.ukoncenaPlatnostField;
            }
            set
            {
                this.ukoncenaPlatnostField = value;
            }
        }

        /// <remarks/>
        public II II
        {
            get
            {
                return this.iiField;
            }
            set
            {
                this.iiField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class PlatnostUkoncena
    {
        private bool ukoncenaPlatnostField;

        /// <remarks/>
        public bool UkoncenaPlatnost
        {
            get
            {
                return this.ukoncenaPlatnostField;
            }
            set
            {
                this.ukoncenaPlatnostField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Strankovanie_Metadata
    {

        private int velkostStrankyField;

        private int indexField;

        /// <remarks/>
        public int VelkostStranky
        {
            get
            {
                return this.velkostStrankyField;
            }
            set
            {
                this.velkostStrankyField = value;
            }
        }

        /// <remarks/>
        public int Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Aktualnost_Metadata
    {

        private DateTime datumField;

        private bool datumFieldSpecified;

        /// <remarks/>
        public DateTime Datum
        {
            get
            {
                return this.datumField;
            }
            set
            {
                this.datumField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DatumSpecified
        {
            get
            {
                return this.datumFieldSpecified;
            }
            set
            {
                this.datumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class Overenie
    {
        private bool overenie1Field;

        /// <remarks/>
        [XmlElement("Overenie")]
        public bool Overenie1
        {
            get
            {
                return this.overenie1Field;
            }
            set
            {
                this.overenie1Field = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [XmlRoot(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public partial class UradneUrcenaCena_v2
    {
        private Cena_v2 uradneUrcenaCenaLiekuField;

        private Platnost platnostField;

        /// <remarks/>
        public Cena_v2 UradneUrcenaCenaLieku
        {
            get
            {
                return this.uradneUrcenaCenaLiekuField;
            }
            set
            {
                this.uradneUrcenaCenaLiekuField = value;
            }
        }

        /// <remarks/>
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
}
