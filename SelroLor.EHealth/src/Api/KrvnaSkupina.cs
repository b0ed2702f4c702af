using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Krvná skupina v rámci výsledkov vyšetrení
	/// </summary>
	public class KrvnaSkupina : PacientskySumarVysledokVysetrenia {
		/// <summary>
		/// Dátum vyšetrenia krvnej skupiny
		/// </summary>
		[NotNull]
		public DateTime DatumVysetrenia { get; set; }

		/// <summary>
		/// Názov krvnej skupiny
		/// </summary>
		[NotNull]
		public JruzCodingSchemeEntry NazovKrvnejSkupiny { get; set; }

		/// <summary>
		/// Poznámka k výsledku vyšetrenia krvnej skupiny
		/// </summary>
		[CanBeNull]
		public string Poznamka { get; set; }
	}
}
