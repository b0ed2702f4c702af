/*
 * Names a legal representative by IdSubjektu with a coded type and a Platnost validity range.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class ZakonnyZastupca {
		[CanBeNull]
		public IdSubjektu Zastupca { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypZastupcu { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }
	}
}
