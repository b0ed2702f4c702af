/*
 * A list section view model that can run either as a modal dialog or as a screen in a navigation
 * stack, and leaves in the way that fits how it arrived. Whichever of dialog loading or navigation
 * arrival happens first fixes ArriveType as Opened or Navigated. Yes/no leaving goes through
 * LeaveAsync, which either goes back through the navigation service or sets the dialog result.
 * Closing with the window X or navigating away runs CanCloseAsync, which may ask whether to save
 * list changes and turns the answer into an affirmative or negative leave. The _isNavigatingFrom
 * flag is shared between the navigation-away check and LeaveAsync.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace SelroLor.EHealth.Ui.ViewModel
{
    //*****************************************************************
    public abstract class NavigableDialogListSectionViewModel<TModel, TDetailSectionViewModel> : 
        ListSectionViewModel<TModel, TDetailSectionViewModel>, IDialogViewModel, INavigable
        where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
    {
        /// <summary>
        /// True only while CanNavigateFromAsync runs the close check, so that LeaveAsync can skip
        /// GoBack when it is reached from inside that check.
        /// </summary>
        private bool _isNavigatingFrom;

        //************************************************************************
        public ArriveType ArriveType
        {
            // Starts as Unknown; LoadedAsync and NavigatedToAsync each set it only while it is
            // still Unknown, so the first entry point decides it for the instance's lifetime.
            get;
            set;
        }
        //************************************************************************
        public virtual bool HasCustomNavigationUi
        {
            // Stored through PropertyHelper with a default of false, and exposed to the navigation
            // service via INavigable.HasCustomNavigationUi.
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        //*********************************************************
        public NavigableDialogListSectionViewModel(IList<TModel> list)
           :base(list)
        {
        }

        #region AffirmativeLeaveCommand
        //************************************************************************
        private RelayCommand _affirmativeLeaveCommand;
        public RelayCommand AffirmativeLeaveCommand
        {
            get
            {
                // Created on first access and cached, so bindings always see the same instance;
                // CanExecute goes through the overridable CanExecuteAffirmativeLeaveCommand.
                return _affirmativeLeaveCommand
                    ?? (_affirmativeLeaveCommand = new RelayCommand(
                        async () => await ExecuteAffirmativeLeaveCommandAsync(),
                        () => CanExecuteAffirmativeLeaveCommand()));
            }
        }
        //************************************************************************
        protected virtual async Task ExecuteAffirmativeLeaveCommandAsync()
        {
            Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync BEGIN");
            try
            {
                // Checked again at execution time, so a call made while IsBusy is true returns
                // without leaving.
                if (!AffirmativeLeaveCommand.CanExecute(null))
                {
                    Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END CanExecute = false.");
                    return;
                }
                await LeaveAsync(true);
            }
            catch (Exception ex)
            {
                // Exceptions from LeaveAsync are logged and swallowed; the command gives no result
                // to its invoker.
                Logger?.Error(ex, "ExecuteAffirmativeLeaveCommandAsync");
            }
            Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END");
        }

        //************************************************************************
        protected virtual bool CanExecuteAffirmativeLeaveCommand()
        {
            // Both leave commands are disabled while the section reports IsBusy.
            return !IsBusy;
        }
        #endregion AffirmativeLeaveCommand
        #region NegativeLeaveCommand
        //************************************************************************
        private RelayCommand _negativeLeaveCommand;
        public RelayCommand NegativeLeaveCommand
        {
            get
            {
                // Same lazy, cached pattern as AffirmativeLeaveCommand, but execution passes false
                // to LeaveAsync.
                return _negativeLeaveCommand
                    ?? (_negativeLeaveCommand = new RelayCommand(
                        async () => await ExecuteNegativeLeaveCommand(),
                        () => CanExecuteNegativeLeaveCommand()));
            }
        }

        //************************************************************************
        protected virtual async Task ExecuteNegativeLeaveCommand()
        {
            Logger?.Trace("ExecuteNegativeLeaveCommand BEGIN");
            try
            {
                // Like the affirmative path, this bails out when the command cannot currently
                // execute.
                if (!NegativeLeaveCommand.CanExecute(null))
                {
                    Logger?.Trace("ExecuteNegativeLeaveCommand END CanExecute = false.");
                    return;
                }
                await LeaveAsync(false);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ExecuteNegativeLeaveCommand");
            }
            Logger?.Trace("ExecuteNegativeLeaveCommand END");
        }

        //************************************************************************
        protected virtual bool CanExecuteNegativeLeaveCommand()
        {
            return !IsBusy;
        }
        #endregion NegativeLeaveCommand

        //************************************************************************
        protected INavigationService NavigationService => ((INavigable)this).NavigationService;
        //************************************************************************
        protected virtual bool IsDialogCancelUnavailable
        {
            // The three dialog chrome flags default to false, meaning cancel, maximize and
            // minimize stay available unless a subclass sets them; the host reads them only
            // through the explicit IDialogViewModel members.
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        //************************************************************************
        protected virtual bool IsDialogMaximizeUnavailable
        {
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        //************************************************************************
        protected virtual bool IsDialogMinimizeUnavailable
        {
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        //************************************************************************
        protected virtual object Result { get; set; }

        //************************************************************************
        protected virtual bool HandleKeyChar(char keyChar)
        {
            // By default no key is handled; overrides return true for keys they consume.
            return false;
        }
        
        //************************************************************************
        protected virtual async Task<bool> AffirmativeLeaveAsync()
        {
            Logger?.Trace("AffirmativeLeaveAsync BEGIN");
            // Unlike the command path, this does not check CanExecute, so it leaves even while
            // busy; it returns true only when LeaveAsync finishes without throwing, and
            // CanCloseAsync uses that to allow or block closing.
            var result = false;
            try
            {
                await LeaveAsync(true);
                result = true;
            }
            catch(Exception ex)
            {
                Logger?.Error(ex, "AffirmativeLeaveAsync");
            }
            Logger?.Trace("AffirmativeLeaveAsync END");
            return result;
        }

        //************************************************************************
        protected virtual async Task<bool> NegativeLeaveAsync()
        {
            Logger?.Trace("NegativeLeaveAsync BEGIN");
            // Mirror of AffirmativeLeaveAsync with a false dialog result; a throw yields false,
            // which makes CanCloseAsync return false.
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

        //*********************************************************
        protected virtual Task LeaveAsync(bool dialogResult)
        {
            // Navigated screens go back in the navigation stack, unless a navigation is already
            // under way, and never set DialogResult; opened dialogs close by setting DialogResult,
            // which also sends DialogResultMessage.
            if (ArriveType == ArriveType.Navigated)
            {
                // For example, CanNavigateFromAsync → CanCloseAsync → AffirmativeLeaveAsync
                // reaches here with the flag set, so GoBack is not called and the navigation that
                // asked the question carries on.
                if (!_isNavigatingFrom)
                {
                    NavigationService.GoBack();
                }
            }
            else
            {
                ((IDialogViewModel)this).DialogResult = dialogResult;
            }
            // Completes synchronously; the Task return type leaves room for overrides that do
            // asynchronous work.
            return Task.CompletedTask;
        }

        //*************************************************************
        //Indicates whether this viewmodel can be closed successfully
        public override async Task<bool> CanCloseAsync()
        {
            var dialogVm = (IDialogViewModel)this;
            // Starts as No, so an unmodified list leaves through NegativeLeaveAsync without any
            // prompt.
            var leaveConfirmationResult = MessageBoxResult.No;
            var wasLeavingSuccessful = true;
            // When a dialog result is already set, for example by a Yes/No button having gone
            // through LeaveAsync, no prompt and no second leave happen.
            if (!IsEditing && !dialogVm.DialogResult.HasValue) //Close with X if not editing and if dialogResult isn't already set
            {
                if (IsModified)
                {
                    // Yes is the default button; the answer picks the leave path below, and Cancel
                    // picks none.
                    leaveConfirmationResult = DialogService.ShowQuestion("Zoznam bol zmenený, chcete uložiť zmeny?", "Uložiť zmeny?", MessageBoxButton.YesNoCancel, MessageBoxResult.Yes);
                }
                if (leaveConfirmationResult == MessageBoxResult.Yes)
                {
                    wasLeavingSuccessful = await AffirmativeLeaveAsync();
                }
                else if (leaveConfirmationResult == MessageBoxResult.No)
                {
                    wasLeavingSuccessful = await NegativeLeaveAsync();
                }
            }
            // Worked cases: answer Cancel gives false and the section stays open; answer Yes with
            // AffirmativeLeaveAsync returning true gives true; editing, or DialogResult already
            // set, skips everything and gives true.
            return leaveConfirmationResult != MessageBoxResult.Cancel && wasLeavingSuccessful;
        }

        //************************************************************************
        protected Task<object> GetResultAsync()
        {
            // Wraps the current Result in a completed task; IHasResult.GetResultAsync reads
            // through here.
            return Task.FromResult(Result);
        }

        //************************************************************************
        protected virtual async Task<bool> OnDialogCanCloseAsync()
        {
            // The dialog close check reuses the same CanCloseAsync as navigation, so the save
            // prompt appears in both modes.
            return await CanCloseAsync();
        }

        //************************************************************************
        protected virtual async Task OnDialogClosedAsync()
        {
            await OnLeaveAsync();
        }

        //************************************************************************
        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
            // A dialog-opened instance also registers itself with the navigation service, passing
            // the load parameter on; if that leads to NavigatedToAsync, ArriveType stays Opened
            // because it is no longer Unknown.
            NavigationService.NavigateTo(this, parameter);
            await Task.CompletedTask;
        }

        //************************************************************************
        protected virtual Task OnDialogUnloadedAsync()
        {
            return Task.CompletedTask;
        }

        //*************************************************************
        protected virtual bool CanNavigateBack => true;

        //*************************************************************
        protected virtual async Task<bool> CanNavigateFromAsync()
        {
            // Set before the close check and cleared in finally, so the flag is reset even when
            // CanCloseAsync throws.
            _isNavigatingFrom = true;
            try
            {
                // The cast to the base type does not change virtual dispatch, so this still runs
                // this class's CanCloseAsync override with its save prompt.
                return await ((SelroLor.Wpf.ViewModels.SectionViewModelBase)this).CanCloseAsync();
            }
            finally
            {
                _isNavigatingFrom = false;
            }
        }

        //*************************************************************
        protected virtual async Task OnNavigatedAsync(object parameter)
        {
            // Arrival by navigation and by dialog both end in the base class's OnArriveAsync or
            // OnLeaveAsync hooks through these overridable methods.
            await OnArriveAsync(parameter);
        }


        //*************************************************************
        protected virtual void OnNavigatedFrom()
        {
            // INavigable.NavigatedFrom is synchronous, so the task from OnLeaveAsync is started
            // here without being awaited.
            OnLeaveAsync();
        }

        #region IDialogViewModel
        //************************************************************************
        bool IDialogViewModel.IsCancelUnavailable => IsDialogCancelUnavailable;

        //************************************************************************
        bool IDialogViewModel.IsMaximizeUnavailable => IsDialogMaximizeUnavailable;

        //************************************************************************
        bool IDialogViewModel.IsMinimizeUnavailable => IsDialogMinimizeUnavailable;

        //************************************************************************
        private bool? _dialogResult = null;
        bool? IDialogViewModel.DialogResult
        {
            // Backing value starts as null, meaning no dialog result yet; CanCloseAsync treats
            // null as "closed by X".
            get => _dialogResult;
            set
            {
                // Every set, including setting null or the same value again, stores the value and
                // then sends DialogResultMessage with this instance as sender.
                _dialogResult = value;
                DialogResultMessage.Send(this, _dialogResult);
            }
        }

        //************************************************************************
        object IDialogViewModel.DefaultResult => default(TModel);

        //************************************************************************
        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            // Routes through the overridable OnDialogCanCloseAsync so subclasses can change dialog
            // closing without touching navigation.
            return await OnDialogCanCloseAsync();
        }

        //************************************************************************
        async Task IDialogViewModel.ClosedAsync()
        {
            await OnDialogClosedAsync();
        }

        //************************************************************************
        Task<object> IHasResult.GetResultAsync()
        {
            return GetResultAsync();
        }

        //************************************************************************
        bool IDialogViewModel.HandleKeyChar(char keyChar)
        {
            return HandleKeyChar(keyChar);
        }

        //************************************************************************
        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            // Marks the instance Opened before OnDialogLoadedAsync navigates to itself, which is
            // what keeps a dialog from being treated as a navigated screen.
            if(ArriveType == ArriveType.Unknown)
            {
                ArriveType = ArriveType.Opened;
            }
            await OnDialogLoadedAsync(parameter);
        }

        //************************************************************************
        async Task IDialogViewModel.UnloadedAsync()
        {
            await OnDialogUnloadedAsync();
        }

        //************************************************************************
        object IHasResult.Result
        {
            // The same Result backs both IHasResult.Result and GetResultAsync, so a value set
            // through the interface is what the result task returns.
            get => Result;
            set => Result = value;
        }

        //*************************************************************
        string IHasViewModelId.ViewModelId => ViewModelId;

        //*************************************************************
        protected abstract string ViewModelId { get; }
        #endregion IDialogViewModel

        #region INavigable
        //*************************************************************
        bool INavigable.CanGoBack => CanNavigateBack;

        //*************************************************************
        bool INavigable.HasCustomNavigationUi => HasCustomNavigationUi;

        //*************************************************************
        INavigationService INavigable.NavigationService { get; set; }

        //*************************************************************
        Task<bool> INavigable.CanNavigateFrom(object parameter)
        {
            // The navigation parameter is not used; the decision rests only on
            // CanNavigateFromAsync.
            return CanNavigateFromAsync();
        }

        //*************************************************************
        void INavigable.NavigatedFrom(object parameter)
        {
            // The parameter is ignored here as well; only the leave hook runs.
            OnNavigatedFrom();
        }

        //*************************************************************
        async Task INavigable.NavigatedToAsync(object parameter)
        {
            // Set only if still Unknown, so a dialog that navigated to itself during loading keeps
            // Opened.
            if (ArriveType == ArriveType.Unknown)
            {
                ArriveType = ArriveType.Navigated;
            }
            await OnNavigatedAsync(parameter);
        }
        #endregion INavigable
    }

}
