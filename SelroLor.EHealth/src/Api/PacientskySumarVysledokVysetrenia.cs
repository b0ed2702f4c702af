/*
 * Fixes the archetype pair to the Vysledky_vysetreni composition, inherited by KrvnaSkupina and
 * KrvnyTlak.
 */
namespace SelroLor.EHealth.Api {
	public abstract class PacientskySumarVysledokVysetrenia : PacientskySumar {
		internal override string ArchetypeName => "Výsledky vyšetrení";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Vysledky_vysetreni.v2/at0000";
	}
}
