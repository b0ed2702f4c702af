/*
 * View-model contract for dialogs: load and unload hooks, a close veto through CanCloseAsync, key
 * handling, and flags for cancel, maximize and minimize.
 */
using System.Threading.Tasks;

namespace SelroLor.Wpf.Dialogs
{
	public interface IDialogViewModel : IHasViewModelId, IHasResult
	{
		object DefaultResult { get; }

		bool? DialogResult { get; set; }

		bool IsCancelUnavailable { get; }

		bool IsMaximizeUnavailable { get; }

		bool IsMinimizeUnavailable { get; }

		Task<bool> CanCloseAsync();

		Task ClosedAsync();

		bool HandleKeyChar(char keyChar);

		Task LoadedAsync(object parameter);

		Task UnloadedAsync();
	}
}
