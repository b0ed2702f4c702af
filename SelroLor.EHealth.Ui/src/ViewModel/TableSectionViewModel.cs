/*
 * Base for a section view model that lists rows of TModel and lets the user add, view, edit, save,
 * cancel and delete them. SetData fills DataSet through a derived class, then LoadDataAsync builds
 * the bound Table from it; rows added by AddItemAsync enter both collections and leave both again
 * on cancel or delete. Opening a row wraps it in an item view model held in EditedItem. Whether
 * EditedItem is null, new or read-only decides which buttons UpdateCommands puts in the command
 * list. Derived classes supply rows and item view models and hook saving and deletion through the
 * virtual Before/On methods, while IsBusy disables most commands during async work.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Utils;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public abstract class TableSectionViewModel<TModel> : SectionViewModelBase, IHasItems
    {
        private TModel _currentItem;
        private IList<TModel> _dataSet;
        private IMessage _ehError;
        protected bool _isAddable = true;
        protected bool _isDeletable = true;
        protected bool _isEditable = true;

        private ItemViewModelBase<TModel> _editedItem;
        private FastObservableCollection<TModel> _table;

        private RelayCommand _addItemCommand;
        private RelayCommand _showDetailCommand;
        private RelayCommand _deleteItemCommand;
        private RelayCommand _editItemCommand;
        private RelayCommand _saveCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand _goBackCommand;

        private CommandViewModel _addItemCommandVieModel;
        private CommandViewModel _showDetailCommandVieModel;
        private CommandViewModel _deleteItemCommandVieModel;
        private CommandViewModel _editItemCommandVieModel;
        private CommandViewModel _saveCommandViewModel;
        private CommandViewModel _cancelCommandViewModel;
        private CommandViewModel _goBackCommandViewModel;

        /// <summary>
        /// Pending coding-scheme load shared between calls of LoadCiselnikyWaitForAsync; it is null
        /// when none has started or after a waited load has finished.
        /// </summary>
        private Task _codingSchemesLoadingTask;
        
        public TableSectionViewModel()
        {
            DataSet = new List<TModel>();
            Table = new FastObservableCollection<TModel>();
        }

        /// <summary>
        /// Rebuilds the command list on every read, so the buttons match the current editing state
        /// even if no change event has fired.
        /// </summary>
        public override FastObservableCollection<CommandViewModel> Commands
        {
            get
            {
                UpdateCommands();
                return _commands;
            }
        }

        public virtual TModel CurrentItem
        {
            get => _currentItem;
            set => Set(ref _currentItem, value);
        }

        /// <summary>
        /// Resolved from the SimpleIoc container on each access rather than stored in a field, like
        /// Service below.
        /// </summary>
        public IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public IList<TModel> DataSet
        {
            get => _dataSet;
            private set => Set(ref _dataSet, value);
        }

        public IMessage EhError
        {
            get => _ehError;
            set => Set(ref _ehError, value);
        }
        public EHealthService Service { get => SimpleIoc.Default.GetInstance<EHealthService>(); }
        public FastObservableCollection<TModel> Table
        {
            get { return _table; }
            protected set
            {
                Set(ref _table, value);
                // Count and HasItems are computed from Table, so they are raised explicitly
                // whenever the collection instance is replaced; adding or removing rows inside the
                // collection does not raise them here.
                RaisePropertyChanged("Count");
                RaisePropertyChanged("HasItems");
                RaisePropertyChanged("Table");
            }
        }

        public virtual int Count => Table == null ? 0 : Table.Count;

        public virtual bool HasItems => Count != 0;

        public virtual bool IsAddable
        {
            get { return _isAddable; }
            set
            {
                if (Set(ref _isAddable, value))
                {
                    UpdateCommandsAndRaise();
                }
            }
        }

        public virtual bool IsDeletable
        {
            get { return _isDeletable; }
            set
            {
                if (Set(ref _isDeletable, value))
                {
                    UpdateCommandsAndRaise();
                }
            }
        }

        public virtual bool IsEditable
        {
            // Editing is offered only when the flag is on, an item is open and that item reports
            // IsEditable; with no item open this is false whatever the flag holds.
            get { return _isEditable && EditedItem != null && EditedItem.IsEditable; }
            set
            {
                if (Set(ref _isEditable, value))
                {
                    UpdateCommandsAndRaise();
                }
            }
        }

        public ItemViewModelBase<TModel> EditedItem
        {
            get => _editedItem;
            set
            {
                // The reference check skips resubscribing and rebuilding commands when the same
                // item is assigned again.
                if (value != _editedItem)
                {
                    // The old item is unhooked so its later property changes no longer rebuild
                    // this section's commands.
                    if (_editedItem != null)
                    {
                        _editedItem.PropertyChanged -= EditedItem_PropertyChanged;
                    }
                    _editedItem = value;
                    if (_editedItem != null)
                    {
                        _editedItem.PropertyChanged += EditedItem_PropertyChanged;
                    }
                    RaisePropertyChanged("EditedItem");
                    RaisePropertyChanged("IsEditing");
                    UpdateCommandsAndRaise();
                }
            }
        }

        public bool IsEditing => EditedItem != null;

        /// <summary>
        /// When false, deletion skips the type dialog and always uses CancelSource.
        /// </summary>
        public bool IsDeletionTypeNeeded { get; set; } = true;

        /// <summary>
        /// When false, a deleted row stays in both DataSet and Table after OnDeleteAsync succeeds.
        /// </summary>
        public bool ShallRemoveFromListAfterDelete { get; set; } = true;

        /// <summary>
        /// Each command is created on first use and cached, so the same instance backs the button
        /// every time the command list is rebuilt.
        /// </summary>
        public RelayCommand AddItemCommand => _addItemCommand ?? (_addItemCommand = new RelayCommand(AddItemAsync, CanAddItem));

        public RelayCommand ShowDetailCommand => _showDetailCommand ?? (_showDetailCommand = new RelayCommand(ShowDetailAsync, CanShowDetail));

        public RelayCommand DeleteItemCommand => _deleteItemCommand ?? (_deleteItemCommand = new RelayCommand(DeleteItemAsync, CanDeleteItem));

        public RelayCommand EditItemCommand => _editItemCommand ?? (_editItemCommand = new RelayCommand(EditItem, CanEditItem));

        public RelayCommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(SaveAsync, CanSave));

        public RelayCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(Cancel, CanCancel));

        public RelayCommand GoBackCommand => _goBackCommand ?? (_goBackCommand = new RelayCommand(GoBack, CanGoBack));

        /// <summary>
        /// Commands is computed and has no setter, so its change is raised by hand after the list
        /// is rebuilt.
        /// </summary>
        private void UpdateCommandsAndRaise()
        {
            UpdateCommands();
            RaisePropertyChanged("Commands");
        }

        private void UpdateCommands()
        {
            if (_commands == null)
            {
                _commands = new FastObservableCollection<CommandViewModel>();
            }

            // Three modes: no open item shows list commands; an item that is new or writable shows
            // Save and Cancel; an existing read-only item shows Back and, if IsEditable, Edit.
            // Example: after AddItemAsync sets IsNew true and IsReadOnly false, the second branch
            // applies; after an existing item is saved it stays read-only, so the third applies.
            if (!IsEditing)
            {
                SetListCommands();
            }
            else
            {
                if (EditedItem.IsNew || !EditedItem.IsReadOnly)
                {
                    SetEditCommands();
                }
                else
                {
                    SetDetailCommands();
                }
            }
        }

        protected virtual void SetDetailCommands()
        {
            RemoveCurrentCommands();

            AddCommand(GoBackCommandViewModel);

            if (IsEditable)
            {
                AddCommand(EditItemCommandVieModel);
            }
        }

        protected virtual void SetEditCommands()
        {
            RemoveCurrentCommands();

            AddCommand(SaveCommandViewModel);
            AddCommand(CancelCommandViewModel);
        }

        protected virtual void SetListCommands()
        {
            RemoveCurrentCommands();

            if (IsAddable)
            {
                AddCommand(AddItemCommandVieModel);
            }

            // Show detail is added whatever the flags say; its CanExecute still needs a selected
            // CurrentItem.
            AddCommand(ShowDetailCommandVieModel);

            if (IsDeletable)
            {
                AddCommand(DeleteItemCommandVieModel);
            }
        }

        /// <summary>
        /// Each button view model is cached like its command, so rebuilding the list reuses the
        /// same instances.
        /// </summary>
        public CommandViewModel AddItemCommandVieModel => _addItemCommandVieModel ?? (_addItemCommandVieModel = new CommandViewModel("Pridať", AddItemCommand, SymbolFonts.AddNew));

        public CommandViewModel ShowDetailCommandVieModel => _showDetailCommandVieModel ?? (_showDetailCommandVieModel = new CommandViewModel("Zobraziť", ShowDetailCommand, SymbolIcon.List, 16));

        public CommandViewModel DeleteItemCommandVieModel => _deleteItemCommandVieModel ?? (_deleteItemCommandVieModel = new CommandViewModel("Stornovať", DeleteItemCommand, SymbolIcon.Delete, 16));

        public CommandViewModel EditItemCommandVieModel => _editItemCommandVieModel ?? (_editItemCommandVieModel = new CommandViewModel("Upraviť", EditItemCommand, SymbolIcon.Edit, 16));

        public CommandViewModel SaveCommandViewModel => _saveCommandViewModel ?? (_saveCommandViewModel = new CommandViewModel("Odoslať", SaveCommand, SymbolFonts.Send));

        public CommandViewModel CancelCommandViewModel => _cancelCommandViewModel ?? (_cancelCommandViewModel = new CommandViewModel("Zrušiť", CancelCommand, true, false, SymbolIcon.Cancel, 16));

        public CommandViewModel GoBackCommandViewModel => _goBackCommandViewModel ?? (_goBackCommandViewModel = new CommandViewModel("Späť", GoBackCommand, true, false, SymbolIcon.Back, 16));

        protected virtual async void AddItemAsync()
        {
            // The guard applies CanAddItem even when the method is called without going through
            // the command.
            if (!AddItemCommand.CanExecute(null))
            {
                return;
            }

            if (await BeforeAddAsync())
            {
                // The new row goes into DataSet and Table before its item view model is built, so
                // it shows in the list at once; Cancel removes it from both while it is still new.
                var newRow = GetNewRow();
                DataSet.Add(newRow);
                Table.Add(newRow);
                var newItem = await GetNewItemAsync(newRow);
                // IsNew true and IsReadOnly false make UpdateCommands pick Save and Cancel when
                // EditedItem is assigned below.
                newItem.IsNew  = true;
                newItem.IsReadOnly = false;
                EditedItem = newItem;
            }
        }

        protected virtual bool CanAddItem()
        {
            return !IsBusy;
        }

        protected virtual async void ShowDetailAsync()
        {
            if (!ShowDetailCommand.CanExecute(null))
            {
                return;
            }

            // Opening an existing row passes the same BeforeAddAsync gate as adding; a false
            // result leaves nothing open.
            if (await BeforeAddAsync())
            {
                var newItem = await GetNewItemAsync(CurrentItem);
                // IsReadOnly is left as GetNewItemAsync returned it, which decides between detail
                // commands and edit commands.
                newItem.IsNew = false;
                EditedItem = newItem;
            }
        }

        protected virtual bool CanShowDetail()
        {
            return CurrentItem != null;
        }

        protected virtual async void DeleteItemAsync()
        {
            if (!DeleteItemCommand.CanExecute(null))
            {
                return;
            }

            var deletionReason = (IDictionary<string, object>)DialogService.ShowInput("Dôvod;len:2000;req", "Zadajte dôvod na zrušenie záznamu:", "Zrušiť záznam");
            // A null result or a blank reason under the key "Dôvod" stops the deletion with a
            // warning before any hook runs.
            if (deletionReason == null || string.IsNullOrWhiteSpace((string)deletionReason["Dôvod"]))
            {
                DialogService.ShowWarning("Dôvod zrušenia je povinný.", "Zrušiť záznam", MessageBoxButton.OK, MessageBoxResult.No);
                return;
            }

            // The type comes from a dialog unless IsDeletionTypeNeeded is false; a null type means
            // the user backed out, and nothing is deleted.
            TypZruseniaZaznamu? deletionType;
            if(IsDeletionTypeNeeded)
                deletionType = await GetDeletionType();
            else
                deletionType = TypZruseniaZaznamu.CancelSource;
            if (deletionType == null)
            {
                return;
            }

            // Clearing the previous error first means EhError afterwards reflects only this
            // attempt; IsBusy disables add, delete, edit, save and cancel until finally resets it.
            EhError = null;
            IsBusy = true;
            try
            {
                // Both hooks get CurrentItem, and the row is removed from the lists only if
                // neither throws.
                await BeforeDeleteAsync(CurrentItem);
                await OnDeleteAsync(CurrentItem, (string)deletionReason["Dôvod"], deletionType.Value);

                if (ShallRemoveFromListAfterDelete)
                {
                    DataSet.Remove(CurrentItem);
                    Table.Remove(CurrentItem);
                    // Removing a row from Table does not raise this class's Count or HasItems, so
                    // they are raised here.
                    RaisePropertyChanged("Count");
                    RaisePropertyChanged("HasItems");
                    RaisePropertyChanged("Table");
                }
            }
            catch (EhException ex)
            {
                // EhException carries a ready error for the view, while any other exception is
                // wrapped with a fixed heading; either way an open item, if any, is made writable
                // again.
                EhError = ex.EhError;
                SetEditedItemReadOnly(false);
            }
            catch (Exception ex)
            {
                EhError = new ErrorMessage(ex.Message, "Zrušenie záznamu sa nepodarilo.");
                SetEditedItemReadOnly(false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Maps the dialog choice to a deletion type: "cancelAction" gives null, "invalidate" gives
        /// Neplatny, and any other value, including "cancel", gives CancelSource.
        /// </summary>
        private async Task<TypZruseniaZaznamu?> GetDeletionType()
        {
            CustomMessageDialogResult dialogResult = (CustomMessageDialogResult)DialogService.ShowCustomMessageDialog(
                "Stornovať záznam: záznam bol zapísaný do pacientskeho sumáru chybne, " +
                "nemal byť jeho súčasťou\n\n" +
                "Zneplatniť záznam: záznam mal opodstatnenie v rámci pacientskeho sumáru, " +
                "no už nie je dôležitý",
                "Vyberte typ zrušenia",
                "cancel;Stornovať záznam\ninvalidate;Zneplatniť záznam\ncancelAction;Zrušiť;cancel",
                MessageBoxImage.Question,
                2,
                "caption",
                false);

            if (dialogResult.Value == "cancelAction")
            {
                return null;
            }

            var deletionType = TypZruseniaZaznamu.CancelSource;
            if (dialogResult.Value == "invalidate")
            {
                deletionType = TypZruseniaZaznamu.Neplatny;
            }
            return await Task.FromResult(deletionType);
        }

        protected virtual bool CanDeleteItem()
        {
            return !IsBusy && CurrentItem != null;
        }

        protected virtual void EditItem()
        {
            if (!EditItemCommand.CanExecute(null))
            {
                return;
            }
            // IsBusy wraps the hook, so commands are disabled while BeforeEdit runs and re-enabled
            // even if it throws.
            IsBusy = true;
            try
            {
                // Making the item writable moves the section to Save and Cancel, provided the item
                // raises PropertyChanged for it and so reaches UpdateCommandsAndRaise.
                if (BeforeEdit(EditedItem))
                {
                    SetEditedItemReadOnly(false);
                }                
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected virtual bool CanEditItem()
        {
            return !IsBusy && CurrentItem != null;
        }

        protected virtual async void SaveAsync()
        {
            if (!SaveCommand.CanExecute(null))
            {
                return;
            }

            // The item is locked before the save hooks run and unlocked only on failure, so a
            // successful save leaves an existing item in read-only detail view.
            SetEditedItemReadOnly(true);
            EhError = null;
            IsBusy = true;
            try
            {
                await BeforeSaveAsync(EditedItem);
                await OnSaveAsync(EditedItem);

                // Setting Table to null and back makes bound views see the collection replaced
                // twice, so they re-read every row, including values the save changed inside
                // existing rows.
                var backup = Table;
                Table = null;
                Table = backup;

                RaisePropertyChanged("Count");
                RaisePropertyChanged("HasItems");
                RaisePropertyChanged("Table");
                // CurrentItem is raised so bindings re-read the selection against the re-set
                // table.
                RaisePropertyChanged("CurrentItem");

                // A new item returns to the list after saving; an existing one stays open.
                if (EditedItem.IsNew)
                {
                    GoBack();
                }
            }
            catch (EhException ex)
            {
                EhError = ex.EhError;
                SetEditedItemReadOnly(false);
            }
            catch (Exception ex)
            {
                EhError = new ErrorMessage(ex.Message, "Ukladanie záznamu sa nepodarilo.");
                SetEditedItemReadOnly(false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected virtual bool CanSave()
        {
            return !IsBusy;
        }

        protected virtual void Cancel()
        {
            if (!CancelCommand.CanExecute(null))
            {
                return;
            }

            // A false hook result leaves the item open and unchanged.
            if (!BeforeCancel(EditedItem))
            {
                return;
            }

            // A new row was inserted by AddItemAsync, so cancelling removes its model from both
            // lists and closes it; an existing item is only made read-only again.
            if (EditedItem.IsNew)
            {
                DataSet.Remove(EditedItem.Model);
                Table.Remove(EditedItem.Model);
                GoBack();
            }
            else
            {
                RejectChangesIfModified();
                SetEditedItemReadOnly(true);
            }
        }

        protected virtual bool CanCancel()
        {
            return !IsBusy;
        }

        protected virtual void GoBack()
        {
            if (!GoBackCommand.CanExecute(null))
            {
                return;
            }

            // Clearing EditedItem returns the section to list commands through the EditedItem
            // setter.
            EditedItem = null;
        }

        protected virtual bool CanGoBack()
        {
            return EditedItem != null;
        }

        /// <summary>
        /// Expects SetData to have filled DataSet first; the parameter is not used here.
        /// </summary>
        public override Task LoadDataAsync(object parameter)
        {
            return AssignDataAsync();
        }
        public virtual async Task AssignDataAsync()
        {
            // A null DataSet, as when GetOwnDataSet returned null, yields an empty table without
            // calling the derived loader.
            if(DataSet != null)
                Table = await this.GetOwnTableFromDataSetAsync();
            else
                Table = new FastObservableCollection<TModel>();

        }

        public void SetData(object data)
        {
            DataSet = GetOwnDataSet(data);
        }

        protected abstract IList<TModel> GetOwnDataSet(object data);

        protected abstract Task<FastObservableCollection<TModel>> GetOwnTableFromDataSetAsync();

        /// <summary>
        /// Starts loading the coding schemes at most once while a load is pending. When shallWait
        /// is true it awaits that load and clears the task; without waiting the task stays stored,
        /// and another load starts only after a wait has cleared it or the load has failed, while
        /// AreCodingSchemesLoaded is still false.
        /// </summary>
        protected virtual async Task LoadCiselnikyWaitForAsync(bool shallWait)
        {
            if (!AreCodingSchemesLoaded && (_codingSchemesLoadingTask == null || _codingSchemesLoadingTask.IsFaulted))
            {
                _codingSchemesLoadingTask = LoadCiselnikyAsync();
            }
            if (shallWait && _codingSchemesLoadingTask != null)
            {
                await _codingSchemesLoadingTask;
                _codingSchemesLoadingTask = null;
            }
        }

        /// <summary>
        /// The base version loads nothing and completes at once; derived sections override it with
        /// their own load.
        /// </summary>
        protected virtual Task LoadCiselnikyAsync()
        {
            return Task.CompletedTask;
        }

        protected abstract Task<ItemViewModelBase<TModel>> GetNewItemAsync(TModel model);

        protected abstract TModel GetNewRow();

        protected virtual bool AfterEdit(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        protected virtual Task<bool> BeforeAddAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The base hook clears the previous error before a cancel goes ahead.
        /// </summary>
        protected virtual bool BeforeCancel(ItemViewModelBase<TModel> item)
        {
            EhError = null;
            return true;
        }

        protected virtual Task BeforeDeleteAsync(TModel model)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnDeleteAsync(TModel model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            return Task.CompletedTask;
        }

        protected virtual bool BeforeEdit(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        protected virtual Task BeforeSaveAsync(ItemViewModelBase<TModel> item)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnSaveAsync(ItemViewModelBase<TModel> item)
        {
            return Task.CompletedTask;
        }

        private void RejectChangesIfModified()
        {
        }

        /// <summary>
        /// Does nothing with no item open, so the failure paths in DeleteItemAsync and SaveAsync
        /// can call it either way.
        /// </summary>
        private void SetEditedItemReadOnly(bool isReadOnly)
        {
            if (EditedItem != null)
            {
                EditedItem.IsReadOnly = isReadOnly;
            }
        }

        /// <summary>
        /// Any property change on the open item rebuilds the commands, so they follow its IsNew,
        /// IsReadOnly and IsEditable state.
        /// </summary>
        private void EditedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateCommandsAndRaise();
        }
        /// <summary>
        /// Checked by LoadCiselnikyWaitForAsync before starting a load; while it is true no new
        /// load starts.
        /// </summary>
        protected bool AreCodingSchemesLoaded { get; set; }

    }
}
