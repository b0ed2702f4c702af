/*
 * Describes a place by three optional coded parts; NarodenieOsoby and SmrtOsoby reuse it.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class Miesto {
		[CanBeNull]
		public JruzCodingSchemeEntry? Krajina { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Samosprava { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Kraj { get; set; }
	}
}
