/*
 * Holds one competence entry: coded ZdravotnickaOdbornost, Povolanie, SpecifikaciaOdboru and
 * LegislativnyPredpis plus a Platnost range, all starting null.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZPrOdbornaSposobilost {
		[CanBeNull]
		public JruzCodingSchemeEntry? ZdravotnickaOdbornost { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Povolanie { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? SpecifikaciaOdboru { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? LegislativnyPredpis { get; set; }
	}
}
