/*
 * Keeps a list of item view models built from models, shows them through a filterable WPF
 * collection view, and runs add, show-detail, delete, edit, save and cancel through relay
 * commands. AssignData fills Items, CurrentItem is the selection, and the abstract ShowDetail
 * receives a detail view model built from the selection or from a new model. EditedItem holds the
 * detail being edited; the section subscribes to that detail's events, so a save or cancel
 * finished inside the detail updates the list. UpdateCommands rebuilds the visible command set for
 * the list, detail or edit state. Overridable Before/On hooks return a bool that decides whether
 * each operation goes on, and IsBusy blocks most commands while one runs.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Fx;
using SelroLor.Utils;

#endregion

namespace SelroLor.Wpf.ViewModels
{
    /// <summary>
    /// The list item type and the detail type both need a parameterless constructor because the
    /// section creates them itself and then calls SetModel. In inline editing a single object can
    /// act as both the list item and the detail.
    /// </summary>
    public abstract class ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel> : SectionViewModelBase, IHasItems
        where TListItemViewModel : IListItemViewModel<TModel>, new()
        where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
    {
        #region Delegates

        /// <summary>
        /// Each delete event passes the section as sender and an empty EventArgs, so handlers get
        /// no item; they must read the section's state themselves.
        /// </summary>
        public delegate void AfterFailedDeleteItemAsyncHandler(
            ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel> sender, EventArgs e);

        public delegate void AfterSuccessfulDeleteItemAsyncHandler(
            ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel> sender, EventArgs e);

        public delegate void OnDeleteItemAsyncHandler(ListSectionViewModel<TListItemViewModel, TModel, TDetailSectionViewModel> sender, EventArgs e);

        #endregion

        #region Constructors

        /// <summary>
        /// AssignData is virtual and runs during base construction, so an override (and
        /// GetNewListItemViewModel) runs before the derived constructor body has set anything.
        /// </summary>
        public ListSectionViewModel(IList<TModel> list)
        {
            AssignData(list);
        }

        #endregion

        #region Events

        /// <summary>
        /// The default OnDeleteAsync raises this event, so an override that does not call base
        /// never raises it; the other two are raised after the delete hook reports success or
        /// failure.
        /// </summary>
        public event OnDeleteItemAsyncHandler OnDeleteItemAsyncEvent;
        public event AfterSuccessfulDeleteItemAsyncHandler AfterSuccessfulDeleteItemAsyncEvent;
        public event AfterFailedDeleteItemAsyncHandler AfterFailedDeleteItemAsyncEvent;

        #endregion

        #region Public Properties

        /// <summary>
        /// Closing is refused while a detail is being edited; CanCloseAsync wraps this synchronous
        /// value in a completed task.
        /// </summary>
        public bool CanClose => PropertyHelper.Calculated(() => !IsEditing);

        public override Task<bool> CanCloseAsync()
        {
            return Task.FromResult(CanClose);
        }

        /// <summary>
        /// Selected list item. Show-detail, delete and cancel read it, and it is set after an
        /// inline or new item is saved.
        /// </summary>
        public virtual TListItemViewModel CurrentItem
        {
            get => PropertyHelper.Get<TListItemViewModel>();
            set => PropertyHelper.Set(value);
        }

        public TDetailSectionViewModel EditedItem
        {
            get => PropertyHelper.Get<TDetailSectionViewModel>();
            set
            {
                // Event subscriptions move from the old detail to the new one before the value is
                // stored, so at most one detail feeds events into this section. Assigning the same
                // instance again does not subscribe twice, and assigning null only detaches.
                var oldEditedItem = EditedItem;
                if (value != oldEditedItem)
                {
                    if (oldEditedItem != null)
                    {
                        UnregisterFromEditedItemsEvents(oldEditedItem);
                    }

                    if (value != null)
                    {
                        RegisterForEditedItemsEvents(value);
                    }
                }

                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// Number of items in <see cref="Items"/>
        /// </summary>
        public virtual int Count => PropertyHelper.Calculated(() => Items?.Count ?? 0);

        /// <summary>
        /// Derived from Count, so an empty or null Items gives false.
        /// </summary>
        public virtual bool HasItems => PropertyHelper.Calculated(() => Count > 0);

        /// <summary>
        /// Editing means a detail is assigned, whether or not it is currently in editable mode.
        /// </summary>
        public bool IsEditing => PropertyHelper.Calculated(() => EditedItem != null);

        /// <summary>
        /// Collection view over Items that carries the section's filter.
        /// </summary>
        protected ICollectionView ItemsView
        {
            get => _itemsView;
            set
            {
                // GetDefaultView returns one shared view per collection, so the filter is removed
                // from the old view before it is dropped. Without this, other bindings to the old
                // collection would keep filtering through this section.
                if (_itemsView != null)
                {
                    _itemsView.Filter = null;
                    _itemsView = null;
                }

                _itemsView = value;
                if (value != null)
                {
                    // Refresh applies the filter to the existing items at once; after that, the
                    // view calls LocalFilterConditions for each item.
                    _itemsView.Filter = LocalFilterConditions;
                    _itemsView.Refresh();
                }
            }
        }

        public virtual FastObservableCollection<TListItemViewModel> Items
        {
            get => PropertyHelper.Get<FastObservableCollection<TListItemViewModel>>();
            set
            {
                // The value is stored first and the view is then rebuilt for it; a null collection
                // leaves ItemsView null.
                PropertyHelper.Set(value);
                ItemsView = null;
                if (value != null)
                {
                    ItemsView = CollectionViewSource.GetDefaultView(value);
                }
            }
        }

        public bool UseInlineEditing
        {
            get => PropertyHelper.Get<bool>();
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// Default filter accepts every item. An override decides visibility per item and needs
        /// ItemsView.Refresh to reapply when its conditions change.
        /// </summary>
        protected virtual bool LocalFilterConditions(object itemVm)
        {
            return true;
        }
        #endregion

        #region Protected & Public Fields

        /// <summary>
        /// When true, DeleteItem asks the user before any delete hook runs.
        /// </summary>
        public bool ShallConfirmDeletion { get; set; } = true;
        protected bool _isAddable = true;
        protected bool _isDeletable = true;
        protected bool _isEditable = true;
        private ICollectionView _itemsView;

        #endregion

        public virtual bool IsAddable
        {
            get => _isAddable;

            set
            {
                // Set returns true only on an actual change, so the command set is rebuilt only
                // then.
                if (Set(ref _isAddable, value, nameof(IsAddable)))
                {
                    UpdateCommands();
                }
            }
        }

        public virtual bool IsDeletable
        {
            get => _isDeletable;

            set
            {
                if (Set(ref _isDeletable, value, nameof(IsDeletable)))
                {
                    UpdateCommands();
                }
            }
        }

        public virtual bool IsEditable
        {
            // Combines the section's own flag with the edited detail's flag. With no detail, the
            // own flag alone decides; for example, _isEditable true and a detail with IsEditable
            // false gives false.
            get => _isEditable && ((EditedItem as DetailSectionViewModel<TModel>)?.IsEditable ?? true);

            set
            {
                if (Set(ref _isEditable, value, nameof(IsEditable)))
                {
                    UpdateCommands();
                }
            }
        }

        /// <summary>
        /// Always false in this class.
        /// </summary>
        public virtual bool IsModified { get; } = false;

        #region RelayCommands

        /// <summary>
        /// Commands are created on first access and then reused, so their CanExecute delegates stay
        /// bound to these virtual Can* methods.
        /// </summary>
        private RelayCommand _addNewItemCommand;
        private RelayCommand _showDetailCommand;
        private RelayCommand _deleteItemCommand;
        private RelayCommand _editItemCommand;
        private RelayCommand _saveItemCommand;
        private RelayCommand _cancelItemCommand;

        public RelayCommand AddNewItemCommand => _addNewItemCommand ??=
                                                     new RelayCommand(AddNewItem, CanAddNewItem);

        public RelayCommand ShowDetailCommand => _showDetailCommand ??= new RelayCommand(ShowDetail, CanShowDetail);

        public RelayCommand DeleteItemCommand => _deleteItemCommand ??=
                                                     new RelayCommand(DeleteItem, CanDeleteItem);

        public RelayCommand EditItemCommand => _editItemCommand ?? (_editItemCommand = new RelayCommand(EditItem, CanEditItem));


        /// <summary>
        /// RelayCommand takes an Action, so the async lambda becomes fire-and-forget;
        /// ExecuteSaveItemCommandAsync catches and logs exceptions for that reason.
        /// </summary>
        public RelayCommand SaveItemCommand => _saveItemCommand ??=
                                                   new RelayCommand(
                                                                    async () => await ExecuteSaveItemCommandAsync(),
                                                                    CanExecuteSaveItemCommand);

        public RelayCommand CancelItemCommand => _cancelItemCommand ??=
                                                     new RelayCommand(
                                                                      async () => await ExecuteCancelCommand(),
                                                                      CanExecuteCancelCommand);

        #region Command Helpers

        /// <summary>
        /// Rebuilds Commands from scratch: list commands when nothing is edited, save and cancel
        /// when the edited detail is new or not read-only, otherwise the detail commands. For
        /// example, an existing read-only detail gets the detail set, which shows Edit only if
        /// IsEditable. NotifyChanges is called once, after all the adds.
        /// </summary>
        private void UpdateCommands()
        {
            ClearCommands();
            if (!IsEditing)
            {
                SetListCommands();
            }
            else if (EditedItem != null && (EditedItem.IsNew || !EditedItem.IsReadOnly))
            {
                SetEditCommands();
            }
            else
            {
                SetDetailCommands();
            }

            Commands.NotifyChanges();
        }

        /// <summary>
        /// Read-only detail state: only Edit, and only when editing is allowed.
        /// </summary>
        protected virtual void SetDetailCommands()
        {
            if (IsEditable)
            {
                EditItemCommandVieModel.IsVisible = true;
                Commands.Add(EditItemCommandVieModel);
            }
        }

        /// <summary>
        /// Edit state always offers both save and cancel; their Can* checks only block while busy.
        /// </summary>
        protected virtual void SetEditCommands()
        {
            SaveCommandViewModel.IsVisible = true;
            CancelCommandViewModel.IsVisible = true;
            Commands.Add(SaveCommandViewModel);
            Commands.Add(CancelCommandViewModel);
        }

        /// <summary>
        /// List state: show-detail always appears, and add and delete follow the IsAddable and
        /// IsDeletable flags.
        /// </summary>
        protected virtual void SetListCommands()
        {
            if (IsAddable)
            {
                AddItemCommandVieModel.IsVisible = true;
                Commands.Add(AddItemCommandVieModel);
            }

            ShowDetailCommandVieModel.IsVisible = true;
            Commands.Add(ShowDetailCommandVieModel);

            if (IsDeletable)
            {
                DeleteItemCommandVieModel.IsVisible = true;
                Commands.Add(DeleteItemCommandVieModel);
            }
        }

        #endregion

        #endregion

        #region CommandViewModels

        /// <summary>
        /// Command view models are cached so that each rebuild of Commands re-adds the same
        /// instances and sets their IsVisible again.
        /// </summary>
        private CommandViewModel _addItemCommandVieModel;
        private CommandViewModel _showDetailCommandVieModel;
        private CommandViewModel _deleteItemCommandVieModel;
        private CommandViewModel _editItemCommandVieModel;
        private CommandViewModel _saveCommandViewModel;
        private CommandViewModel _cancelCommandViewModel;

        public CommandViewModel AddItemCommandVieModel =>
            _addItemCommandVieModel
            ?? (_addItemCommandVieModel = new CommandViewModel("Pridať", AddNewItemCommand, SymbolFonts.AddNew));

        public CommandViewModel
            ShowDetailCommandVieModel => _showDetailCommandVieModel ?? (_showDetailCommandVieModel =
                                                                            new CommandViewModel("Zobraziť", ShowDetailCommand,
                                                                                                 SymbolFonts.ShowDetail));

        public CommandViewModel DeleteItemCommandVieModel =>
            _deleteItemCommandVieModel
            ?? (_deleteItemCommandVieModel = new CommandViewModel("Odstrániť", DeleteItemCommand,
                                                                  SymbolFonts.Delete));

        public CommandViewModel EditItemCommandVieModel => _editItemCommandVieModel
                                                           ?? (_editItemCommandVieModel = new CommandViewModel("Upraviť", EditItemCommand, SymbolFonts.Edit));

        public CommandViewModel
            SaveCommandViewModel => _saveCommandViewModel ?? (_saveCommandViewModel
                                                                  = new CommandViewModel("Uložiť", SaveItemCommand, SymbolFonts.Save));

        /// <summary>
        /// Unlike the others, the cancel entry uses the constructor overload with two extra boolean
        /// arguments.
        /// </summary>
        public CommandViewModel CancelCommandViewModel => _cancelCommandViewModel ?? (_cancelCommandViewModel =
                                                                                          new CommandViewModel("Zrušiť", CancelItemCommand, true, false,
                                                                                                               SymbolFonts.Cancel));

        #endregion

        #region CommandMethods

        /// <summary>
        /// CanExecute is checked again because the method can be called directly, not only through
        /// the command. As an async void, it returns to the caller at the first await.
        /// </summary>
        protected virtual async void AddNewItem()
        {
            if (!AddNewItemCommand.CanExecute(null))
                return;
            var continueProcessing = await BeforeAddNewItemAsync();
            if (continueProcessing)
            {

                // A new detail starts as new and editable at once, so UpdateCommands picks the
                // save/cancel set for it.
                var newDetailItem = GetNewDetailSectionViewModel(GetNewModel());
                newDetailItem.IsNew = true;
                newDetailItem.IsEditableNow = true;
                AssignCodingSchemesToDetail(newDetailItem);
                // With inline editing and a detail that is also a list item, the detail goes into
                // Items at once. Otherwise the list gets an entry only after a successful save.
                if (ShallAddToItemsOnAddNewItem(newDetailItem, newDetailItem.IsNew, out var listItemVm))
                {
                    Items.Add((TListItemViewModel)listItemVm);
                }

                ShowDetail(newDetailItem);
            }
        }

        protected virtual bool CanAddNewItem()
        {
            return IsAddable && !IsBusy;
        }

        /// <summary>
        /// Starts ShowDetailAsync without awaiting it; with the default completed hook, the work
        /// runs synchronously up to the abstract ShowDetail.
        /// </summary>
        private void ShowDetail()
        {
            ShowDetailAsync();
        }

        protected virtual bool CanShowDetail()
        {
            return CurrentItem != null;
        }

        /// <summary>
        /// The selection is captured before the await, so a selection change during
        /// BeforeShowDetailAsync does not change which item opens.
        /// </summary>
        protected virtual async Task ShowDetailAsync()
        {
            var currentItem = CurrentItem;
            if (!ShowDetailCommand.CanExecute(null))
            {
                return;
            }

            // The show-detail hook decides whether an existing item's detail opens.
            var continueProcessing = await BeforeShowDetailAsync();
            if (continueProcessing)
            {
                DetailSectionViewModel<TModel> detailVm;
                // An inline item that is already a detail view model is reused; otherwise a new
                // detail is built from the item's model.
                if (currentItem is DetailSectionViewModel<TModel>)
                {
                    detailVm = currentItem as DetailSectionViewModel<TModel>;
                }
                else
                {
                    detailVm = GetNewDetailSectionViewModel(currentItem.Model);
                }

                AssignCodingSchemesToDetail(detailVm);
                ShowDetail(detailVm);
            }
        }
        
        /// <summary>
        /// Empty hook, called for both new and existing details just before ShowDetail.
        /// </summary>
        protected virtual void AssignCodingSchemesToDetail(DetailSectionViewModel<TModel> detailVm)
        {
            
        }

        /// <summary>
        /// The order is capture selection, check command, confirm, BeforeDeleteAsync,
        /// OnDeleteAsync, then remove and raise events. The item is removed from Items only after
        /// OnDeleteAsync returns true.
        /// </summary>
        protected virtual async void DeleteItem()
        {
            var currentItem = CurrentItem;
            if (!DeleteItemCommand.CanExecute(null))
                return;
            if (ShallConfirmDeletion && !GetDeletionConfirmation(currentItem))
            {
                return;
            }

            var continueProcessing = await BeforeDeleteAsync(currentItem);
            if (continueProcessing)
            {
                if (await OnDeleteAsync(currentItem))
                {
                    Items.Remove(currentItem);
                    await AfterSuccessfulDeleteAsync(currentItem);
                }
                else
                {
                    await AfterFailedDeleteAsync(currentItem);
                }
            }
            else
            {
                // When BeforeDeleteAsync declines, the same information dialog as for a failed
                // delete is shown.
                DialogService.ShowInformation("Nepodarilo sa zrušiť záznam.", "Odstraňovanie záznamu");
            }

            // Reached on every path past the confirmation and sends a focus message naming Items;
            // early returns skip it.
            FocusMessage.Send(this, "Items");
        }

        /// <summary>
        /// Raises the failure event and then shows the information dialog; the item remains in
        /// Items.
        /// </summary>
        private Task AfterFailedDeleteAsync(TListItemViewModel currentItem)
        {
            AfterFailedDeleteItemAsyncEvent?.Invoke(this, new EventArgs());
            DialogService.ShowInformation("Nepodarilo sa zrušiť záznam.", "Odstraňovanie záznamu");
            return Task.CompletedTask;
        }

        private Task AfterSuccessfulDeleteAsync(TListItemViewModel currentItem)
        {
            AfterSuccessfulDeleteItemAsyncEvent?.Invoke(this, new EventArgs());
            return Task.CompletedTask;
        }

        /// <summary>
        /// Needs a selection, deletion allowed, and no operation in progress.
        /// </summary>
        protected virtual bool CanDeleteItem()
        {
            return IsDeletable && !IsBusy && CurrentItem != null;
        }

        /// <summary>
        /// The dialog offers Yes, No and Cancel with No as the default; only Yes returns true, so
        /// Cancel and closing the dialog both stop the delete.
        /// </summary>
        protected virtual bool GetDeletionConfirmation(TListItemViewModel currentItem)
        {
            var result = DialogService.ShowWarning(
                                                   "Chcete naozaj odstrániť vybraný záznam?", "Odstránenie záznamu",
                                                   MessageBoxButton.YesNoCancel, MessageBoxResult.No);
            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// IsBusy is held for the whole method and reset in finally, so it is cleared even if a
        /// hook throws.
        /// </summary>
        protected virtual void EditItem()
        {
            if (!EditItemCommand.CanExecute(null))
                return;
            IsBusy = true;
            try
            {
                if (UseInlineEditing)
                {
                    // With inline editing, the detail is opened first; EditedItem is read
                    // afterwards, so any detail assigned synchronously by the show-detail path is
                    // the one that becomes editable.
                    ShowDetail();
                }

                var editedItem = EditedItem;
                var continueProcess = BeforeEditItem(editedItem);
                if (continueProcess)
                {
                    SetEditedItemEditableNow(editedItem, true);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Allowed either when the edited detail is editable, or, in inline mode, when an item is
        /// selected and no detail is open yet. For example, inline mode, a selection and EditedItem
        /// null gives true, given IsEditable and not busy.
        /// </summary>
        protected virtual bool CanEditItem()
        {
            return IsEditable && !IsBusy && ((EditedItem?.IsEditable ?? false) || (UseInlineEditing && CurrentItem != null && EditedItem == null));
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, because this runs from an async lambda where a
        /// rethrow would escape to the dispatcher.
        /// </summary>
        protected virtual async Task ExecuteSaveItemCommandAsync()
        {
            Logger?.Trace("ExecuteSaveItemCommandAsync BEGIN");
            try
            {
                if (!SaveItemCommand.CanExecute(null))
                {
                    Logger?.Trace("ExecuteSaveItemCommandAsync END CanExecute = false.");
                    return;
                }

                await SaveItemAsync();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ExecuteSaveItemCommandAsync");
            }

            Logger?.Trace("ExecuteSaveItemCommandAsync END");
        }

        /// <summary>
        /// Save is blocked only while busy; the edited detail's own state is not checked here.
        /// </summary>
        protected virtual bool CanExecuteSaveItemCommand()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Same catch-and-log pattern as save, for the fire-and-forget cancel command.
        /// </summary>
        protected virtual async Task ExecuteCancelCommand()
        {
            Logger?.Trace("ExecuteCancelCommand BEGIN");
            try
            {
                if (!CancelItemCommand.CanExecute(null))
                {
                    Logger?.Trace("ExecuteCancelCommand END CanExecute = false.");
                    return;
                }

                await CancelItemAsync();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ExecuteCancelCommand");
            }

            Logger?.Trace("ExecuteCancelCommand END");
        }

        /// <summary>
        /// If OnCancelItemAsync allows it, a new item is removed from Items via the captured
        /// selection and EditedItem is cleared, which closes the detail. An existing item only
        /// leaves editable mode and stays as EditedItem. Returns true whenever the hook allowed the
        /// cancel and nothing threw.
        /// </summary>
        protected virtual async Task<bool> CancelItemAsync()
        {
            Logger?.Trace("CancelItemAsync BEGIN");
            var currentItem = CurrentItem;
            var editedItem = EditedItem;
            var result = false;
            IsBusy = true;
            try
            {
                var continueProcessing = await OnCancelItemAsync(editedItem);
                if (continueProcessing)
                {
                    result = true;
                    if (editedItem != null && editedItem.IsNew)
                    {
                        Items.Remove(currentItem);
                        EditedItem = null;
                    }
                    else
                    {
                        SetEditedItemEditableNow(editedItem, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "CancelItemAsync");
            }
            finally
            {
                IsBusy = false;
            }

            Logger?.Trace("CancelItemAsync END");
            return result;
        }


        /// <summary>
        /// Null-tolerant, because save and cancel can run with no detail assigned.
        /// </summary>
        private void SetEditedItemEditableNow(TDetailSectionViewModel editedItem, bool isEditableNow)
        {
            if (editedItem != null)
            {
                editedItem.IsEditableNow = isEditableNow;
            }
        }

        /// <summary>
        /// Cancel, like save, is blocked only while busy.
        /// </summary>
        protected virtual bool CanExecuteCancelCommand()
        {
            return !IsBusy;
        }

        #endregion


        /// <summary>
        /// The existing Items instance is reused, so ItemsView and its filter stay bound.
        /// Notifications are suspended during the bulk add and raised once afterwards; a null list
        /// leaves an empty collection.
        /// </summary>
        protected virtual void AssignData(IList<TModel> list)
        {
            ClearData();
            if (list == null)
            {
                if (Items == null)
                    Items = new FastObservableCollection<TListItemViewModel>();
            }
            else
            {
                if (Items == null)
                    Items = new FastObservableCollection<TListItemViewModel>();
                Items.SuspendCollectionChangeNotification();
                foreach (var model in list)
                {
                    Items.Add(GetNewListItemViewModel(model));
                }

                Items.NotifyChanges();
            }
        }

        /// <summary>
        /// Inline items can be detail view models that may carry this section's handlers, so they
        /// are unsubscribed before the collection is cleared.
        /// </summary>
        protected void ClearData()
        {
            if (Items == null)
                return;
            foreach (var item in Items)
            {
                if (item is DetailSectionViewModel<TModel> detailViewModel)
                {
                    UnregisterFromEditedItemsEvents(detailViewModel);
                }
            }

            Items.Clear();
        }

        /// <summary>
        /// Receives a detail that is either new (IsNew and editable) or built from the selection.
        /// </summary>
        protected abstract void ShowDetail(DetailSectionViewModel<TModel> detailVm);


        /// <summary>
        /// Each call makes a fresh detail; SetModel binds it to the given model.
        /// </summary>
        protected virtual TDetailSectionViewModel GetNewDetailSectionViewModel(TModel model)
        {
            var result = new TDetailSectionViewModel();
            result.SetModel(model);
            return result;
        }

        /// <summary>
        /// Supplies the model a new item starts from in AddNewItem.
        /// </summary>
        protected abstract TModel GetNewModel();

        protected virtual TListItemViewModel GetNewListItemViewModel(TModel model)
        {
            var result = new TListItemViewModel();
            result.SetModel(model);
            return result;
        }

        /// <summary>
        /// Hooks below return true by default; returning false stops the operation at that step.
        /// </summary>
        protected virtual Task<bool> BeforeAddNewItemAsync()
        {
            return Task.FromResult(true);
        }
        

        protected virtual Task<bool> OnCancelItemAsync(TDetailSectionViewModel item)
        {
            return Task.FromResult(true);
        }

        protected virtual Task<bool> BeforeDeleteAsync(TListItemViewModel item)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Default delete does no work of its own; it raises OnDeleteItemAsyncEvent and reports
        /// success, so the item is removed from Items.
        /// </summary>
        protected virtual Task<bool> OnDeleteAsync(TListItemViewModel item)
        {
            OnDeleteItemAsyncEvent?.Invoke(this, new EventArgs());
            return Task.FromResult(true);
        }

        protected virtual bool BeforeEditItem(TDetailSectionViewModel item)
        {
            return true;
        }

        /// <summary>
        /// Returning false cancels the save and puts the detail back into editable mode.
        /// </summary>
        protected virtual bool BeforeSaveItem(TDetailSectionViewModel item)
        {
            return true;
        }

        protected virtual Task<bool> BeforeShowDetailAsync()
        {
            return Task.FromResult(true);
        }

        protected virtual Task<bool> OnSaveItemAsync(TDetailSectionViewModel item)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Editing is switched off before the hooks run, so the detail cannot change during the
        /// save. It is turned back on when BeforeSaveItem or OnSaveItemAsync fails, but not after
        /// an exception. A saved new item stops being new, and EditedItem is cleared to close it; a
        /// saved existing item stays assigned but read-only.
        /// </summary>
        protected virtual async Task<bool> SaveItemAsync()
        {
            Logger?.Trace("SaveItemAsync BEGIN");
            var result = false;
            var editedItem = EditedItem;
            SetEditedItemEditableNow(editedItem, false);
            IsBusy = true;
            try
            {
                var continueProcessing = BeforeSaveItem(editedItem);
                if (continueProcessing)
                {
                    if (await OnSaveItemAsync(editedItem))
                    {
                        result = true;
                        if (editedItem != null && editedItem.IsNew)
                        {
                            editedItem.IsNew = false;
                            EditedItem = null;
                        }
                    }
                    else
                    {
                        DialogService.ShowInformation("Nepodarilo sa uložiť záznam.", "Ukladanie");
                        SetEditedItemEditableNow(editedItem, true);
                    }
                }
                else
                {
                    SetEditedItemEditableNow(editedItem, true);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SaveItemAsync");
            }
            finally
            {
                IsBusy = false;
            }

            Logger?.Trace("SaveItemAsync END");
            return result;
        }

        #region DetailEvents

        /// <summary>
        /// Subscribed so the register and unregister sets match; it does nothing.
        /// </summary>
        private void EditedItem_AfterFailedCancelAsyncEvent(DetailSectionViewModel<TModel> sender, EventArgs e)
        {
        }

        private void EditedItem_AfterFailedSaveAsyncEvent(DetailSectionViewModel<TModel> sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the detail itself cancels, an inline new item is taken out of Items, and the
        /// detail is always closed.
        /// </summary>
        private void EditedItem_AfterSuccessfulCancelAsyncEvent(DetailSectionViewModel<TModel> sender, EventArgs e)
        {
            if (ShallAddToItemsOnAddNewItem(sender, sender.IsNew, out var listItemVm))
            {
                Items.Remove((TListItemViewModel)listItemVm);
            }

            EditedItem = null;
        }

        /// <summary>
        /// After the detail itself saves, an inline new item becomes the selection, and a
        /// non-inline new item gets a list entry that is selected; an existing item keeps the list
        /// as it is. In every case the detail is then closed.
        /// </summary>
        private void EditedItem_AfterSuccessfulSaveAsyncEvent(DetailSectionViewModel<TModel> sender, AfterSuccessfulSaveEventArgs e)
        {
            if (ShallAddToItemsOnAddNewItem(sender, e.WasNewItem, out var listItemVm))
            {
                CurrentItem = (TListItemViewModel)listItemVm;
            }
            else if (e.WasNewItem)
            {
                GetNewListItemIfNeededAndSetAsCurrent(sender);
            }
            else
            {
            }

            EditedItem = null;
        }

        /// <summary>
        /// A detail that is also a list item is selected without being added. Otherwise a list item
        /// is built from the detail's model and appended, then selected.
        /// </summary>
        private void GetNewListItemIfNeededAndSetAsCurrent(DetailSectionViewModel<TModel> detailVm)
        {
            var listItemVm = detailVm as IListItemViewModel<TModel>;
            if (listItemVm == null)
            {
                listItemVm = GetNewListItemViewModel(detailVm.Model);
                Items.Add((TListItemViewModel)listItemVm);
            }

            var newCurrentItem = (TListItemViewModel)listItemVm;
            // If the cast gives null, the previous selection is kept.
            CurrentItem = newCurrentItem != null ? newCurrentItem : CurrentItem;
        }

        /// <summary>
        /// True only for inline editing of a new item whose detail is also a list item; for
        /// example, inline on, wasNew true and a detail implementing the list item interface gives
        /// true. The out value is set even when the result is false.
        /// </summary>
        private bool ShallAddToItemsOnAddNewItem(DetailSectionViewModel<TModel> sender, bool wasNew, out IListItemViewModel<TModel> listItemVm)
        {
            listItemVm = sender as IListItemViewModel<TModel>;
            return UseInlineEditing & wasNew && listItemVm != null;
        }

        private void EditedItem_BeforeDeleteAsyncEvent(DetailSectionViewModel<TModel> sender, CancelEventArgs e)
        {
        }

        private void EditedItem_BeforeSaveAsyncEvent(DetailSectionViewModel<TModel> sender, CancelEventArgs e)
        {
        }

        private void EditedItem_OnCancelAsyncEvent(DetailSectionViewModel<TModel> sender, EventArgs e)
        {
        }

        private void EditedItem_OnSaveAsyncEvent(DetailSectionViewModel<TModel> sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any property change on the edited detail rebuilds the commands, so changes to IsNew,
        /// IsReadOnly or IsEditable update the buttons.
        /// </summary>
        protected void EditedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateCommands();
        }

        /// <summary>
        /// Must subscribe exactly the handlers that UnregisterFromEditedItemsEvents removes, or a
        /// detail that has been replaced would keep calling into this section.
        /// </summary>
        private void RegisterForEditedItemsEvents(DetailSectionViewModel<TModel> editedItem)
        {
            editedItem.AfterFailedCancelAsyncEvent += EditedItem_AfterFailedCancelAsyncEvent;
            editedItem.AfterFailedSaveAsyncEvent += EditedItem_AfterFailedSaveAsyncEvent;

            editedItem.AfterSuccessfulCancelAsyncEvent += EditedItem_AfterSuccessfulCancelAsyncEvent;
            editedItem.AfterSuccessfulSaveAsyncEvent += EditedItem_AfterSuccessfulSaveAsyncEvent;

            editedItem.BeforeDeleteAsyncEvent += EditedItem_BeforeDeleteAsyncEvent;
            editedItem.BeforeSaveAsyncEvent += EditedItem_BeforeSaveAsyncEvent;
            editedItem.OnCancelAsyncEvent += EditedItem_OnCancelAsyncEvent;
            editedItem.OnSaveAsyncEvent += EditedItem_OnSaveAsyncEvent;
            editedItem.PropertyChanged += EditedItem_PropertyChanged;
        }

        /// <summary>
        /// Mirror of the registration; the EditedItem setter and ClearData call it before dropping
        /// a detail.
        /// </summary>
        private void UnregisterFromEditedItemsEvents(DetailSectionViewModel<TModel> editedItem)
        {
            editedItem.AfterFailedCancelAsyncEvent -= EditedItem_AfterFailedCancelAsyncEvent;
            editedItem.AfterFailedSaveAsyncEvent -= EditedItem_AfterFailedSaveAsyncEvent;

            editedItem.AfterSuccessfulCancelAsyncEvent -= EditedItem_AfterSuccessfulCancelAsyncEvent;
            editedItem.AfterSuccessfulSaveAsyncEvent -= EditedItem_AfterSuccessfulSaveAsyncEvent;

            editedItem.BeforeDeleteAsyncEvent -= EditedItem_BeforeDeleteAsyncEvent;
            editedItem.BeforeSaveAsyncEvent -= EditedItem_BeforeSaveAsyncEvent;
            editedItem.OnCancelAsyncEvent -= EditedItem_OnCancelAsyncEvent;
            editedItem.OnSaveAsyncEvent -= EditedItem_OnSaveAsyncEvent;
            editedItem.PropertyChanged -= EditedItem_PropertyChanged;
        }

        #endregion
    }
}
