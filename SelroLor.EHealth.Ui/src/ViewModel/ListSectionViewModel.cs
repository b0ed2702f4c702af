/*
 * Base view model for a list section that holds an IList of rows and lets one row at a time be
 * added, viewed, edited, saved or deleted through a single wrapper item held in EditedItem. The
 * command bar is rebuilt from that wrapper's state: with no wrapper it shows Add, Show and Delete;
 * with a new or writable wrapper it shows Save and Cancel; with a read-only wrapper it shows Edit
 * and Back. Derived classes supply the rows and wrappers through the abstract members, and can
 * veto or carry out each step by overriding the Before/On hooks, which all allow the step by
 * default. Handlers are async void, so each re-checks its command's CanExecute first, and the
 * synchronous parts of Edit and Save set IsBusy to block other commands while they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public abstract class ListSectionViewModel<TModel> : SectionViewModelBase
    {
        #region fields

        /// <summary>
        /// Flags read by the list and detail command sets; changing them through the properties
        /// rebuilds the command bar.
        /// </summary>
        protected bool _isAddable = true;
        protected bool _isDeletable = true;
        protected bool _isEditable = true;
        CommandViewModel _addItemCommandVieModel;
        CommandViewModel _showDetailCommandVieModel;
        CommandViewModel _deleteItemCommandVieModel;
        CommandViewModel _editItemCommandVieModel;
        CommandViewModel _saveCommandViewModel;
        CommandViewModel _cancelCommandViewModel;
        CommandViewModel _goBackCommandViewModel;

        RelayCommand _addItemCommand;
        RelayCommand _showDetailCommand;
        RelayCommand _deleteItemCommand;
        RelayCommand _editItemCommand;
        RelayCommand _saveCommand;
        RelayCommand _cancelCommand;
        RelayCommand _goBackCommand;
        /// <summary>
        /// Row selected in the list; Show, Delete and Edit act on it.
        /// </summary>
        TModel _currentItem;
        /// <summary>
        /// Row created by the last AddItem, kept so Cancel can remove it from the list when a new
        /// item is discarded.
        /// </summary>
        TModel _newRow;
        /// <summary>
        /// Wrapper being viewed or edited; null means the list view is active.
        /// </summary>
        ItemViewModelBase<TModel> _editedItem;
        IList _list;

        #endregion

        #region methods


        /// <summary>
        /// Called from the base constructor after _list is set, so it runs before any derived
        /// constructor body and can rely only on field initializers and the list.
        /// </summary>
        protected abstract void AssignData();

        
        /// <summary>
        /// Wraps a model row in the item view model used for detail and edit; called on both add
        /// and show.
        /// </summary>
        protected abstract ItemViewModelBase<TModel> GetNewItemViewModel(TModel model);

        
        /// <summary>
        /// Creates the blank row that AddItem puts into Items before editing starts.
        /// </summary>
        protected abstract TModel GetNewRow();

        #endregion

        public ListSectionViewModel(IList list)
        {
            _list = list;
            AssignData();
        }

        #region properties

        /// <summary>
        /// Each read rebuilds the inherited _commands collection for the current state, so a
        /// binding that re-reads after a change notification always gets the matching set.
        /// </summary>
        public override FastObservableCollection<CommandViewModel> Commands
        {
            get
            {
                UpdateCommands();
                return _commands;
            }
        }

        public virtual TModel CurrentRow
        {
            get { return _currentItem; }
            set { Set(ref _currentItem, value); }
        }

        /// <summary>
        /// Moves the PropertyChanged handler from the old wrapper to the new one, so only the
        /// current wrapper can trigger command rebuilds, then notifies IsEditing and rebuilds the
        /// bar; assigning the same wrapper again does nothing.
        /// </summary>
        public ItemViewModelBase<TModel> EditedItem
        {
            get { return _editedItem; }
            set
            {
                if (value != _editedItem)
                {
                    if (_editedItem != null)
                    {
                        _editedItem.PropertyChanged -= EditedItem_PropertyChanged;
                    }
                    _editedItem = value;
                    if (_editedItem != null)
                    {
                        _editedItem.PropertyChanged += EditedItem_PropertyChanged;
                    }
                    RaisePropertyChanged(nameof(EditedItem));
                    RaisePropertyChanged(nameof(IsEditing));
                    UpdateCommandsAndRaise();
                }
            }
        }

        public bool IsEditing
        {
            get { return EditedItem != null; }
        }

        
        /// <summary>
        /// Count and HasItems are derived from the list, so replacing it raises both.
        /// </summary>
        public IList Items
        {
            get { return _list; }
            set
            {
                Set(ref _list, value);			
                RaisePropertyChanged(nameof(Count));
                RaisePropertyChanged(nameof(HasItems));
                
            }
        }

        public virtual int Count
        {
            // A null list counts as empty, so HasItems is false rather than throwing.
            get { return Items == null ? 0 : Items.Count; }
        }
        
        public virtual bool HasItems
        {
            get { return Count != 0; }
        }

        
        public virtual bool IsAddable
        {
            get
            {
                return _isAddable;
            }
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
            // Combines the section flag with the edited wrapper's own flag; with no wrapper, as in
            // list mode, it is false whatever the flag says.
            get { return _isEditable && EditedItem != null && EditedItem.IsEditable; }
            // The setter changes only the section flag; the getter may still return false because
            // of the wrapper.
            set
            {
                if (Set(ref _isEditable, value))
                {
                    UpdateCommandsAndRaise();
                }
            }
        }
        

        #endregion

        #region Commands

        #region Remote Commands

        /// <summary>
        /// Command objects are created on first read and reused, so every CommandViewModel and
        /// binding shares one instance and its CanExecute delegate.
        /// </summary>
        public RelayCommand AddItemCommand
        {
            get
            {
                return _addItemCommand ?? (_addItemCommand = new RelayCommand(AddItem, CanAddItem));
            }
        }

        public RelayCommand ShowDetailCommand
        {
            get
            {
                return _showDetailCommand ?? (_showDetailCommand = new RelayCommand(ShowDetail, CanShowDetail));
            }
        }

        public RelayCommand DeleteItemCommand
        {
            get
            {
                return _deleteItemCommand ?? (_deleteItemCommand = new RelayCommand(DeleteItem, CanDeleteItem));
            }
        }
        public RelayCommand EditItemCommand
        {
            get
            {
                return _editItemCommand ?? (_editItemCommand = new RelayCommand(EditItem, CanEditItem));
            }
        }

        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(Save, CanSave));
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(Cancel, CanCancel));
            }
        }
        public RelayCommand GoBackCommand
        {
            get
            {
                return _goBackCommand ?? (_goBackCommand = new RelayCommand(GoBack, CanGoBack));
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the bar and raises Commands without a messenger broadcast, so bound views
        /// re-read the getter.
        /// </summary>
        void UpdateCommandsAndRaise()
        {
            UpdateCommands();
            RaisePropertyChanged<ObservableCollection<CommandViewModel>>(nameof(Commands), null, null, false);
        }

        void UpdateCommands()
        {
            
            if (_commands == null)
            {
                _commands = new FastObservableCollection<CommandViewModel>();
            }



            // Example: after ShowDetail the wrapper has IsNew false; if it is read-only, Edit and
            // Back are shown; once EditItem makes it writable, Save and Cancel replace them; after
            // a successful Save it is read-only again and Edit and Back return.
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

        /// <summary>
        /// Each command set first hides every button currently in the bar and then clears it, so a
        /// button dropped from the new set stays hidden; the order of Add calls gives the order in
        /// the bar.
        /// </summary>
        protected virtual void SetDetailCommands()
        {
            _commands.ToList().ForEach(x => x.IsVisible = false);
            _commands.Clear();
            // Edit is offered only when both the section flag and the wrapper allow it.
            if (IsEditable)
            {
                EditItemCommandVieModel.IsVisible = true;
                _commands.Add(EditItemCommandVieModel);
            }

            GoBackCommandViewModel.IsVisible = true;
            _commands.Add(GoBackCommandViewModel);
        }

        protected virtual void SetEditCommands()
        {
            _commands.ToList().ForEach(x => x.IsVisible = false);
            _commands.Clear();
            SaveCommandViewModel.IsVisible = true;
            CancelCommandViewModel.IsVisible = true;
            _commands.Add(SaveCommandViewModel);
            _commands.Add(CancelCommandViewModel);
            
        }

        /// <summary>
        /// Show is always in the list set, and its own CanExecute requires a selected row; Add and
        /// Delete depend on the section flags.
        /// </summary>
        protected virtual void SetListCommands()
        {
            _commands.ToList().ForEach(x => x.IsVisible = false);
            _commands.Clear();
            if (IsAddable)
            {
                AddItemCommandVieModel.IsVisible = true;
                _commands.Add(AddItemCommandVieModel);
            }

            ShowDetailCommandVieModel.IsVisible = true;
            _commands.Add(ShowDetailCommandVieModel);
            if (IsDeletable)
            {
                DeleteItemCommandVieModel.IsVisible = true;
                _commands.Add(DeleteItemCommandVieModel);
            }
            

            
        }


        

        /// <summary>
        /// Command wrappers are created once with a label, the shared RelayCommand and an icon, and
        /// are reused by every rebuild so their IsVisible state carries over.
        /// </summary>
        public CommandViewModel AddItemCommandVieModel
        {
            get
            {
                return _addItemCommandVieModel ??
                       (_addItemCommandVieModel =
                           new CommandViewModel("Pridať", AddItemCommand,
                                                           SymbolIcon.Add, 16d, ""));

            }
        }

        public CommandViewModel ShowDetailCommandVieModel
        {
            get
            {
                return _showDetailCommandVieModel ??
                       (_showDetailCommandVieModel =
                           new CommandViewModel("Zobraziť", ShowDetailCommand,
                                                           SymbolIcon.List, 16d, ""));

            }
        }

        public CommandViewModel DeleteItemCommandVieModel
        {
            get
            {
                return _deleteItemCommandVieModel ??
                       (_deleteItemCommandVieModel =
                           new CommandViewModel("Odstrániť", DeleteItemCommand,
                                                           SymbolIcon.Delete, 16d, ""));

            }
        }

        public CommandViewModel EditItemCommandVieModel
        {
            get
            {
                return _editItemCommandVieModel ??
                       (_editItemCommandVieModel =
                           new CommandViewModel("Upraviť", EditItemCommand,
                                                           SymbolIcon.Edit, 16d, ""));

            }
        }

        public CommandViewModel SaveCommandViewModel
        {
            get
            {
                return _saveCommandViewModel ??
                       (_saveCommandViewModel =
                           new CommandViewModel("Uložiť", SaveCommand,
                                                           SymbolIcon.Save, 16d, ""));

            }
        }

        public CommandViewModel CancelCommandViewModel
        {
            get
            {
                return _cancelCommandViewModel ??
                       (_cancelCommandViewModel =
                           new CommandViewModel("Zrušiť", CancelCommand,true,false,
                                                           SymbolIcon.Cancel, 16d, ""));

            }
        }

        public CommandViewModel GoBackCommandViewModel
        {
            get
            {
                return _goBackCommandViewModel ??
                       (_goBackCommandViewModel =
                           new CommandViewModel("Späť", GoBackCommand, true, false, 
                                                           SymbolIcon.Back, 16d, ""));

            }
        }
        #endregion


        #region list command handlers

        protected virtual async void AddItem()
        {
            if (!AddItemCommand.CanExecute(null))
                return;
            // Example: with the default hook, a new row is added to Items at once, wrapped as new
            // and writable, and set as EditedItem, which switches the bar to Save and Cancel.
            bool canAdd = await BeforeAdd();
            if (canAdd)
            {
                TModel newRow = GetNewRow();
                _newRow = newRow;
                // The row is in the list while it is being edited; Count and HasItems are raised
                // only after a successful save.
                Items.Add(newRow);
                ItemViewModelBase<TModel> newItem = GetNewItemViewModel(newRow);
                newItem.IsNew = true;
                newItem.IsReadOnly = false;
                


                EditedItem = newItem;
            }
        }

        protected virtual bool CanAddItem()
        {
            return !IsBusy;
        }

        protected virtual async void ShowDetail()
        {
            if (!ShowDetailCommand.CanExecute(null))
                return;
            // Detail view is gated by the same BeforeAdd hook as adding.
            bool canShowDetail = await BeforeAdd();
            if (canShowDetail)
            {
                
                // The wrapper is marked as existing; its IsReadOnly is left as GetNewItemViewModel
                // sets it, and that decides between the detail and edit command sets.
                ItemViewModelBase<TModel> newItem = GetNewItemViewModel(CurrentRow);
                newItem.IsNew = false;



                EditedItem = newItem;
            }
        }

        protected virtual bool CanShowDetail()
        {
            return CurrentRow != null;
        }

        protected virtual async void DeleteItem()
        {
            if (!DeleteItemCommand.CanExecute(null))
                return;
            // The row is removed from Items only if both BeforeDelete and OnDelete return true; if
            // either returns false, a warning is shown and the list is unchanged.
            bool canDelete = await BeforeDelete(CurrentRow);
            if (canDelete)
            {
                if (await OnDelete(CurrentRow))
                {
                    Items.Remove(CurrentRow);
                    RaisePropertyChanged(nameof(Count));
                    RaisePropertyChanged(nameof(HasItems));
                }
                else
                {
                    DialogService.ShowWarning("Nepodarilo sa zrušiť záznam.", 
                                              "Odstraňovanie záznamu", 
                                              MessageBoxButton.OK ,MessageBoxResult.No);
                }
                
            }
            else
            {
                DialogService.ShowWarning("Nepodarilo sa zrušiť záznam.",
                                          "Odstraňovanie záznamu",
                                                                 MessageBoxButton.OK, MessageBoxResult.No);
            }
        }

        protected virtual bool CanDeleteItem()
        {
            return !IsBusy && CurrentRow != null;
        }

        protected virtual void EditItem()
        {
            if (!EditItemCommand.CanExecute(null))
                return;
            // IsBusy blocks Add, Delete, Edit, Save and Cancel while BeforeEdit runs, and the
            // finally block clears it even if the hook throws.
            IsBusy = true;
            try
            {

                if (BeforeEdit(EditedItem))
                {
                    // Making the wrapper writable raises its PropertyChanged, which switches the
                    // bar to Save and Cancel.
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
            return !IsBusy && CurrentRow != null;
        }

        protected virtual async void Save()
        {
            if (!SaveCommand.CanExecute(null))
                return;
            // The item is locked before the hooks run and unlocked again on a veto or a failed
            // save, so it stays read-only only after a successful save.
            SetEditedItemReadOnly(true);
            IsBusy = true;
            try
            {
                if (BeforeSave(EditedItem))
                {
                    
                    if (await OnSave(EditedItem))
                    {
                        // Only a new item leaves the detail view after saving; it was already in
                        // Items, so only the counts need raising before GoBack returns to the
                        // list.
                        if (EditedItem.IsNew)
                        {
                            RaisePropertyChanged(nameof(Count));
                            RaisePropertyChanged(nameof(HasItems));
                            GoBack();
                        }
                    }
                    else
                    {
                       
                        DialogService.ShowWarning("Nepodarilo sa uložiť záznam.", 
                                                  "Ukladanie",
                                                  MessageBoxButton.OK, MessageBoxResult.No);
                        SetEditedItemReadOnly(false);
                    }
                }
                else
                {
                    SetEditedItemReadOnly(false);
                }
            }
            finally
            {
                // Cleared in finally, so IsBusy is reset even when a hook throws; it stays set
                // across the awaited OnSave, which keeps other commands disabled meanwhile.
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
                return;
            // A new item's row is removed from the list and the view returns to the list; an
            // existing item stays in the detail view and goes back to read-only.
            if (BeforeCancel(EditedItem))
            {

                if (EditedItem.IsNew)
                {
                    _list.Remove(_newRow);
                    GoBack();
                }
                else
                {
                    RejectIfModified();
                    SetEditedItemReadOnly(true);
                }

            }

            
        }

        /// <summary>
        /// Requires a non-null EditedItem; every caller runs while an item is being viewed or
        /// edited.
        /// </summary>
        void SetEditedItemReadOnly(bool isReadOnly)
        {
            EditedItem.IsReadOnly = isReadOnly;
        }

        protected virtual bool CanCancel()
        {
            return !IsBusy;
        }

        protected virtual void GoBack()
        {
            if (!GoBackCommand.CanExecute(null))
                return;
            // Clearing the wrapper unsubscribes its handler, raises IsEditing and rebuilds the
            // list command set.
            EditedItem = null;
        }

        protected virtual bool CanGoBack()
        {
            return true;
        }
        #endregion 

        #region Editing methods



        protected virtual bool AfterEdit(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        /// <summary>
        /// Asynchronous hooks return their results through completed tasks, so by default Add,
        /// Show, Delete and OnSave go ahead without waiting.
        /// </summary>
        protected virtual async Task<bool> BeforeAdd()
        {
            return await Task.FromResult(true);
        }

        protected virtual bool BeforeCancel(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        protected virtual async Task<bool> BeforeDelete(TModel model)
        {
            return await Task.FromResult(true);
        }

        protected virtual async Task<bool> OnDelete(TModel model)
        {
            return await Task.FromResult(true);
        }

        protected virtual bool BeforeEdit(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        protected virtual bool BeforeSave(ItemViewModelBase<TModel> item)
        {
            return true;
        }

        protected virtual async Task<bool> OnSave(ItemViewModelBase<TModel> item)
        {
            return await Task.FromResult(true);
        }
        #endregion


        
        void RejectIfModified()
        {
           
        }



       
        /// <summary>
        /// Any property change on the edited wrapper, such as IsReadOnly, IsNew or IsEditable,
        /// rebuilds the command bar and raises Commands.
        /// </summary>
        void EditedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateCommandsAndRaise();
        }

    }
}
