using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// One state change of an order reported by eHealth; KodChyby and PopisChyby are set only when
	/// NovyStav reports an error.
	/// </summary>
	public class NovyStavObjednavky {
		/// <summary>
		/// Ak pri objednavke dant stav chyba kod chyby, inak null
		/// </summary>
		[CanBeNull]
		public string KodChyby { set; get; }

		/// <summary>
		/// Ak pri objednavke dant stav chyba popis chyby, inak null
		/// </summary>
		[CanBeNull]
		public string PopisChyby { set; get; }

		/// <summary>
		/// Novy stav objednavky, NEW,
		/// SCHEDULED, CANCELLED, FULFILLED, FAILED=chyba
		/// </summary>
		[CanBeNull]
		public StavObjednavky? NovyStav { set; get; }

		/// <summary>
		/// Id objednavky prideleny  eHealth
		/// </summary>
		[NotNull]
		public int IdObjednavky { set; get; }

		/// <summary>
		/// Novy termin vysetrenia, ak je skutocny termin odlisny od povodneho,
		/// u povodneho noveho voľneho termínu,
		/// 		v prípade inej dohody sa pouzije pole terminVysetrenia
		/// inak je null
		/// </summary>
		[CanBeNull]
		public DateTime? NovyTerminVysetrenia { set; get; }

		/// <summary>
		/// Externe id eviduje objednavajuci ZS
		/// </summary>
		[CanBeNull]
		public string ExterneId { get; set; }
	}
}
