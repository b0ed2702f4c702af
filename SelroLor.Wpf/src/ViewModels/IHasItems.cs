/*
 * Exposes an item count and whether any items exist.
 */
namespace SelroLor.Wpf.ViewModels
{
	public interface IHasItems
	{
		int Count { get; }

		bool HasItems { get; }
	}
}
