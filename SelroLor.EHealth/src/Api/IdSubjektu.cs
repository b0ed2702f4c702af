/*
 * Pairs an optional identifier string with an optional coded identifier type.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class IdSubjektu {
		[CanBeNull]
		public string Id { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypId { get; set; }
	}
}
