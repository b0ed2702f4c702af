/*
 * Holds one legal capacity entry: free-text RozsahObmedzenia, a coded type and a Platnost range.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class PravnaSposobilostOsoby {
		[CanBeNull]
		public string RozsahObmedzenia { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypPravnejSposobiosti { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }
	}
}
