/*
 * Base view model for a section that is either shown as a dialog or reached by navigation. It
 * implements IDialogViewModel and INavigable by forwarding each explicit member to a protected
 * virtual method. ArriveType is set by whichever of LoadedAsync or NavigatedToAsync runs first
 * while it is still Unknown, and LeaveAsync uses it either to go back through the navigation
 * service or to set DialogResult. Loading as a dialog hands the instance to the navigation service
 * when one is assigned, and otherwise calls OnArriveAsync directly. Closing the dialog and
 * navigating away both defer to CanCloseAsync, and being closed or navigated from both run
 * OnLeaveAsync.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Dialogs;
using System;
using System.Threading.Tasks;

namespace SelroLor.Wpf.ViewModels
{
    /// <summary>
    /// This is an abstract class for providing a simpler implementation of the <see cref="IDialogViewModel"/>
    /// interface. You can notice that there are two settings
    /// <see cref="ShallLeaveAfterSuccessfulSave"/> and <see cref="HasCustomNavigationUi"/>.
    /// By combining both you should be able to deal with any possible requirements.
    /// Both are settable.
    /// </summary>
    public abstract class NavigableDialogViewModel
        : SectionViewModelBase
        , IDialogViewModel, Navigation.INavigable
    {
        #region .ctor

        public NavigableDialogViewModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// This has a setter, unlike the list section's ViewModelId, so subclasses implement both
        /// accessors.
        /// </summary>
        protected abstract string ViewModelId { get; set; }

        public virtual bool HasCustomNavigationUi { get; set; } = false;

        protected virtual bool IsDialogCancelUnavailable { get; set; } = false;

        protected virtual bool IsDialogMaximizeUnavailable { get; set; } = false;

        protected virtual bool IsDialogMinimizeUnavailable { get; set; } = false;

        protected virtual bool ShallLeaveAfterSuccessfulSave { get; set; } = true;

        /// <summary>
        /// Set once, by the first of LoadedAsync or NavigatedToAsync that finds it Unknown.
        /// </summary>
        public ArriveType ArriveType { get; set; }

        public virtual object Result { get; set; }

        #endregion

        #region Commands

        #endregion

        #region Methods

        protected Navigation.INavigationService NavigationService
        {
            get
            {
                return ((Navigation.INavigable)this).NavigationService;
            }
        }

        protected virtual bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// Navigated goes back through the navigation service; Opened or Unknown sets DialogResult
        /// to the given value, which also sends DialogResultMessage.
        /// </summary>
        protected virtual Task LeaveAsync(bool dialogResult)
        {
            if (ArriveType == ArriveType.Navigated)
            {
                ((Navigation.INavigable)this).NavigationService.GoBack();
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
            return await CanCloseAsync();
        }

        protected virtual async Task OnDialogClosedAsync()
        {
            await OnLeaveAsync();
        }

        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
            // With no navigation service assigned, the arrival hook runs directly, so a plain
            // dialog still gets OnArriveAsync.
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

        protected virtual bool CanNavigateBack => true;

        /// <summary>
        /// Returns the CanCloseAsync task itself, so navigating away and closing the dialog use the
        /// same check.
        /// </summary>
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
            // NavigatedFrom is void, so the OnLeaveAsync task is started and not awaited.
            OnLeaveAsync();
        }

        #endregion

        #region IDialogViewModel

        /// <summary>
        /// Returns the current nullable dialog result, which is null until DialogResult is set,
        /// rather than a model default.
        /// </summary>
        object IDialogViewModel.DefaultResult { get { return _dialogResult; } }
        /// <summary>
        /// Each set, even of an unchanged value, calls DialogResultMessage.Send with this instance.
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
            if (ArriveType == ArriveType.Unknown)
            {
                // Opening as a dialog marks Opened only if no earlier path has already set
                // ArriveType.
                ArriveType = ArriveType.Opened;
            }
            await OnDialogLoadedAsync(parameter);
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await OnDialogUnloadedAsync();
        }

        object IHasResult.Result { get { return Result; } set { Result = value; } }

        string IHasViewModelId.ViewModelId { get => ViewModelId; }

        bool Navigation.INavigable.CanGoBack => CanNavigateBack;

        bool Navigation.INavigable.HasCustomNavigationUi => HasCustomNavigationUi;

        /// <summary>
        /// Null unless assigned from outside; OnDialogLoadedAsync checks for that case.
        /// </summary>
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
            if (ArriveType == ArriveType.Unknown)
            {
                // Navigation marks Navigated only when the dialog path has not already set Opened.
                ArriveType = ArriveType.Navigated;
            }
            await OnNavigatedAsync(parameter);
        }

        private bool? _dialogResult;
        #endregion
    }
}
