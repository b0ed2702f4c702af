namespace SelroLor.EHealth.Xsd.Jruz
{
   using System.Xml.Serialization;

   [System.SerializableAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
   public class AddressPoint
   {
      private string addressPointIDField;
      private BLH bLHField;
      private xyh xyhField;

      public string AddressPointID
      {
         get {
            return this.addressPointIDField;
         }
         set {
            this.addressPointIDField = value;
         }
      }

      public BLH BLH {
         get {
            return this.bLHField;
         }
         set {
            this.bLHField = value;
         }
      }

      public xyh xyh {
         get {
            return this.xyhField;
         }
         set {
            this.xyhField = value;
         }
      }
   }
}
