/*
 * Fixes ArchetypeName and ArchetypeId to the Socialna_anamneza_abuzy composition; Abuzus inherits
 * both values from here.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public abstract class PacientskySumarSocialnaAnamnezaAbuzy : PacientskySumar {
		internal override string ArchetypeName => "Sociálna anamnéza a abúzy";

		internal override string ArchetypeId => "CEN-EN13606-COMPOSITION.Socialna_anamneza_abuzy.v2/at0000";
	}
}
