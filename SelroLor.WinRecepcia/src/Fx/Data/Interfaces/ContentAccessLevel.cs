/*
 * Access levels for content: none, read-only or full.
 */
namespace SelroLor.WinRecepcia.Fx.Data.Interfaces
{
	public enum ContentAccessLevel
	{
		None,
		ReadOnly,
		FullAccess
	}
}
