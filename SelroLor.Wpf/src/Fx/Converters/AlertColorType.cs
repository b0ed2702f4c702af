/*
 * Color style for alerts: colorless, pastel or vibrant.
 */
namespace SelroLor.Wpf.Fx.Converters
{
	public enum AlertColorType
	{
		Colorless,
		Pastel,
		Vibrant
	}
}
