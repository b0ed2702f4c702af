using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Krvný tlak v rámci výsledkov vyšetrení
	/// </summary>
	public class KrvnyTlak : PacientskySumarVysledokVysetrenia {
		/// <summary>
		/// Dátum vyšetrenia krvného tlaku
		/// </summary>
		[NotNull]
		public DateTime DatumMerania { get; set; }

		/// <summary>
		/// Systolický tlak
		/// </summary>
		[NotNull]
		public Mnozstvo SystolickyTlak { get; set; }

		/// <summary>
		/// Diastolický tlak
		/// </summary>
		[NotNull]
		public Mnozstvo DiastolickyTlak { get; set; }

		/// <summary>
		/// Stredný arteriálny tlak
		/// </summary>
		[CanBeNull]
		public Mnozstvo StrednyArterialnyTlak { get; set; }

		/// <summary>
		/// Pulz
		/// </summary>
		[CanBeNull]
		public Mnozstvo Pulz { get; set; }

		/// <summary>
		/// Poznámka k výsledku vyšetrenia krvného tlaku
		/// </summary>
		[CanBeNull]
		public string Poznamka { get; set; }

		/// <summary>
		/// Okolnosti merania krvenéhu tlaku
		/// </summary>
		[CanBeNull]
		public JruzCodingSchemeEntry? OkolnostiMerania { get; set; }

		/// <summary>
		/// Metóda merania krvného tlaku
		/// </summary>
		[CanBeNull]
		public JruzCodingSchemeEntry? MetodaMerania { get; set; }

		/// <summary>
		/// Miesto merania krvného tlaku
		/// </summary>
		[CanBeNull]
		public JruzCodingSchemeEntry? MiestoMerania { get; set; }
	}
}
