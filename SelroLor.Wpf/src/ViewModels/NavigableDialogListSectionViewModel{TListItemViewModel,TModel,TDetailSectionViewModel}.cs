/*
 * Base view model for a list section that can be shown either as a dialog or as a navigation
 * target, and that leaves in the way that matches how it was entered. Whichever of
 * IDialogViewModel.LoadedAsync or INavigable.NavigatedToAsync runs first while ArriveType is still
 * Unknown sets it to Opened or Navigated. LeaveAsync then either calls GoBack on the navigation
 * service or sets DialogResult. Both leave commands and the close check route into LeaveAsync,
 * with true meaning an affirmative leave and false a negative one. The _isNavigatingFrom flag
 * links CanNavigateFromAsync and LeaveAsync, so a leave reached during an outgoing navigation does
 * not request another GoBack.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Dialogs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.Wpf.ViewModels
{
    public abstract class NavigableDialogListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel>
        : ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel>
        , IDialogViewModel, Navigation.INavigable
        where TListItemViewModel : IListItemViewModel<TModel>, new()
        where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
    {
        /// <summary>
        /// Created lazily by the command getters, so each property returns the same instance on
        /// every read.
        /// </summary>
        private RelayCommand _affirmativeLeaveCommand;
        private RelayCommand _negativeLeaveCommand;
        /// <summary>
        /// True only while CanNavigateFromAsync is running; LeaveAsync reads it to skip GoBack,
        /// because a navigation away is already under way.
        /// </summary>
        private bool _isNavigatingFrom;

        #region .ctor

        public NavigableDialogListSectionViewModel(IList<TModel> list)
            : base(list)
        {
        }

        #endregion

        #region Properties

        protected abstract string ViewModelId { get; }

        /// <summary>
        /// Set once, by whichever of LoadedAsync or NavigatedToAsync first finds it Unknown; if a
        /// caller presets it, neither of them overwrites it.
        /// </summary>
        public ArriveType ArriveType { get; set; }

        public virtual bool HasCustomNavigationUi
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        #endregion

        #region Commands

        public RelayCommand AffirmativeLeaveCommand
        {
            get
            {
                // The async lambda runs without the command awaiting it; exceptions are caught and
                // logged inside ExecuteAffirmativeLeaveCommandAsync rather than reaching the
                // command.
                return _affirmativeLeaveCommand ?? (_affirmativeLeaveCommand = new RelayCommand(async () => await ExecuteAffirmativeLeaveCommandAsync(), CanExecuteAffirmativeLeaveCommand));
            }
        }

        protected virtual async Task ExecuteAffirmativeLeaveCommandAsync()
        {
            Logger?.Trace($"{nameof(ExecuteAffirmativeLeaveCommandAsync)} BEGIN");
            try
            {
                // Checked again here, so a call made while IsBusy leaves nothing, whatever state
                // the UI last queried.
                if (AffirmativeLeaveCommand.CanExecute(null))
                {
                    await LeaveAsync(true);
                }
                else
                {
                    Logger?.Trace($"{nameof(ExecuteAffirmativeLeaveCommandAsync)} END CanExecute = false.");
                    // Returns before the final END trace, so only this trace marks a refused run.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors from LeaveAsync are logged and swallowed; this method never rethrows.
                Logger?.Error(ex, nameof(ExecuteAffirmativeLeaveCommandAsync));
            }
            Logger?.Trace($"{nameof(ExecuteAffirmativeLeaveCommandAsync)} END");
        }

        protected virtual bool CanExecuteAffirmativeLeaveCommand()
        {
            // Both leave commands are disabled while the section is busy.
            return !IsBusy;
        }

        public RelayCommand NegativeLeaveCommand
        {
            get
            {
                // Same lazy, unawaited pattern as AffirmativeLeaveCommand, but it leaves with
                // false.
                return _negativeLeaveCommand ?? (_negativeLeaveCommand = new RelayCommand(async () => await ExecuteNegativeLeaveCommand(), CanExecuteNegativeLeaveCommand));
            }
        }

        protected virtual async Task ExecuteNegativeLeaveCommand()
        {
            Logger?.Trace($"{nameof(ExecuteNegativeLeaveCommand)} BEGIN");
            try
            {
                if (NegativeLeaveCommand.CanExecute(null))
                {
                    await LeaveAsync(false);
                }
                else
                {
                    Logger?.Trace($"{nameof(ExecuteNegativeLeaveCommand)} END CanExecute = false.");
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ExecuteNegativeLeaveCommand));
            }
            Logger?.Trace($"{nameof(ExecuteNegativeLeaveCommand)} END");
        }

        protected virtual bool CanExecuteNegativeLeaveCommand()
        {
            return !IsBusy;
        }

        #endregion

        #region Methods

        protected Navigation.INavigationService NavigationService
        {
            get
            {
                // Reads the explicitly implemented INavigable.NavigationService, which is null
                // until something assigns it.
                return ((Navigation.INavigable)this).NavigationService;
            }
        }

        protected virtual bool IsDialogCancelUnavailable
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        protected virtual bool IsDialogMaximizeUnavailable
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        protected virtual bool IsDialogMinimizeUnavailable
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// Handed to the dialog host through IHasResult.Result and GetResultAsync.
        /// </summary>
        protected virtual object Result { get; set; }

        /// <summary>
        /// The base returns false for every character.
        /// </summary>
        protected virtual bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// Returns true only when LeaveAsync finishes without throwing; an exception is logged and
        /// becomes false, which CanCloseAsync passes on as a refusal to close.
        /// </summary>
        protected virtual async Task<bool> AffirmativeLeaveAsync()
        {
            Logger?.Trace("AffirmativeLeaveAsync BEGIN");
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

        /// <summary>
        /// Same as AffirmativeLeaveAsync, but it leaves with false.
        /// </summary>
        protected virtual async Task<bool> NegativeLeaveAsync()
        {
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

        /// <summary>
        /// Navigated screens go back unless a navigation is already under way, and never set DialogResult; opened dialogs set DialogResult,
        /// which also sends DialogResultMessage.
        /// </summary>
        protected virtual Task LeaveAsync(bool dialogResult)
        {
            // ArriveType picks the exit path: Navigated goes back through navigation, while Opened
            // and Unknown both set DialogResult.
            if (ArriveType == ArriveType.Navigated)
            {
                // During CanNavigateFromAsync the navigation service is already moving away, so
                // calling GoBack here would request another navigation.
                if (!_isNavigatingFrom)
                {
                    ((Navigation.INavigable)this).NavigationService.GoBack();
                }
            }
            else
            {
                ((IDialogViewModel)this).DialogResult = dialogResult;
            }
            // Completes synchronously; overrides may return real asynchronous work.
            return Task.CompletedTask;
        }

        /// <summary>
        /// While editing, or once DialogResult is set, nothing happens and true is returned.
        /// Otherwise an unmodified list keeps the preset No and leaves negatively. A modified list
        /// asks Yes/No/Cancel, defaulting to Yes: Yes leaves affirmatively, No negatively, and
        /// Cancel leaves nothing and returns false. Example: the list is modified, the user picks
        /// Yes, AffirmativeLeaveAsync throws, so false is returned.
        /// </summary>
        public override async Task<bool> CanCloseAsync()
        {
            IDialogViewModel dialogVm = this;
            // Preset to No, so an unmodified list still takes the negative-leave branch below
            // without showing a question.
            System.Windows.MessageBoxResult leaveConfirmationResult = System.Windows.MessageBoxResult.No;
            bool wasLeavingSuccessful = true;
            // A non-null DialogResult means the dialog outcome is already decided, so no question
            // or second leave follows.
            if (!IsEditing && dialogVm.DialogResult is null)
            {
                if (IsModified)
                {
                    leaveConfirmationResult = DialogService.ShowQuestion("Zoznam bol zmenený, chcete uložiť zmeny?"
                                                                       , "Uložiť zmeny?"
                                                                       , System.Windows.MessageBoxButton.YesNoCancel
                                                                       , System.Windows.MessageBoxResult.Yes);
                }
                if (leaveConfirmationResult == System.Windows.MessageBoxResult.Yes)
                {
                    wasLeavingSuccessful = await AffirmativeLeaveAsync();
                }
                else if (leaveConfirmationResult == System.Windows.MessageBoxResult.No)
                {
                    wasLeavingSuccessful = await NegativeLeaveAsync();
                }
            }
            // Cancel always refuses; otherwise the outcome of the leave decides, and true is
            // returned when no leave was attempted.
            return leaveConfirmationResult != System.Windows.MessageBoxResult.Cancel && wasLeavingSuccessful;
        }

        protected Task<object> GetResultAsync()
        {
            // Result is read at call time and wrapped in an already completed task.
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

        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
            // Hands this instance and the load parameter to the navigation service. ArriveType is
            // already Opened by this point unless it was preset, so a later NavigatedToAsync
            // leaves it unchanged.
            NavigationService.NavigateTo(this, parameter);
            await Task.CompletedTask;
        }

        protected virtual Task OnDialogUnloadedAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual bool CanNavigateBack => true;

        protected virtual async Task<bool> CanNavigateFromAsync()
        {
            // Set before CanCloseAsync, so any LeaveAsync reached through it skips GoBack; the
            // finally clears it even when the close check throws.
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
            // INavigable.NavigatedFrom is void, so OnLeaveAsync is started here and its task is
            // not awaited.
            OnLeaveAsync();
        }

        #endregion

        #region IDialogViewModel

        /// <summary>
        /// default(TModel) is null for reference types and the zero value for value types.
        /// </summary>
        object IDialogViewModel.DefaultResult { get { return default(TModel); } }
        /// <summary>
        /// Every assignment, even of an unchanged value, calls DialogResultMessage.Send with this
        /// instance and the new value.
        /// </summary>
        bool? IDialogViewModel.DialogResult { get { return _dialogResult; } set { _dialogResult = value; DialogResultMessage.Send(this, _dialogResult); } }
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

        Task<object> IHasResult.GetResultAsync()
        {
            return GetResultAsync();
        }

        bool IDialogViewModel.HandleKeyChar(char keyChar)
        {
            return HandleKeyChar(keyChar);
        }

        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            // Opening as a dialog marks Opened only when NavigatedToAsync has not already marked
            // Navigated.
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

        object IHasResult.Result { get { return Result; } set { Result = value; } }

        string IHasViewModelId.ViewModelId => ViewModelId;

        bool Navigation.INavigable.CanGoBack => CanNavigateBack;

        bool Navigation.INavigable.HasCustomNavigationUi => HasCustomNavigationUi;

        Navigation.INavigationService Navigation.INavigable.NavigationService { get; set; }

        Task<bool> Navigation.INavigable.CanNavigateFrom(object parameter)
        {
            return CanNavigateFromAsync();
        }

        void Navigation.INavigable.NavigatedFrom(object parameter)
        {
            OnNavigatedFrom();
        }

        async Task Navigation.INavigable.NavigatedToAsync(object parameter)
        {
            // Navigation marks Navigated only when LoadedAsync has not already marked Opened.
            if (ArriveType == ArriveType.Unknown)
            {
                ArriveType = ArriveType.Navigated;
            }
            await OnNavigatedAsync(parameter);
        }

        /// <summary>
        /// Null until a dialog-mode leave or the host assigns DialogResult; CanCloseAsync treats a
        /// non-null value as already decided.
        /// </summary>
        private bool? _dialogResult;
        #endregion
    }
}
