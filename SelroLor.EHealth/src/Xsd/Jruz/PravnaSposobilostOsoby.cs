namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
   using System.Xml.Serialization;
   using System.ComponentModel;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class PravnaSposobilostOsoby {
      
      private string rozsahObmedzeniaField;
      private Platnost platnostField;
      private IdPolozkaCiselnikaPravnaSposobilost typPravnejSposobilostiField;

      public string RozsahObmedzenia {
         get {
            return this.rozsahObmedzeniaField;
         }
         set {
            this.rozsahObmedzeniaField = value;
         }
      }

      public Platnost Platnost {
         get {
            return this.platnostField;
         }
         set {
            this.platnostField = value;
         }
      }

      public IdPolozkaCiselnikaPravnaSposobilost TypPravnejSposobilosti {
         get {
            return this.typPravnejSposobilostiField;
         }
         set {
            this.typPravnejSposobilostiField = value;
         }
      }
   }
}
