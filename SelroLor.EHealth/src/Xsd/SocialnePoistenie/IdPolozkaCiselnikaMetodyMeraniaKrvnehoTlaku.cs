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
    public partial class IdPolozkaCiselnikaMetodyMeraniaKrvnehoTlaku : CVPolozkaCiselnikaMetodyMeraniaKrvnehoTlaku
    {
    }
}
