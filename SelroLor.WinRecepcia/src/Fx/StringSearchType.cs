/*
 * How a search string matches: exact, prefix, suffix or substring.
 */
namespace SelroLor.WinRecepcia.Fx
{
	public enum StringSearchType
	{
		Equals,
		BeginsWith,
		EndsWith,
		Contains
	}
}
