/*
 * Base for non-list sections that can be either a modal dialog or a page in a navigation host; it
 * forwards dialog and navigation interface members to overridable protected ones. ArriveType is
 * set by whichever of LoadedAsync (Opened) or NavigatedToAsync (Navigated) runs first. LeaveAsync
 * uses ArriveType to either go back or set DialogResult, which is then broadcast through
 * DialogResultMessage. Unlike the list variant, closing asks no question, and loading also works
 * without a navigation service.
 */
using SelroLor.Wpf;
using SelroLor.Wpf.ViewModels;
using System;
using System.Threading.Tasks;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.EHealth.Ui.ViewModel
{
	public abstract class NavigableDialogViewModel : SectionViewModelBase, IDialogViewModel, IHasViewModelId, IHasResult, SelroLor.Wpf.Navigation.INavigable
	{
		private bool? _dialogResult;

		[Obsolete("Použiť radšej verziu z Wpf.ViewModels. Ak treba a bude sa to tak dať, založiť na Wpf.ViewModels verzii a tu pridať iba EH properties a methods.")]
		public NavigableDialogViewModel()
		{
		}

		public ArriveType ArriveType { get; set; }

		public virtual bool HasCustomNavigationUi { get; set; } = false;
		
		protected SelroLor.Wpf.Navigation.INavigationService NavigationService { get => ((SelroLor.Wpf.Navigation.INavigable)this).NavigationService; }

		protected abstract string ViewModelId { get; set; }

		protected virtual bool IsDialogCancelUnavailable { get; set; } = false;

		protected virtual bool IsDialogMaximizeUnavailable { get; set; } = false;

		protected virtual bool IsDialogMinimizeUnavailable { get; set; } = false;

		protected virtual bool ShallLeaveAfterSuccessfulSave { get; set; } = true;

		/// <summary>
		/// Public here, and also exposed through IHasResult.Result and GetResultAsync.
		/// </summary>
		public virtual object Result { get; set; }

		protected virtual bool HandleKeyChar(char keyChar)
		{
			return false;
		}

		protected virtual Task LeaveAsync(bool dialogResult)
		{
			// Navigated sections go back and drop dialogResult; the others set DialogResult, which
			// sends DialogResultMessage.
			if (ArriveType == Ui.ViewModel.ArriveType.Navigated)
			{
				NavigationService.GoBack();
			}
			else
			{
				((IDialogViewModel)this).DialogResult = dialogResult;
			}
			return Task.CompletedTask;
		}

		protected virtual Task<object> GetResultAsync()
		{
			return Task.FromResult(Result);
		}

		protected virtual async Task<bool> OnDialogCanCloseAsync()
		{
			// Closing depends only on CanCloseAsync; no save prompt is shown and no leave call is
			// made here.
			return await CanCloseAsync();
		}

		protected virtual async Task OnDialogClosedAsync()
		{
			await OnLeaveAsync();
		}

		protected virtual async Task OnDialogLoadedAsync(object parameter)
		{
			// With a navigation service, the section is handed to it. Without one, OnArriveAsync
			// runs directly with the load parameter, so the section still initializes as a plain
			// dialog.
			if (NavigationService != null)
			{
				NavigationService.NavigateTo(this, parameter);
			}
			else
			{
				await OnArriveAsync(parameter);
			}
		}

		protected virtual Task OnDialogUnloadedAsync()
		{
			return Task.CompletedTask;
		}

		protected virtual bool CanNavigateBack { get { return true; } }

		protected virtual Task<bool> CanNavigateFromAsync()
		{
			return CanCloseAsync();
		}

		protected virtual async Task OnNavigatedAsync(object parameter)
		{
			await OnArriveAsync(parameter);
		}

		protected virtual void OnNavigatedFrom()
		{
			// Not awaited, since NavigatedFrom is synchronous.
			OnLeaveAsync();
		}
		/// <summary>
		/// The default result is the current DialogResult value, boxed, and it is null until a
		/// result is set.
		/// </summary>
		object IDialogViewModel.DefaultResult => _dialogResult;
		bool? IDialogViewModel.DialogResult { get => _dialogResult; set { _dialogResult = value; DialogResultMessage.Send(this, _dialogResult); } }
		bool IDialogViewModel.IsCancelUnavailable => IsDialogCancelUnavailable;
		bool IDialogViewModel.IsMaximizeUnavailable => IsDialogMaximizeUnavailable;
		bool IDialogViewModel.IsMinimizeUnavailable => IsDialogMinimizeUnavailable;
		object IHasResult.Result { get => Result; set => Result = value; }
		string IHasViewModelId.ViewModelId => ViewModelId;
		async Task<bool> IDialogViewModel.CanCloseAsync() => await OnDialogCanCloseAsync();
		async Task IDialogViewModel.ClosedAsync() => await OnDialogClosedAsync();
		Task<object> IHasResult.GetResultAsync() => GetResultAsync();
		bool IDialogViewModel.HandleKeyChar(char keyChar) => HandleKeyChar(keyChar);
		async Task IDialogViewModel.LoadedAsync(object parameter)
		{
			// The first entry point wins: a dialog load marks the section Opened, unless
			// navigation has already marked it Navigated.
			if (ArriveType == ArriveType.Unknown) ArriveType = Ui.ViewModel.ArriveType.Opened;
			await OnDialogLoadedAsync(parameter);
		}
		async Task IDialogViewModel.UnloadedAsync() => await OnDialogUnloadedAsync();
		bool SelroLor.Wpf.Navigation.INavigable.CanGoBack => CanNavigateBack;
		bool SelroLor.Wpf.Navigation.INavigable.HasCustomNavigationUi => HasCustomNavigationUi;
		SelroLor.Wpf.Navigation.INavigationService SelroLor.Wpf.Navigation.INavigable.NavigationService { get; set; }
		Task<bool> SelroLor.Wpf.Navigation.INavigable.CanNavigateFrom(object parameter) => CanNavigateFromAsync();
		void SelroLor.Wpf.Navigation.INavigable.NavigatedFrom(object parameter) => OnNavigatedFrom();
		async Task SelroLor.Wpf.Navigation.INavigable.NavigatedToAsync(object parameter)
		{
			// Marks the section Navigated only if no dialog load has set ArriveType before.
			if (ArriveType == ArriveType.Unknown) ArriveType = ArriveType.Navigated;
			await OnNavigatedAsync(parameter);
		}
	}

}
