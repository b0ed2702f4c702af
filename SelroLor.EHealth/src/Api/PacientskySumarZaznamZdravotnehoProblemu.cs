/*
 * Fixes the archetype pair to the Zaznamy_zdravotnych_problemov composition via
 * PacientskySumarEds; PouzivanaZdravotnickaPomocka inherits both.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public abstract class PacientskySumarZaznamZdravotnehoProblemu : PacientskySumarEds {
		internal override string ArchetypeName => "Záznam zdravotného problému";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Zaznamy_zdravotnych_problemov.v2/at0000";
	}
}
