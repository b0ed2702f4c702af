/*
 * Fixes the archetype pair to the Varovania composition; NeziaducaReakcia inherits both values.
 */
namespace SelroLor.EHealth.Api {
	public abstract class PacientskySumarVarovania : PacientskySumarEds {
		internal override string ArchetypeName => "Varovania";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Varovania.v2/at0000";
	}
}
