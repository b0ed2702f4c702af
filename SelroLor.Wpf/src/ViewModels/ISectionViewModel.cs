/*
 * Section of the UI with a title and commands, hooks for loading, arriving and leaving, and a
 * close veto.
 */
namespace SelroLor.Wpf.ViewModels
{
	using System.Threading.Tasks;
	
	public interface ISectionViewModel
	{
		FastObservableCollection<CommandViewModel> Commands { get; }

		string Title { get; }

		Task LoadDataAsync(object parameter);

		Task OnArriveAsync(object parameter);

		Task<bool> CanCloseAsync();

		Task OnLeaveAsync();
	}
}
