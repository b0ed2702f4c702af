/*
 * Base for list sections that can be shown either as a modal dialog or as a page in a navigation
 * host; it forwards the dialog and navigation interface members to overridable protected members.
 * Whichever entry point runs first fixes ArriveType: LoadedAsync sets Opened, NavigatedToAsync
 * sets Navigated, and neither overwrites a value that is already set. Every way of leaving,
 * whether by the two commands or by the close check, ends in LeaveAsync. LeaveAsync either
 * navigates back or sets DialogResult, whose setter broadcasts the result through
 * DialogResultMessage.
 */
using SelroLor.Wpf;
using SelroLor.Wpf.ViewModels;
using Microsoft.Win32;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Navigation;
using SelroLor.Wpf.Dialogs;
using GalaSoft.MvvmLight.CommandWpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
	/// <summary>
	/// The list item and detail section types both need public parameterless constructors.
	/// </summary>
	public abstract class NavigableDialogListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel> : ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel>, IDialogViewModel, IHasViewModelId, IHasResult, SelroLor.Wpf.Navigation.INavigable
		where TListItemViewModel : IListItemViewModel<TModel>, new()
		where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
	{
		private RelayCommand _affirmativeLeaveCommand;
		private RelayCommand _negativeLeaveCommand;
		private bool? _dialogResult;

		public NavigableDialogListSectionViewModel(System.Collections.Generic.IList<TModel> list) : base(list)
		{
		}

		public ArriveType ArriveType { get; set; }

		public virtual bool HasCustomNavigationUi { get { return PropertyHelper.Get(defaultValue: false); } set { PropertyHelper.Set(value); } }

		public RelayCommand AffirmativeLeaveCommand => _affirmativeLeaveCommand
			??= new RelayCommand(
				async () => await ExecuteAffirmativeLeaveCommandAsync(),
				() => CanExecuteAffirmativeLeaveCommand()
			);

		public RelayCommand NegativeLeaveCommand => _negativeLeaveCommand
			??= new RelayCommand(
				async () => await ExecuteNegativeLeaveCommand(),
				() => CanExecuteNegativeLeaveCommand()
			);

		protected virtual async Task ExecuteAffirmativeLeaveCommandAsync()
		{
			Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync BEGIN");
			try
			{
				// CanExecute is checked again here, so a busy view model does not leave; in that
				// case only the trace is written.
				if (AffirmativeLeaveCommand.CanExecute(null)) await LeaveAsync(true);
				else { Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END CanExecute = false."); return; }
			}
			catch (Exception ex)
			{
				// Failures from LeaveAsync are logged and not rethrown.
				Logger?.Error(ex, "ExecuteAffirmativeLeaveCommandAsync");
			}
			Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END");
		}

		protected virtual bool CanExecuteAffirmativeLeaveCommand() => !IsBusy;

		protected virtual async Task ExecuteNegativeLeaveCommand()
		{
			Logger?.Trace("ExecuteNegativeLeaveCommand BEGIN");
			try
			{
				// Same flow as the affirmative command, but it leaves with false.
				if (NegativeLeaveCommand.CanExecute(null)) await LeaveAsync(false);
				else { Logger?.Trace("ExecuteNegativeLeaveCommand END CanExecute = false."); return; }
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "ExecuteNegativeLeaveCommand");
			}
			Logger?.Trace("ExecuteNegativeLeaveCommand END");
		}

		protected virtual bool CanExecuteNegativeLeaveCommand() => !IsBusy;

		protected SelroLor.Wpf.Navigation.INavigationService NavigationService { get => ((SelroLor.Wpf.Navigation.INavigable)this).NavigationService; }

		protected abstract string ViewModelId { get; }

		protected virtual bool IsDialogCancelUnavailable { get { return PropertyHelper.Get(defaultValue: false); } set { PropertyHelper.Set(value); } }

		protected virtual bool IsDialogMaximizeUnavailable { get { return PropertyHelper.Get(defaultValue: false); } set { PropertyHelper.Set(value); } }

		protected virtual bool IsDialogMinimizeUnavailable { get { return PropertyHelper.Get(defaultValue: false); } set { PropertyHelper.Set(value); } }

		protected virtual object Result { get; set; }

		protected virtual bool HandleKeyChar(char keyChar)
		{
			return false;
		}

		protected virtual async Task<bool> AffirmativeLeaveAsync()
		{
			Logger?.Trace("AffirmativeLeaveAsync BEGIN");
			// Reports the outcome as a bool instead of throwing: true only when LeaveAsync
			// completes without an exception. OnDialogCanCloseAsync uses this value to decide
			// whether closing may go on.
			var result = false;
			try
			{
				await LeaveAsync(true);
				result = true;
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "AffirmativeLeaveAsync");
			}
			Logger?.Trace("AffirmativeLeaveAsync END");
			return result;
		}

		protected virtual async Task<bool> NegativeLeaveAsync()
		{
			// Mirror of AffirmativeLeaveAsync that leaves with a false result.
			Logger?.Trace("NegativeLeaveAsync BEGIN");
			var result = false;
			try
			{
				await LeaveAsync(false);
				result = true;
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "NegativeLeaveAsync");
			}
			Logger?.Trace("NegativeLeaveAsync END");
			return result;
		}

		protected virtual Task LeaveAsync(bool dialogResult)
		{
			// Navigated sections go back with GoBack and ignore dialogResult. Opened sections, and
			// those still Unknown, set DialogResult, whose setter sends DialogResultMessage.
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

		protected Task<object> GetResultAsync()
		{
			return Task.FromResult(Result);
		}

		protected virtual async Task<bool> OnDialogCanCloseAsync()
		{
			// The base CanCloseAsync can veto closing before any question is shown.
			if (!await CanCloseAsync()) return false;
			var dialogVm = (IDialogViewModel)this;
			// No is the starting value, so an unmodified list skips the question and still leaves
			// negatively. Example: IsModified false and DialogResult null lead to
			// NegativeLeaveAsync, then LeaveAsync(false).
			var leaveConfirmationResult = System.Windows.MessageBoxResult.No;
			var wasLeavingSuccessful = true;
			// Skipped while editing, or once a result exists, such as after a leave command has
			// already set DialogResult.
			if (!IsEditing && !dialogVm.DialogResult.HasValue)
			{
				if (IsModified)
				{
					// Yes leads to an affirmative leave, No to a negative one, and Cancel keeps
					// the dialog open; Yes is the default button.
					leaveConfirmationResult = DialogService.ShowQuestion("Zoznam bol zmenený, chcete uložiť zmeny?", "Uložiť zmeny?", MessageBoxButton.YesNoCancel, MessageBoxResult.Yes);
				}
				if (leaveConfirmationResult == MessageBoxResult.Yes)
				{
					wasLeavingSuccessful = (await AffirmativeLeaveAsync()) == true;
				}
				else if (leaveConfirmationResult == MessageBoxResult.No)
				{
					wasLeavingSuccessful = (await NegativeLeaveAsync()) == true;
				}
			}
			// Closing is allowed only if the user did not cancel and the chosen leave did not
			// throw.
			return leaveConfirmationResult != MessageBoxResult.Cancel && wasLeavingSuccessful;
		}

		protected virtual async Task OnDialogClosedAsync()
		{
			await OnLeaveAsync();
		}

		protected virtual async Task OnDialogLoadedAsync(object parameter)
		{
			// NavigationService must be assigned before the dialog loads, because the section
			// hands itself to it here without a null check.
			NavigationService.NavigateTo(this, parameter);
			await Task.CompletedTask;
		}

		protected virtual Task OnDialogUnloadedAsync()
		{
			return Task.CompletedTask;
		}

		protected virtual bool CanNavigateBack { get { return true; } }

		protected virtual Task<bool> CanNavigateFromAsync()
		{
			// Navigating away uses only CanCloseAsync, without the save question asked when the
			// dialog closes.
			return CanCloseAsync();
		}

		protected virtual async Task OnNavigatedAsync(object parameter)
		{
			await OnArriveAsync(parameter);
		}

		protected virtual void OnNavigatedFrom()
		{
			// The task from OnLeaveAsync is not awaited, because NavigatedFrom is synchronous.
			OnLeaveAsync();
		}
		object IDialogViewModel.DefaultResult => default(TModel);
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
			// Only the first arrival sets ArriveType, so a section opened as a dialog stays Opened
			// even if NavigatedToAsync runs afterwards.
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
			// Arrival through the navigation host marks the section Navigated, unless a dialog
			// load came first.
			if (ArriveType == ArriveType.Unknown) ArriveType = ArriveType.Navigated;
			await OnNavigatedAsync(parameter);
		}

	}

}
