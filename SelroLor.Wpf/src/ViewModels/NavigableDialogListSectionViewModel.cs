/*
 * Runs a list screen that can be a modal dialog or a navigated page, with commands that leave it
 * with a positive or negative result. Whichever of the dialog load hook or the navigation hook
 * runs first sets ArriveType, and LeaveAsync uses it to either go back or set DialogResult.
 * Closing and navigating away both pass through CanCloseAsync, which asks about unsaved list
 * changes unless an edit is in progress or a result is already set. While CanNavigateFromAsync
 * runs, _isNavigatingFrom is true, so the leave triggered by that check does not call GoBack
 * inside a navigation that is already under way. The dialog path also goes through the navigation
 * service, so that service must be assigned before loading.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using NLog;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;

namespace SelroLor.Wpf.ViewModels
{
    public abstract class NavigableDialogListSectionViewModel<TModel, TDetailSectionViewModel>
        :  ListSectionViewModel<TModel, TDetailSectionViewModel>
        , IHasResult, INavigable, IDialogViewModel, IHasViewModelId
        where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
    {
        /// <summary>
        /// Stays null until LeaveAsync runs on a screen that was not navigated to; while it is
        /// null, CanCloseAsync may ask the question and leave.
        /// </summary>
        private bool? _dialogResult;
        /// <summary>
        /// True only while CanNavigateFromAsync is running; it is set and cleared there around
        /// CanCloseAsync.
        /// </summary>
        private bool _isNavigatingFrom;

        protected abstract string ViewModelId { get; }

        #region Properties

        public ArriveType ArriveType { get; set; }

        /// <summary>
        /// Read and written through PropertyHelper with false passed as the default; the three
        /// dialog flags below work the same way.
        /// </summary>
        public virtual bool HasCustomNavigationUi { get => PropertyHelper.Get(false); set => PropertyHelper.Set(value); }

        protected virtual bool IsDialogCancelUnavailable { get => PropertyHelper.Get(false); set => PropertyHelper.Set(value); }

        protected virtual bool IsDialogMaximizeUnavailable { get => PropertyHelper.Get(false); set => PropertyHelper.Set(value); }

        protected virtual bool IsDialogMinimizeUnavailable { get => PropertyHelper.Get(false); set => PropertyHelper.Set(value); }
        /// <summary>
        /// Null until it is assigned through INavigable; OnDialogLoadedAsync uses it without a null
        /// check.
        /// </summary>
        protected SelroLor.Wpf.Navigation.INavigationService NavigationService => (this as SelroLor.Wpf.Navigation.INavigable)?.NavigationService;

        /// <summary>
        /// Handed out by GetResultAsync and IHasResult.
        /// </summary>
        protected virtual object Result { get; set; }
        #endregion


        #region RelayCommands

        /// <summary>
        /// Created on first read and then reused, so bindings and the CanExecute recheck inside the
        /// execute method see the same instance.
        /// </summary>
        RelayCommand _affirmativeLeaveCommand;
        public RelayCommand AffirmativeLeaveCommand
        {
            // The async lambda runs as a void delegate, so RelayCommand does not wait for it;
            // exceptions are caught inside ExecuteAffirmativeLeaveCommandAsync.
            get => _affirmativeLeaveCommand
                ?? (_affirmativeLeaveCommand = new RelayCommand(execute: async () => await ExecuteAffirmativeLeaveCommandAsync(),
                                                                canExecute: CanExecuteAffirmativeLeaveCommand));
        }
        protected virtual async Task ExecuteAffirmativeLeaveCommandAsync()
        {
            Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync BEGIN");
            try
            {
                // Rechecks CanExecute because the method can be called directly or IsBusy may have
                // changed since the UI last asked; when blocked, it writes its own END trace and
                // returns early.
                if (AffirmativeLeaveCommand.CanExecute(null))
                {
                    await LeaveAsync(true);
                }
                else
                {
                    Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END CanExecute = false.");
                    return;
                }
            }
            catch (Exception x)
            {
                Logger?.Error(x, "ExecuteAffirmativeLeaveCommandAsync");
            }
            Logger?.Trace("ExecuteAffirmativeLeaveCommandAsync END");
        }
        /// <summary>
        /// The command is disabled while IsBusy is true.
        /// </summary>
        protected virtual bool CanExecuteAffirmativeLeaveCommand()
        {
            return !IsBusy;
        }

        RelayCommand _negativeLeaveCommand;
        public RelayCommand NegativeLeaveCommand
        {
            get => _negativeLeaveCommand
                ?? (_negativeLeaveCommand = new RelayCommand(execute: async () => await ExecuteNegativeLeaveCommand(),
                                                           canExecute: CanExecuteNegativeLeaveCommand));
        }
        /// <summary>
        /// Works like the affirmative command, but leaves with a false result.
        /// </summary>
        protected virtual async Task ExecuteNegativeLeaveCommand()
        {
            Logger?.Trace("ExecuteNegativeLeaveCommand BEGIN");
            try
            {
                if (NegativeLeaveCommand.CanExecute(null))
                {
                    await LeaveAsync(false);
                }
                else
                {
                    Logger?.Trace("ExecuteNegativeLeaveCommand END CanExecute = false.");
                    return;
                }
            }
            catch (Exception x)
            {
                Logger?.Error(x, "ExecuteNegativeLeaveCommand");
            }
            Logger?.Trace("ExecuteNegativeLeaveCommand END");
        }
        protected virtual bool CanExecuteNegativeLeaveCommand()
        {
            return !IsBusy;
        }
        #endregion



        #region Constructors

        public NavigableDialogListSectionViewModel(IList<TModel> list) : base(list)
        {
        }
        #endregion


        #region Methods

        protected virtual bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// Returns true unless LeaveAsync throws; a thrown exception is logged and reported as
        /// false, which makes CanCloseAsync refuse the close.
        /// </summary>
        protected virtual async Task<bool> AffirmativeLeaveAsync()
        {
            Logger?.Trace("AffirmativeLeaveAsync BEGIN");
            bool result = false;
            try
            {
                await LeaveAsync(true);
                result = true;
            }
            catch (Exception x)
            {
                Logger?.Error(x, "AffirmativeLeaveAsync");
            }
            Logger?.Trace("AffirmativeLeaveAsync END");
            return result;
        }

        /// <summary>
        /// Same contract as AffirmativeLeaveAsync, with a negative result.
        /// </summary>
        protected virtual async Task<bool> NegativeLeaveAsync()
        {
            Logger?.Trace("NegativeLeaveAsync BEGIN");
            bool result = false;
            try
            {
                await LeaveAsync(false);
                result = true;
            }
            catch (Exception x)
            {
                Logger?.Error(x, "NegativeLeaveAsync");
            }
            Logger?.Trace("NegativeLeaveAsync END");
            return result;
        }


        /// <summary>
        /// Navigated screens go back unless a navigation is already under way. Everything else
        /// sets DialogResult, whose setter sends DialogResultMessage.
        /// </summary>
        protected virtual Task LeaveAsync(bool dialogResult)
        {
            if (ArriveType == ArriveType.Navigated)
            {
                if (!_isNavigatingFrom)
                {
                    (this as INavigable).NavigationService.GoBack();
                }
            }
            else
            {
                (this as IDialogViewModel).DialogResult = dialogResult;
            }
            return Task.CompletedTask;
        }

        #endregion


        #region Framework hook

        /// <summary>
        /// Returns true without asking when an edit is in progress or DialogResult already has a
        /// value.
        /// </summary>
        public override async Task<bool>  CanCloseAsync()
        {
            // Starts at No, so an unmodified list shows no question but NegativeLeaveAsync still
            // runs.
            MessageBoxResult leaveConfirmationResult = MessageBoxResult.No;
            bool wasLeavingSuccessful = true;
            var dialogVm = this as IDialogViewModel;
            if (!IsEditing && !dialogVm.DialogResult.HasValue)
            {
                if (IsModified)
                {
                    leaveConfirmationResult = DialogService.ShowQuestion(
                        $"Zoznam bol zmenený, chcete uložiť zmeny?",
                        "Uložiť zmeny?",
                        MessageBoxButton.YesNoCancel,
                        MessageBoxResult.Yes);
                }

                // Yes leaves with a positive result through AffirmativeLeaveAsync and No leaves
                // with a negative one; Cancel runs neither.
                if (leaveConfirmationResult == MessageBoxResult.Yes)
                {
                    wasLeavingSuccessful = await AffirmativeLeaveAsync();
                }
                else if (leaveConfirmationResult == System.Windows.MessageBoxResult.No)
                {
                    wasLeavingSuccessful = await NegativeLeaveAsync();
                }
            }
            // Example: navigating away from an unmodified navigated list gives No, then
            // NegativeLeaveAsync, then LeaveAsync, which skips GoBack because _isNavigatingFrom is
            // true, so the method returns true and the navigation goes ahead.
            return leaveConfirmationResult != MessageBoxResult.Cancel && wasLeavingSuccessful;
        }

        protected Task<object> GetResultAsync()
        {
            return Task.FromResult(Result);
        }

        protected virtual async Task<bool> OnDialogCanCloseAsync()
        {
            return await CanCloseAsync();
        }

        protected virtual async Task OnDialogClosedAsync()
        {
            await OnLeaveAsync();
        }

        /// <summary>
        /// Always hands itself to the navigation service, so a null NavigationService throws here;
        /// awaiting Task.CompletedTask only completes the async method.
        /// </summary>
        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
            NavigationService.NavigateTo(this, parameter);
            await Task.CompletedTask;
        }

        protected virtual Task OnDialogUnloadedAsync()
        {
            return Task.CompletedTask;
        }
        #endregion


        #region INavigable

        protected virtual bool CanNavigateBack => true;

        protected virtual async Task<bool> CanNavigateFromAsync()
        {
            // Set before CanCloseAsync and cleared in finally, so LeaveAsync goes back normally
            // again after a refusal or an exception.
            _isNavigatingFrom = true;
            try
            {
                return await CanCloseAsync();
            }
            finally
            {
                _isNavigatingFrom = false;
            }
        }

        protected virtual async Task OnNavigatedAsync(object parameter)
        {
            await OnArriveAsync(parameter);
        }

        protected virtual void OnNavigatedFrom()
        {
            // OnLeaveAsync is started but not awaited because this hook returns void.
            OnLeaveAsync();
        }

        #endregion




        #region Explicitly implemented interface members

        #region IDialogViewModel

        /// <summary>
        /// default(TModel) is null when TModel is a reference type.
        /// </summary>
        object IDialogViewModel.DefaultResult => default(TModel);
        bool? IDialogViewModel.DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                // Calls DialogResultMessage.Send on every assignment, even when the value is
                // unchanged.
                DialogResultMessage.Send(this, _dialogResult);
            }
        }
        bool IDialogViewModel.IsCancelUnavailable => IsDialogCancelUnavailable;

        bool IDialogViewModel.IsMaximizeUnavailable => IsDialogMaximizeUnavailable;

        bool IDialogViewModel.IsMinimizeUnavailable => IsDialogMinimizeUnavailable;
        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            return await OnDialogCanCloseAsync();
        }

        async Task IDialogViewModel.ClosedAsync()
        {
            await OnDialogClosedAsync();
        }

        bool IDialogViewModel.HandleKeyChar(char keyChar)
        {
            return HandleKeyChar(keyChar);
        }
        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            // Opened is set before OnDialogLoadedAsync, so the NavigatedToAsync caused by its
            // NavigateTo keeps Opened, and LeaveAsync later sets DialogResult instead of calling
            // GoBack.
            if (ArriveType == ArriveType.Unknown)
            {
                ArriveType = ArriveType.Opened;
            }
            await OnDialogLoadedAsync(parameter);
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await OnDialogUnloadedAsync();
        }

        #endregion




        #region IHasResult


        object IHasResult.Result { get => Result; set => Result = value; }

        Task<object> IHasResult.GetResultAsync()
        {
            return GetResultAsync();
        }

        #endregion



        #region IHasViewModelId

        string IHasViewModelId.ViewModelId => ViewModelId;

        #endregion



        #region INavigable

        bool INavigable.CanGoBack => CanNavigateBack;

        bool INavigable.HasCustomNavigationUi => HasCustomNavigationUi;

        SelroLor.Wpf.Navigation.INavigationService INavigable.NavigationService { get; set; }

        Task<bool> INavigable.CanNavigateFrom(object parameter)
        {
            return CanNavigateFromAsync();
        }

        void INavigable.NavigatedFrom(object parameter)
        {
            OnNavigatedFrom();
        }

        async Task INavigable.NavigatedToAsync(object parameter)
        {
            if (ArriveType == ArriveType.Unknown)
            {
                // Marks the screen Navigated only if no dialog load has already set ArriveType.
                ArriveType = ArriveType.Navigated;
            }
            await OnNavigatedAsync(parameter);
        }

        #endregion





        #endregion
    }
}
