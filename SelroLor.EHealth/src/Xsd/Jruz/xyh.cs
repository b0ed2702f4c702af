namespace SelroLor.EHealth.Xsd.Jruz
{
   using System.Xml.Serialization;
   using System.ComponentModel;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class xyh
   {
      private decimal axisXField;
      private decimal axisYField;
      private decimal heightHField;

      public decimal AxisX
      {
         get {
            return this.axisXField;
         }
         set {
            this.axisXField = value;
         }
      }

      public decimal AxisY {
         get {
            return this.axisYField;
         }
         set {
            this.axisYField = value;
         }
      }

      public decimal HeightH {
         get {
            return this.heightHField;
         }
         set {
            this.heightHField = value;
         }
      }
   }
}
