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
   public class PhysicalAddress
   {
      private IdPolozkaCiselnikaTypAdresy typAdresyField;
      private string addressLineField;
      private IdPolozkaCiselnikaCountry countryField;
      private IdPolozkaCiselnikaRegion regionField;
      private IdPolozkaCiselnikaCounty countyField;
      private IdPolozkaCiselnikaMunicipality municipalityField;
      private string districtField;
      private string streetNameField;
      private string buildingNumberField;
      private int propertyRegistrationNumberField;
      private bool propertyRegistrationNumberFieldSpecified;
      private string unitField;
      private string buildingIndexField;
      private AddressPoint addressPointField;
      private DeliveryAddress deliveryAddressField;
      private string typeField;
      private bool typeFieldSpecified;

      public IdPolozkaCiselnikaTypAdresy TypAdresy
      {
         get {
            return this.typAdresyField;
         }
         set {
            this.typAdresyField = value;
         }
      }

      public string AddressLine
      {
         get {
            return this.addressLineField;
         }
         set {
            this.addressLineField = value;
         }
      }

      public IdPolozkaCiselnikaCountry Country
      {
         get {
            return this.countryField;
         }
         set {
            this.countryField = value;
         }
      }

      public IdPolozkaCiselnikaRegion Region
      {
         get {
            return this.regionField;
         }
         set {
            this.regionField = value;
         }
      }

      public IdPolozkaCiselnikaCounty County
      {
         get {
            return this.countyField;
         }
         set {
            this.countyField = value;
         }
      }

      public IdPolozkaCiselnikaMunicipality Municipality
      {
         get {
            return this.municipalityField;
         }
         set {
            this.municipalityField = value;
         }
      }

      public string District
      {
         get {
            return this.districtField;
         }
         set {
            this.districtField = value;
         }
      }

      public string StreetName
      {
         get {
            return this.streetNameField;
         }
         set {
            this.streetNameField = value;
         }
      }

      public string BuildingNumber
      {
         get {
            return this.buildingNumberField;
         }
         set {
            this.buildingNumberField = value;
         }
      }

      public int PropertyRegistrationNumber
      {
         get {
            return this.propertyRegistrationNumberField;
         }
         set {
            this.propertyRegistrationNumberField = value;
         }
      }

      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool PropertyRegistrationNumberSpecified
      {
         get {
            return this.propertyRegistrationNumberFieldSpecified;
         }
         set {
            this.propertyRegistrationNumberFieldSpecified = value;
         }
      }

      public string Unit
      {
         get {
            return this.unitField;
         }
         set {
            this.unitField = value;
         }
      }

      public string BuildingIndex
      {
         get {
            return this.buildingIndexField;
         }
         set {
            this.buildingIndexField = value;
         }
      }

      public AddressPoint AddressPoint
      {
         get {
            return this.addressPointField;
         }
         set {
            this.addressPointField = value;
         }
      }

      public DeliveryAddress DeliveryAddress
      {
         get {
            return this.deliveryAddressField;
         }
         set {
            this.deliveryAddressField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string type
      {
         get {
            return this.typeField;
         }
         set {
            this.typeField = value;
         }
      }

      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool typeSpecified
      {
         get {
            return this.typeFieldSpecified;
         }
         set {
            this.typeFieldSpecified = value;
         }
      }
   }
}
