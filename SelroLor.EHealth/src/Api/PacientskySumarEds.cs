/*
 * Abstract layer adding no members; several summary sections derive through it.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public abstract class PacientskySumarEds : PacientskySumar { }
}
