namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class ZakonnyZastupca {
      
      private IdPolozkaCiselnikaTypZakonnehoZastupcu typZakonnehoZastupcuField;
      private ID idField;
      private Platnost platnostField;

      public IdPolozkaCiselnikaTypZakonnehoZastupcu TypZakonnehoZastupcu {
         get {
            return this.typZakonnehoZastupcuField;
         }
         set {
            this.typZakonnehoZastupcuField = value;
         }
      }

      public ID ID {
         get {
            return this.idField;
         }
         set {
            this.idField = value;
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
   }
}
