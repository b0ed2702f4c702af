/*
 * Runs an editable detail screen that can be shown either as a modal dialog or as a page reached
 * through navigation, and leaves it in the way that fits each case. Whichever of
 * IDialogViewModel.LoadedAsync or INavigable.NavigatedToAsync runs first sets ArriveType.
 * LeaveAsync then reads it: a navigated screen calls GoBack, and an opened one sets DialogResult.
 * Closing goes through CanCloseAsync, which asks whether to save a modified or new record and then
 * saves or cancels. A successful cancel calls LeaveAsync, and so does AfterSuccessfulSaveAsync
 * when ShallLeaveAfterSuccessfulSave is set; once DialogResult has a value, later close checks
 * pass without asking.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using NLog;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;

namespace SelroLor.Wpf.ViewModels
{
    public abstract class NavigableDialogDetailViewModel<TModel>
        : DetailSectionViewModel<TModel>, IHasResult, INavigable, IDialogViewModel, IHasViewModelId where TModel : new()
    {
        /// <summary>
        /// Backing field for the explicit IDialogViewModel.DialogResult; while it is null,
        /// CanCloseAsync still asks the save question and may save or cancel.
        /// </summary>
        private bool? _dialogResult;

        protected abstract string ViewModelId { get; }

        #region Properties

        /// <summary>
        /// Stays Unknown until a load or navigation hook sets it, and those hooks only overwrite
        /// Unknown, so the first one to run wins.
        /// </summary>
        public ArriveType ArriveType { get; set; }

        public virtual bool HasCustomNavigationUi { get; set; } = false;

        /// <summary>
        /// Reads the explicitly implemented INavigable.NavigationService, which is null until
        /// something assigns it; OnDialogLoadedAsync uses that null to choose between navigating
        /// and arriving directly.
        /// </summary>
        protected SelroLor.Wpf.Navigation.INavigationService NavigationService => (this as SelroLor.Wpf.Navigation.INavigable)?.NavigationService;

        protected virtual bool IsDialogCancelUnavailable { get; set; } = false;

        protected virtual bool IsDialogMaximizeUnavailable { get; set; } = false;

        protected virtual bool IsDialogMinimizeUnavailable { get; set; } = false;

        /// <summary>
        /// When true, AfterSuccessfulSaveAsync leaves the screen with a positive result right after
        /// the base step succeeds.
        /// </summary>
        protected virtual bool ShallLeaveAfterSuccessfulSave { get; set; } = true;
        #endregion


        #region Constructors

        public NavigableDialogDetailViewModel()
        {
        }
        public NavigableDialogDetailViewModel(TModel model, bool isNew = false) : base(model, isNew)
        {
        }

        #endregion



        #region Methods

        public virtual object Result { get; set; }

        protected virtual bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// Leaves only when the base step reports success; a false from the base returns false and
        /// keeps the screen where it is.
        /// </summary>
        protected override async Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
        {
            if (await base.AfterSuccessfulSaveAsync(wasNew))
            {
                if (ShallLeaveAfterSuccessfulSave)
                {
                    await LeaveAsync(true);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exceptions from the base cancel or from leaving are logged and become false, which
        /// CanCloseAsync passes on so the close is refused.
        /// </summary>
        protected override async Task<bool> CancelAsync()
        {
            Logger?.Trace("CancelAsync BEGIN");
            bool result = false;
            try
            {
                if (await base.CancelAsync())
                {
                    await LeaveAsync(false);
                    result = true;
                }
            }
            catch (Exception x)
            {
                Logger?.Error(x, "CancelAsync");
            }
            Logger?.Trace("CancelAsync END");
            return result;
        }


        /// <summary>
        /// The returned task is always already complete; in the dialog case the DialogResult setter
        /// also calls DialogResultMessage.Send.
        /// </summary>
        protected virtual Task LeaveAsync(bool dialogResult)
        {
            if (ArriveType == ArriveType.Navigated)
            {
                (this as INavigable).NavigationService.GoBack();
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
        /// Does its work only while DialogResult is unset; once a result exists it returns true
        /// without asking.
        /// </summary>
        public override async Task<bool> CanCloseAsync()
        {
            // Starts at No, so a record that is neither modified nor new shows no question but
            // still takes the No branch, and CancelAsync runs and leaves with false.
            MessageBoxResult saveQuestionResult = MessageBoxResult.No;
            bool wasCloseSuccessful = true;

            var dialogVm = this as IDialogViewModel;
            if (!dialogVm.DialogResult.HasValue)
            {
                if (IsModified)
                {
                    saveQuestionResult = DialogService.ShowQuestion(
                        $"Záznam bol zmenený, chcete uložiť zmeny?",
                        "Uložiť zmeny?",
                        MessageBoxButton.YesNoCancel,
                        MessageBoxResult.Yes);
                }
                else if (IsNew)
                {
                    saveQuestionResult = DialogService.ShowQuestion(
                        $"Nový záznam ešte nebol uložený, chcete ho uložiť teraz?",
                        "Uložiť nový záznam?",
                        MessageBoxButton.YesNoCancel,
                        MessageBoxResult.Yes);
                }
                // Yes saves and No cancels; Cancel runs neither, and the return expression then
                // yields false.
                if (saveQuestionResult == MessageBoxResult.Yes)
                {
                    wasCloseSuccessful = await SaveAsync();
                }
                else if (saveQuestionResult == System.Windows.MessageBoxResult.No)
                {
                    wasCloseSuccessful = await CancelAsync();
                }
            }
            // Example: the user answers Yes and SaveAsync returns false, so the result is false
            // and the screen stays open.
            return saveQuestionResult != MessageBoxResult.Cancel && wasCloseSuccessful;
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

        /// <summary>
        /// With a navigation service the screen hands itself to it, and arrival happens through the
        /// navigation hooks; without one, OnArriveAsync runs directly with the dialog parameter.
        /// </summary>
        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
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
        #endregion


        #region INavigable

        protected virtual bool CanNavigateBack => true;

        protected virtual Task<bool> CanNavigateFromAsync()
        {
            return CanCloseAsync();
        }

        protected virtual async Task OnNavigatedAsync(object parameter)
        {
            await OnArriveAsync(parameter);
        }

        /// <summary>
        /// OnLeaveAsync is started but not awaited because this hook returns void, so it may still
        /// be running when this method returns.
        /// </summary>
        protected virtual void OnNavigatedFrom()
        {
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
            // Calls DialogResultMessage.Send on every assignment, even when the value is
            // unchanged.
            set
            {
                _dialogResult = value;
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
            // Opened is set before OnDialogLoadedAsync, so the NavigatedToAsync that follows its
            // NavigateTo keeps Opened, and LeaveAsync sets DialogResult rather than calling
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
            // Marks the screen Navigated only if no dialog load has already set ArriveType.
            if (ArriveType == ArriveType.Unknown)
            {
                ArriveType = ArriveType.Navigated;
            }
            await OnNavigatedAsync(parameter);
        }

        #endregion





        #endregion


    }

}
