namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class DeliveryAddress
   {
      
      private IdPolozkaCiselnikaPSC postalCodeField;
      private string postOfficeBoxField;
      private Recipient recipientField;

      public IdPolozkaCiselnikaPSC PostalCode
      {
         get {
            return this.postalCodeField;
         }
         set {
            this.postalCodeField = value;
         }
      }

      public string PostOfficeBox
      {
         get {
            return this.postOfficeBoxField;
         }
         set {
            this.postOfficeBoxField = value;
         }
      }

      public Recipient Recipient {
         get {
            return this.recipientField;
         }
         set {
            this.recipientField = value;
         }
      }
   }
}
