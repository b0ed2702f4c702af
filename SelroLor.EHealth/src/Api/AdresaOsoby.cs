/*
 * Holds one person's address as a plain settable object: address type, country, region, district
 * and municipality are optional coded JruzCodingSchemeEntry values, while area, street,
 * descriptive number, unit and building index are free strings, and RegistracneCisloPozemku is a
 * nullable integer.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	public class AdresaOsoby {
		[CanBeNull]
		public JruzCodingSchemeEntry? TypAdresy { get; set; }

		[CanBeNull]
		public string AddressLine { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Krajina { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Kraj { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Okres { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Obec { get; set; }

		[CanBeNull]
		public string Oblast { get; set; }

		[CanBeNull]
		public string NazovUlice { get; set; }

		[CanBeNull]
		public string PopisneCislo { get; set; }

		[CanBeNull]
		public int? RegistracneCisloPozemku { get; set; }

		[CanBeNull]
		public string Unit { get; set; }

		[CanBeNull]
		public string BuildingIndex { get; set; }
	}
}
