using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Vytvorena a naplanovana uz existujuca objednavka
	/// </summary>
	public class NaplanovanaObjednavka {
		/// <summary>
		/// Termin naplanovaneho vysetrenia
		/// </summary>
		[NotNull]
		public DateTime TerminVysetrenia { get; set; }

		/// <summary>
		/// Id objednavky prideleny  eHealth
		/// </summary>
		[NotNull]
		public int IdObjednavky { get; set; }

		/// <summary>
		/// Externe id eviduje objednavajuci ZS
		/// </summary>
		[CanBeNull]
		public string ExterneId { get; set; }

		/// <summary>
		/// Kalendar, na ktory je naplanovana tato objednavka
		/// </summary>
		[CanBeNull]
		public int? IdKalendara { get; set; }
	}
}
