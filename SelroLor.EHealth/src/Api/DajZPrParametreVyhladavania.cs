using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Parametre pre vyhľadanie.
	/// c.2) Vyhľadanie záznamov na základe identifikátora zdravotníckeho pracovníka
	/// </summary>
	public class DajZPrParametreVyhladavania {
		/// <summary>
		/// Identifikátor zdravotníckeho pracovníka, ktorý slúži na vyhľadanie
		/// záznamov
		/// </summary>
		[NotNull]
		public JruzEntity IdZPr { get; set; }

		/// <summary>
		/// Datum aktuálnosti, ak je null najaktuálnejší záznam
		/// </summary>
		[CanBeNull]
		public DateTime? Aktualnost { get; set; }
	}
}
