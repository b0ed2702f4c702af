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
   public class PersonData {
      
      private PhysicalPerson physicalPersonField;
      private CorporateBody corporateBodyField;
      private PhysicalAddress[] physicalAddressField;
      private TelephoneAddress[] telephoneAddressField;
      private InternetAddress[] internetAddressField;
      private ID[] idField;
      private PersonName kontaktnaOsobaField;

      public PhysicalPerson PhysicalPerson {
         get {
            return this.physicalPersonField;
         }
         set {
            this.physicalPersonField = value;
         }
      }

      public CorporateBody CorporateBody {
         get {
            return this.corporateBodyField;
         }
         set {
            this.corporateBodyField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("PhysicalAddress")]
      public PhysicalAddress[] PhysicalAddress {
         get {
            return this.physicalAddressField;
         }
         set {
            this.physicalAddressField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("TelephoneAddress")]
      public TelephoneAddress[] TelephoneAddress {
         get {
            return this.telephoneAddressField;
         }
         set {
            this.telephoneAddressField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("InternetAddress")]
      public InternetAddress[] InternetAddress {
         get {
            return this.internetAddressField;
         }
         set {
            this.internetAddressField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("ID")]
      public ID[] ID {
         get {
            return this.idField;
         }
         set {
            this.idField = value;
         }
      }

      public PersonName KontaktnaOsoba {
         get {
            return this.kontaktnaOsobaField;
         }
         set {
            this.kontaktnaOsobaField = value;
         }
      }
   }
}
