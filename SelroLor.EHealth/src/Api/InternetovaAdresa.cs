/*
 * Holds an address string and optional DsigKeyInfo text, both starting null.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class InternetovaAdresa {
		[CanBeNull]
		public string Address { get; set; }

		[CanBeNull]
		public string DsigKeyInfo { get; set; }
	}
}
