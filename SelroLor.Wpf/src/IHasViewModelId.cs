/*
 * Exposes a read-only string Id for a view model.
 */
namespace SelroLor.Wpf
{
	public interface IHasViewModelId
	{
		string ViewModelId { get; }
	}
}
