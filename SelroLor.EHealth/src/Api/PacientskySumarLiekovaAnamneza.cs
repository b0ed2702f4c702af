/*
 * Fixes the archetype name and id for medication history records; subclasses inherit both without
 * overriding them.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Lieková anamnéza
	/// </summary>
	[PublicAPI]
	public abstract class PacientskySumarLiekovaAnamneza : PacientskySumarEds {
		internal override string ArchetypeName => "Lieková anamnéza";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Liekova_anamneza.v1/at0000";
	}
}
