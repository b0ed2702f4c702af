namespace SelroLor.EHealth.Xsd.Jruz {
   using System.Xml.Serialization;
   using System.ComponentModel;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class BLH {
      
      private decimal axisBField;
      
      private decimal axisLField;
      
      private decimal axisHField;

      public decimal AxisB {
         get {
            return this.axisBField;
         }
         set {
            this.axisBField = value;
         }
      }
      
      public decimal AxisL {
         get {
            return this.axisLField;
         }
         set {
            this.axisLField = value;
         }
      }
      
      public decimal AxisH {
         get {
            return this.axisHField;
         }
         set {
            this.axisHField = value;
         }
      }
   }
}
