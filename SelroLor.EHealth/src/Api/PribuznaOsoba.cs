/*
 * Links a relative's IdSubjektu to an optional coded relationship type.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class PribuznaOsoba {
		[CanBeNull]
		public IdSubjektu Id { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypPribuzenstva { get; set; }
	}
}
