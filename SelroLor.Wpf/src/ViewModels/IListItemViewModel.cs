/*
 * List item view model wrapping a TModel, with selection state.
 */
namespace SelroLor.Wpf.ViewModels
{
	public interface IListItemViewModel<TModel>
	{
		bool IsSelected { get; set; }

		TModel Model { get; }

		void SetModel(TModel model);
	}
}
