/*
 * Pairs an Identifikator string with an optional coded TypIdentifikatora.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class ZPrMedzinarodnyIdentifikator {
		[CanBeNull]
		public string Identifikator { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypIdentifikatora { get; set; }
	}
}
