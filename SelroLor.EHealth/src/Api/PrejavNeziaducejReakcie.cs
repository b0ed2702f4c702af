/*
 * Pairs an optional Diagnoza with an optional coded TypAlergie; ReakciaNaOckovanie holds one.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class PrejavNeziaducejReakcie {
		[CanBeNull]
		public Diagnoza Diagnoza { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypAlergie { get; set; }
	}
}
