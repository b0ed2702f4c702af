namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class Recipient {
      
      private string additionalTextField;
      
      private CorporateBodyFullName corporateBodyFullNameField;
      
      private PersonName personNameField;

      public string AdditionalText {
         get {
            return this.additionalTextField;
         }
         set {
            this.additionalTextField = value;
         }
      }

      public CorporateBodyFullName CorporateBodyFullName {
         get {
            return this.corporateBodyFullNameField;
         }
         set {
            this.corporateBodyFullNameField = value;
         }
      }

      public PersonName PersonName {
         get {
            return this.personNameField;
         }
         set {
            this.personNameField = value;
         }
      }
   }
}
