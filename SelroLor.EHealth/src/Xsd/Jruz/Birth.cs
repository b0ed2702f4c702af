namespace SelroLor.EHealth.Xsd.Jruz {
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class Birth {
      
      private System.DateTime dateOfBirthField;
      
      private bool dateOfBirthFieldSpecified;
      
      private Miesto placeOfBirthField;

      [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
      public System.DateTime DateOfBirth {
         get {
            return this.dateOfBirthField;
         }
         set {
            this.dateOfBirthField = value;
         }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool DateOfBirthSpecified {
         get {
            return this.dateOfBirthFieldSpecified;
         }
         set {
            this.dateOfBirthFieldSpecified = value;
         }
      }

      public Miesto PlaceOfBirth {
         get {
            return this.placeOfBirthField;
         }
         set {
            this.placeOfBirthField = value;
         }
      }
   }
}
