/*
 * Pairs an AtributRadenia string with a TypRadenia value, both plain settable properties.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class Radenie {
		[CanBeNull]
		public string AtributRadenia { get; set; }
		[CanBeNull]
		public TypRadenia TypRadenia { get; set; }
	}
}
