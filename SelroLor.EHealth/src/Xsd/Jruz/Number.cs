namespace SelroLor.EHealth.Xsd.Jruz
{
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class Number
   {
      private string formattedNumberField;
      private string internationalCountryCodeField;
      private string nationalNumberField;
      private string areaCityCodeField;
      private string subscriberNumberField;
      private string extensionField;

      public string FormattedNumber
      {
         get {
            return this.formattedNumberField;
         }
         set {
            this.formattedNumberField = value;
         }
      }

      public string InternationalCountryCode
      {
         get {
            return this.internationalCountryCodeField;
         }
         set {
            this.internationalCountryCodeField = value;
         }
      }

      public string NationalNumber
      {
         get {
            return this.nationalNumberField;
         }
         set {
            this.nationalNumberField = value;
         }
      }

      public string AreaCityCode
      {
         get {
            return this.areaCityCodeField;
         }
         set {
            this.areaCityCodeField = value;
         }
      }

      public string SubscriberNumber
      {
         get {
            return this.subscriberNumberField;
         }
         set {
            this.subscriberNumberField = value;
         }
      }

      public string Extension
      {
         get {
            return this.extensionField;
         }
         set {
            this.extensionField = value;
         }
      }
   }
}
