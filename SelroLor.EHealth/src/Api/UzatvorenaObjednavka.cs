using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Uzatvorena objednavka
	/// </summary>
	public class UzatvorenaObjednavka {
		/// <summary>
		/// Dovod uzatvorenia objednavky
		/// </summary>
		[NotNull]
		public JruzCodingSchemeEntry DovodUzavretia { get; set; }

		/// <summary>
		/// Novy stav objednavky je CANCELLED, FULFILLED
		/// </summary>
		[NotNull]
		public StavObjednavky NovyStav { get; set; }

		/// <summary>
		/// Id objednavky prideleny eHealth
		/// </summary>
		[NotNull]
		public int IdObjednavky { get; set; }

		/// <summary>
		/// Externe id eviduje objednavajuci ZS
		/// </summary>
		[CanBeNull]
		public string ExterneId { get; set; }
	}
}
