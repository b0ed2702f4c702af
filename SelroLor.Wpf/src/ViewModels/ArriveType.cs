/*
 * How a view was reached: unknown, by navigation or by opening.
 */
namespace SelroLor.Wpf.ViewModels
{
	public enum ArriveType
	{
		Unknown,
		Navigated,
		Opened
	}
}
