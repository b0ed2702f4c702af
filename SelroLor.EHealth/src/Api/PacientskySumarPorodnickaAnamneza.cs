/*
 * Fixes ArchetypeName and ArchetypeId to the Porodnicke_zaznamy composition for subclasses
 * deriving via PacientskySumarEds.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public abstract class PacientskySumarPorodnickaAnamneza : PacientskySumarEds {
		internal override string ArchetypeName => "Pôrodnícka anamnéza";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Porodnicke_zaznamy.v2/at0000";
	}
}
