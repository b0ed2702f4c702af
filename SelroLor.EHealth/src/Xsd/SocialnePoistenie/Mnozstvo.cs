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
    [XmlInclude(typeof(Cena))]
    public partial class Mnozstvo
    {

        private decimal hodnotaField;

        private IdPolozkaCiselnikaMerneJednotky mernaJednotkaField;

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
        public IdPolozkaCiselnikaMerneJednotky MernaJednotka
        {
            get
            {
                return this.mernaJednotkaField;
            }
            set
            {
                this.mernaJednotkaField = value;
            }
        }
    }
}
