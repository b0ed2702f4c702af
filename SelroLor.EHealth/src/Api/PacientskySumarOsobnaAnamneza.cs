/*
 * Supplies the archetype name and id for personal history records such as ChirurgickyVykon.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public abstract class PacientskySumarOsobnaAnamneza : PacientskySumar {
		internal override string ArchetypeName => "Osobná anamnéza";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Osobna_anamneza.v2/at0000";
	}
}
