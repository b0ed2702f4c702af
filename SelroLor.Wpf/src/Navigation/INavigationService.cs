/*
 * Extends the MvvmLight navigation service with back and forward checks, navigation by view-model
 * object instead of page key, and async variants that complete with a result.
 */
namespace SelroLor.Wpf.Navigation
{
	using System.Threading.Tasks;
	using GalaSoft.MvvmLight.Views;
	
	public interface INavigationService : GalaSoft.MvvmLight.Views.INavigationService
	{
		bool CanGoBack { get; }

		bool CanGoForward { get; }

		new void NavigateTo(object viewModel);

		new void NavigateTo(object viewModel, object parameter);

		Task<T> NavigateToAsync<T>(string pageKey);

		Task<T> NavigateToAsync<T>(string pageKey, object parameter);

		Task<object> NavigateToAsync(IHasResult viewModel);

		Task<object> NavigateToAsync(IHasResult viewModel, object parameter);
	}
}
