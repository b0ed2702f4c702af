/*
 * Groups a natural person's identity data in one object: names, birth and death, marital status,
 * sex, nationalities, ethnicities, relatives, legal representatives and legal capacities. No
 * member is initialized, so every property, lists included, starts as null rather than empty, and
 * readers must check before enumerating.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class FyzickaOsoba {
		[CanBeNull]
		public string AlternativeName { get; set; }

		[CanBeNull]
		public string Confession { get; set; }

		[CanBeNull]
		public IList<PribuznaOsoba> PribuzneOsoby { get; set; }

		[CanBeNull]
		public SmrtOsoby SmrtOsoby { get; set; }

		[CanBeNull]
		public IList<MenoOsoby> MenoOsoby { get; set; }

		[CanBeNull]
		public NarodenieOsoby NarodenieOsoby { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? RodinnyStav { get; set; }

		[CanBeNull]
		public IList<JruzCodingSchemeEntry> Narodnosti { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Pohlavie { get; set; }

		[CanBeNull]
		public IList<JruzCodingSchemeEntry> Etnika { get; set; }

		[CanBeNull]
		public IList<ZakonnyZastupca> ZakonniZastupcovia { get; set; }

		[CanBeNull]
		public IList<PravnaSposobilostOsoby> PravneSposobilosti { get; set; }
	}
}
