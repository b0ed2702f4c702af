using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Chirurgický výkon v rámci osobnej anamnézy
	/// </summary>
	public class ChirurgickyVykon : PacientskySumarOsobnaAnamneza {
		/// <summary>
		/// Poznámka k chirurgickému výkonu
		/// </summary>
		public string Poznamka { get; set; }

		/// <summary>
		/// Približné datumy vykonania chirurgického výkonu
		/// </summary>
		public IList < string > PriblizneDatumyVykonu { get; set; }

		/// <summary>
		/// Typy chirurgického výkonu
		/// </summary>
		public IList < JruzCodingSchemeEntry > TypyVykonu { get; set; }
	}
}
