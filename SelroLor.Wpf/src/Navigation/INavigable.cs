/*
 * Page contract for navigation: it can veto leaving through CanNavigateFrom and is told when it is
 * navigated from and to.
 */
namespace SelroLor.Wpf.Navigation
{
	using System.Threading.Tasks;
	
	public interface INavigable
	{
		bool CanGoBack { get; }

		bool HasCustomNavigationUi { get; }

		INavigationService NavigationService { get; set; }

		Task<bool> CanNavigateFrom(object parameter);

		void NavigatedFrom(object parameter);

		Task NavigatedToAsync(object parameter);
	}
}
