/*
 * Defines string keys, prefixed with the assembly namespace, for application settings entries.
 */
namespace SelroLor.Wpf
{
	internal class AppSettingsKeyConstants
	{
		internal const string ForcedIconsOs = "SelroLor.Wpf.ForcedIconsOs";
		internal const string ShallShowIconsIfNotWin10 = "SelroLor.Wpf.ShallShowIconsIfNotWin10";
	}
}
