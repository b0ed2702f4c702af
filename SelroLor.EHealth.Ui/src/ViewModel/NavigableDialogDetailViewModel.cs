/*
 * Detail view model that can be shown either as a modal dialog or as a page in a navigation
 * service. The first entry path is stored in ArriveType: LoadedAsync sets Opened and
 * NavigatedToAsync sets Navigated, each only while the value is still Unknown. LeaveAsync uses it
 * to either navigate back or set DialogResult, and setting DialogResult sends a
 * DialogResultMessage. The explicit interface members pass each dialog and navigation callback on
 * to protected virtual methods, and closing goes through CanCloseAsync, which can offer to save or
 * discard changes.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf.Navigation;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public abstract class NavigableDialogDetailViewModel<TModel> : DetailSectionViewModel<TModel>, IDialogViewModel, IHasViewModelId, IHasResult, INavigable
        where TModel : new()
    {
        private bool? _dialogResult;

        public NavigableDialogDetailViewModel()
        {
        }

        public NavigableDialogDetailViewModel(TModel model, bool isNew = false) : base(model, isNew)
        {
        }

        protected virtual bool IsDialogMaximizeUnavailable { get; set; } = false ;
        protected virtual bool IsDialogMinimizeUnavailable { get; set; } = false ;
        protected virtual bool IsDialogCancelUnavailable { get; set; } = false ;
        /// <summary>
        /// When true, closing an unmodified record that was never saved still asks whether to save
        /// it.
        /// </summary>
        protected virtual bool ShallAskToSaveNotModifiedNew { get; set; } = true ;
        /// <summary>
        /// When true, a successful save closes the dialog with a true result or navigates back.
        /// </summary>
        protected virtual bool ShallLeaveAfterSuccessfulSave { get; set; } = true ;
        protected abstract string ViewModelId { get; }
        public ArriveType ArriveType { get; set; }

        /// <summary>
        /// For a reference TModel this is null.
        /// </summary>
        object IDialogViewModel.DefaultResult => default(TModel);

        bool? IDialogViewModel.DialogResult
        {
            get => _dialogResult;
            // Every assignment sends a DialogResultMessage carrying this view model and the value,
            // even when the value has not changed.
            set
            {
                _dialogResult = value;
                DialogResultMessage.Send(this, _dialogResult);
            }
        }

        bool IDialogViewModel.IsCancelUnavailable => IsDialogCancelUnavailable;

        bool IDialogViewModel.IsMaximizeUnavailable => IsDialogMaximizeUnavailable;

        bool IDialogViewModel.IsMinimizeUnavailable => IsDialogMinimizeUnavailable;

        string IHasViewModelId.ViewModelId => ViewModelId;
        /// <summary>
        /// Reads the explicit interface property, which stays null until something assigns it
        /// through INavigable; OnDialogLoadedAsync depends on that null to choose its path.
        /// </summary>
        protected INavigationService NavigationService => ((INavigable)this).NavigationService;

        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            return await OnDialogCanCloseAsync();
        }

        async Task IDialogViewModel.ClosedAsync()
        {
            await OnDialogClosedAsync();
        }

        public virtual object Result { get; set; }

        object IHasResult.Result
        {
            get => Result;
            set => Result = value;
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
            // A page that was navigated to before the dialog loaded keeps Navigated.
            if (ArriveType == ArriveType.Unknown) ArriveType = ArriveType.Opened;
            await OnDialogLoadedAsync(parameter);
        }

        protected virtual bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await OnDialogUnloadedAsync();
        }

       
        protected override async Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
        {
            // Leaves only when the base save handling succeeds, and returns the base result either
            // way.
            if(await base.AfterSuccessfulSaveAsync(wasNew))
            {
                if(ShallLeaveAfterSuccessfulSave)
                {
                    await LeaveAsync(true);
                }

                return true;
            }
            
            return false;
        }

        protected override async Task<bool> CancelAsync()
        {
            Logger?.Trace("CancelAsync BEGIN");
            var result = false;
            try
            {
                // An exception from the base cancel or from leaving is logged and reported as
                // false, so a closing check treats it as a failed close.
                if (await base.CancelAsync())
                {
                    await LeaveAsync(false);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(CancelAsync));
            }
            Logger?.Trace("CancelAsync END");
            return result;
        }

        protected virtual Task LeaveAsync(bool dialogResult)
        {
            // A navigated page goes back; any other arrival, including Unknown, closes as a dialog
            // by setting DialogResult.
            if (ArriveType == ArriveType.Navigated)
            {
                NavigationService.GoBack();
            }
            else
            {
                ((IDialogViewModel) this).DialogResult = dialogResult;
            }

            return Task.CompletedTask;
        }

        public override async Task<bool> CanCloseAsync()
        {
            var dialogVm = (IDialogViewModel)this;
            var saveQuestionResult = MessageBoxResult.No;
            var wasCloseSuccessful = true;
            // A prompt appears only while no dialog result is set; once Save or Cancel has set
            // one, the close is allowed.
            if (dialogVm.DialogResult == null)
            {
                // Example: an unmodified existing record gets no prompt, so the answer stays No,
                // CancelAsync runs and sets DialogResult to false; if the user answers Cancel, the
                // method returns false and the window stays open.
                if (IsModified)
                    saveQuestionResult = DialogService.ShowQuestion("Záznam bol zmenený, chcete uložiť zmeny?",
                                                                    "Uložiť zmeny?",
                                                                    MessageBoxButton.YesNoCancel,
                                                                    MessageBoxResult.Yes);
                else if (IsNew && ShallAskToSaveNotModifiedNew)
                    saveQuestionResult = DialogService.ShowQuestion("Nový záznam ešte nebol uložený, chcete ho uložiť teraz?",
                                                                    "Uložiť nový záznam?",
                                                                    MessageBoxButton.YesNoCancel,
                                                                    MessageBoxResult.Yes);
                if (saveQuestionResult == MessageBoxResult.Yes)
                {
                    wasCloseSuccessful = await SaveAsync();
                }
                else if (saveQuestionResult == MessageBoxResult.No)
                {
                    wasCloseSuccessful = await CancelAsync();
                }
            }


            return saveQuestionResult != MessageBoxResult.Cancel && wasCloseSuccessful;
        }

        protected virtual Task<object> GetResultAsync()
        {
            return Task.FromResult(Result);
        }
        protected virtual async Task<bool> OnDialogCanCloseAsync()
        {
            // CanCloseAsync is virtual, so the cast does not change which method runs and the
            // override above is the one called.
            return await (this as SectionViewModelBase).CanCloseAsync();
        }

        protected virtual async Task OnDialogClosedAsync()
        {
            await this.OnLeaveAsync();
        }

        protected virtual async Task OnDialogLoadedAsync(object parameter)
        {
            // With a navigation service, arrival goes through navigation; otherwise OnArriveAsync
            // is called directly.
            if (NavigationService != null)
            {
                NavigationService.NavigateTo(this, parameter);
            }
            else
            {
                await (this as SectionViewModelBase).OnArriveAsync(parameter);
            }
            
        }

        protected virtual Task OnDialogUnloadedAsync()
        {
            return Task.CompletedTask;
        }
        protected virtual bool CanNavigateBack => true;

        bool INavigable.CanGoBack => CanNavigateBack;

        protected virtual Task<bool> CanNavigateFromAsync()
        {
            // The navigation parameter is ignored; leaving a page uses the same save or discard
            // check as closing the dialog.
            return (this as SectionViewModelBase).CanCloseAsync();
        }

        bool INavigable.HasCustomNavigationUi => HasCustomNavigationUi;

        public virtual bool HasCustomNavigationUi { get; set; } = false;

        Task<bool> INavigable.CanNavigateFrom(object parameter)
        {
            return CanNavigateFromAsync();
        }

        INavigationService INavigable.NavigationService { get; set; }

        protected virtual async Task OnNavigatedAsync(object parameter)
        {
            await (this as SectionViewModelBase).OnArriveAsync(parameter);
        }

        protected virtual void OnNavigatedFrom()
        {
            // OnLeaveAsync is started and not awaited, because the navigation callback is
            // synchronous.
            this.OnLeaveAsync();
        }

        void INavigable.NavigatedFrom(object parameter)
        {
            OnNavigatedFrom();
        }

        async Task INavigable.NavigatedToAsync(object parameter)
        {
            if (ArriveType == ArriveType.Unknown) ArriveType = ArriveType.Navigated;
            await OnNavigatedAsync(parameter);
        }

    }
}
