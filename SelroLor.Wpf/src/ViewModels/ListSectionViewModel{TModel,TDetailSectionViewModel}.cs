using GalaSoft.MvvmLight.CommandWpf;

using Nito.Mvvm.CalculatedProperties;

using SelroLor.Wpf.Fx;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace SelroLor.Wpf.ViewModels
{
   /// <summary>
   /// Base class for viewmodel of "Listsection" which shows a list of items with possible CRUD command
   /// (Create, Read, Update, Delete). 
   /// </summary>
   /// <typeparam name="TModel">Type of Model</typeparam>
   /// <typeparam name="TDetailSectionViewModel">Type of viewmodel for CRUD</typeparam>
   public abstract class ListSectionViewModel<TModel, TDetailSectionViewModel> : SectionViewModelBase, IHasItems
                                        where TDetailSectionViewModel : DetailSectionViewModel<TModel>, new()
   {


      #region Fields
      private TDetailSectionViewModel _editedItem;
      private ICollectionView _itemsView;
      private RelayCommand _addNewItemCommand;
      private RelayCommand _showDetailCommand;
      private RelayCommand _deleteItemCommand;
      private RelayCommand _editItemCommand;
      private RelayCommand _saveCommand;
      private RelayCommand _cancelCommand;
      private CommandViewModel _addItemCommandVieModel;
      private CommandViewModel _showDetailCommandVieModel;
      private CommandViewModel _deleteItemCommandVieModel;
      private CommandViewModel _editItemCommandVieModel;
      private CommandViewModel _saveCommandViewModel;
      private CommandViewModel _cancelCommandViewModel;
      #endregion


      #region Properties
      /// <summary>
      /// Shall confirm deletion.
      /// </summary>
      /// <value>True or false</value>
      public bool ShallConfirmDeletion { get; set; } = true;
      #endregion


      #region Constructors
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="list">List of items</param>
      public ListSectionViewModel(IList<TModel> list)
      {
         // Runs from the constructor, so an override of AssignData executes before the derived
         // constructor body has set its own fields.
         AssignData(list);
      }
      #endregion


      #region Methods

      /// <summary>
      /// Can closing is relevant only if IsEditing.
      /// </summary>
      /// <returns>True, if editing anything</returns>
      public override Task<bool> CanCloseAsync()
      {
         // Returning false while EditedItem is set keeps the section open until the edit is saved
         // or cancelled.
         return Task.FromResult(!IsEditing);
      }

      #endregion



      #region Bindable Properties
      /// <summary>
      /// Current read-only item.
      /// </summary>
      /// <value>The current item</value>
      public virtual TModel CurrentItem
      {
         get { return PropertyHelper.Get(default(TModel)); }
         set { PropertyHelper.Set(value); }
      }

      /// <summary>
      /// Edited item - detail at Create, Edit and sometimes
      /// also Show operation (if overriden properly).
      /// </summary>
      /// <value>Listsection whe Detail is currently edited</value>
      public TDetailSectionViewModel EditedItem
      {
         get { return _editedItem; }
         set
         {
            // Assigning the same instance again neither re-subscribes nor raises notifications, so
            // the handler is attached at most once per item.
            if (value != _editedItem)
            {
               if (_editedItem != null)
               {
                  // Detaching from the old item first keeps a replaced detail from still calling
                  // UpdateCommands on this list.
                  _editedItem.PropertyChanged -= EditedItem_PropertyChanged;
               }

               _editedItem = value;

               if (_editedItem != null)
               {
                  _editedItem.PropertyChanged += EditedItem_PropertyChanged;
               }

               RaisePropertyChanged(nameof(EditedItem));
               // IsEditing is derived from EditedItem and has no setter, so its change must be
               // raised here by hand, and the command set follows it.
               RaisePropertyChanged<bool>(nameof(IsEditing));
               UpdateCommands();
            }
         }
      }
      /// <summary>
      /// Count of items.
      /// </summary>
      /// <value>The count</value>
      public virtual int Count { get { return PropertyHelper.Calculated(() => Items?.Count ?? 0); } }

      /// <summary>
      /// Has any items.
      /// </summary>
      /// <value>True, if has items</value>
      public virtual bool HasItems { get { return PropertyHelper.Calculated(() => Count != 0); } }

      /// <summary>
      /// Property diferent from IsBusy indicating, that we are editing a current item.
      /// </summary>
      /// <value>true, if is editing</value>
      public bool IsEditing
      {
         get
         {
            return EditedItem != null;
         }
      }
      /// <summary>
      /// Shall enter detail view directlyy, without pressing Edit. I.e. on ShowDetailCommand.
      /// </summary>
      /// <value>True, if using direct editing</value>
      public bool UseDirectEditing
      {
         get { return PropertyHelper.Get(false); }
         set { PropertyHelper.Set(value); }
      }

      /// <summary>
      /// Indicates if collection is modified but not yet saved.
      /// </summary>
      /// <value>true, if anything modified</value>
      public virtual bool IsModified
      {
         get { return false; }
      }
      #endregion


      #region Collection Properties
      /// <summary>
      /// Gets or sets the items view.
      /// </summary>
      /// <value>The items view.</value>
      protected ICollectionView ItemsView
      {
         get { return _itemsView; }
         set
         {
            if (_itemsView != null)
            {
               // Clearing the filter on the old view matters because GetDefaultView returns a
               // shared view, which would otherwise keep filtering with this instance's predicate.
               _itemsView.Filter = null;
               _itemsView = null;
            }
            _itemsView = value;
            if (value != null)
            {
               // Refresh applies the filter to items that are already in the collection; setting
               // Filter alone is not relied on here.
               _itemsView.Filter = LocalFilterConditions;
               _itemsView.Refresh();
            }
         }
      }
      /// <summary>
      /// Filtering.
      /// </summary>
      /// <param name="itemVm"></param>
      /// <returns>True to show in filtered collection, false otherwise</returns>
      protected virtual bool LocalFilterConditions(Object itemVm)
      {
         return true;
      }
      /// <summary>
      /// Entire content of the list.
      /// </summary>
      /// <value>Items.</value>
      public virtual FastObservableCollection<TModel> Items
      {
         get { return PropertyHelper.Get<FastObservableCollection<TModel>>(null); }
         set
         {
            PropertyHelper.Set(value);
            // The view is reset even when value is null, so ItemsView never points at a previous
            // collection.
            ItemsView = null;
            if (value != null)
            {
               ItemsView = CollectionViewSource.GetDefaultView(value);
            }
         }
      }

      #endregion


      #region Commands

      #region properties - virtual
      /// <summary>
      /// Commandc for adding new item is allowed.
      /// </summary>
      /// <value>true, if IsAddable</value>
      protected bool _isAddable = true;
      public virtual bool IsAddable
      {
         get { return _isAddable; }
         set
         {
            // Set returns true only on a real change, so the command list is rebuilt only when the
            // flag flips.
            if (Set(ref _isAddable, value))
            {
               UpdateCommands();
            }
         }
      }

      /// <summary>
      /// Commandc for deletion is allowed.
      /// </summary>
      /// <value>true, if IsDeletable</value>
      protected bool _isDeletable = true;

      public virtual bool IsDeletable
      {
         get { return _isDeletable; }
         set
         {
            if (Set(ref _isDeletable, value))
            {
               UpdateCommands();
            }
         }
      }

      /// <summary>
      /// Commandc for editing is allowed.
      /// </summary>
      /// <value>true, if IsEditable</value>
      protected bool _isEditable = true;
      public virtual bool IsEditable
      {
         // The detail can also veto editing; with no EditedItem only the local flag counts.
         get { return _isEditable && ((EditedItem as DetailSectionViewModel<TModel>)?.IsEditable ?? true); }
         set
         {
            if (Set(ref _isEditable, value))
            {
               UpdateCommands();
            }
         }
      }

      #endregion


      #region Private RelayCommands
      /// <summary>
      /// Command for creation of new item.
      /// </summary>
      /// <value>Command for  creation of new item</value>
      public RelayCommand AddNewItemCommand
      {
         get { return _addNewItemCommand ?? (_addNewItemCommand = new RelayCommand(AddNewItem, CanAddNewItem)); }
      }
      /// <summary>
      /// Command for showing detail of an item.
      /// </summary>
      /// <value>Command for  showing detail of an item.</value>
      public RelayCommand ShowDetailCommand
      {
         get { return _showDetailCommand ?? (_showDetailCommand = new RelayCommand(ShowDetail, CanShowDetail)); }
      }
      /// <summary>
      /// Command for deletion of an item.
      /// </summary>
      /// <value>Command for  deletion of an item.</value>
      public RelayCommand DeleteItemCommand
      {
         get { return _deleteItemCommand ?? (_deleteItemCommand = new RelayCommand(DeleteItem, CanDeleteItem)); }
      }
      /// <summary>
      /// Command for editing of an item.
      /// </summary>
      /// <value>Command for  editing of an item.</value>
      public RelayCommand EditItemCommand
      {
         get { return _editItemCommand ?? (_editItemCommand = new RelayCommand(EditItem, CanEditItem)); }
      }
      /// <summary>
      /// Command to save added or edited object.
      /// </summary>
      /// <value>Command to save added or edited object.</value>
      public RelayCommand SaveItemCommand
      {
         // The async lambda becomes an async void delegate; exceptions are caught inside
         // ExecuteSaveItemCommand so they do not reach the dispatcher.
         get { return _saveCommand ?? (_saveCommand = new RelayCommand(async () => await ExecuteSaveItemCommand(), CanExecuteSaveItemCommand)); }
      }
      /// <summary>
      /// Command to cancel changes to an object being added or edited.
      /// </summary>
      /// <value>Command to cancel changes to an object being added or edited.</value>
      public RelayCommand CancelItemCommand
      {
         get { return _cancelCommand ?? (_cancelCommand = new RelayCommand(async () => await ExecuteCancelItemCommand(), CanExecuteCancelCommand)); }
      }

      /// <summary>
      /// Setup commands according the IsEditing property.
      /// </summary>
      void UpdateCommands()
      {
         // Notifications stay suspended while the list is rebuilt and are released once by
         // NotifyChanges, giving bound views a single update.
         ClearCommands(shallSuspendNotification: true);
         if (!IsEditing)
         {
            // Branch order matters: no detail gives list commands, a new or writable detail gives
            // Save and Cancel, and a read-only existing detail gives Edit.
            SetListCommands();
         }
         else if (EditedItem != null && (EditedItem.IsNew || !EditedItem.IsReadOnly))
         {
            // editacia (new a existujuci)
            SetEditCommands();
         }
         else
         {
            SetDetailCommands();
         }

         // This must run on every path; otherwise the suspension started by ClearCommands would
         // never end.
         Commands.NotifyChanges();
      }
      #endregion

      #region methods returning particular groups of commands
      protected virtual void SetDetailCommands()
      {
         if (IsEditable)
         {
            // Visibility is set before adding because ClearCommands hid every command it removed.
            EditItemCommandVieModel.IsVisible = true;
            Commands.Add(EditItemCommandVieModel);
         }
      }
      protected virtual void SetEditCommands()
      {
         SaveCommandViewModel.IsVisible = true;
         CancelCommandViewModel.IsVisible = true;
         Commands.Add(SaveCommandViewModel);
         Commands.Add(CancelCommandViewModel);
      }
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


      #region command viewmodels
      /// <summary>
      /// Command viewmodel for addition of new item.
      /// </summary>
      /// <value>Command VM for addition of new item</value>
      public CommandViewModel AddItemCommandVieModel
      {
         get { return _addItemCommandVieModel ?? (_addItemCommandVieModel = new CommandViewModel("Pridať", AddNewItemCommand, Wpf.Fx.SymbolFonts.AddNew)); }
      }
      /// <summary>
      /// Command viewmodel for showing detail.
      /// </summary>
      /// <value>Command VM for showing detail</value>
      public CommandViewModel ShowDetailCommandVieModel
      {
         get { return _showDetailCommandVieModel ?? (_showDetailCommandVieModel = new CommandViewModel("Zobraziť", ShowDetailCommand, Wpf.Fx.SymbolFonts.ShowDetail)); }
      }
      /// <summary>
      /// Command viewmodel for deletion.
      /// </summary>
      /// <value>Command VM for deletion</value>
      public CommandViewModel DeleteItemCommandVieModel
      {
         get { return _deleteItemCommandVieModel ?? (_deleteItemCommandVieModel = new CommandViewModel("Odstrániť", DeleteItemCommand, Wpf.Fx.SymbolFonts.Delete)); }
      }
      /// <summary>
      /// Command viewmodel for editoration of an item.
      /// </summary>
      /// <value>Command VM for creation of new item</value>
      public CommandViewModel EditItemCommandVieModel
      {
         get { return _editItemCommandVieModel ?? (_editItemCommandVieModel = new CommandViewModel("Upraviť", EditItemCommand, Wpf.Fx.SymbolFonts.Edit)); }
      }
      /// <summary>
      /// Command VM for Save operation.
      /// </summary>
      /// <value>Command VM for Save operation</value>
      public CommandViewModel SaveCommandViewModel
      {
         get { return _saveCommandViewModel ?? (_saveCommandViewModel = new CommandViewModel("Uložiť", SaveItemCommand, Wpf.Fx.SymbolFonts.Save)); }
      }

      /// <summary>
      /// Command viewodel for Cancel operation.
      /// </summary>
      /// <value>Command VM for Cancel operation</value>
      public CommandViewModel CancelCommandViewModel
      {
         // Unlike the other command viewmodels, this one uses the constructor overload with two
         // extra flags.
         get { return _cancelCommandViewModel ?? (_cancelCommandViewModel = new CommandViewModel("Zrušiť", CancelItemCommand, true, false, Wpf.Fx.SymbolFonts.Cancel)); }
      }
      #endregion

      #region implementation of commands (encapsulating methods)

      protected virtual async void AddNewItem()
      {
         // A guard is repeated here because the method can be called directly, not only through
         // the bound command.
         if (!AddNewItemCommand.CanExecute(null)) return;

         // Returning false from the hook cancels the add without showing a message.
         if (await BeforeAddNewItemAsync())
         {
            var newDetailItem = GetNewDetailSectionViewModel(GetNewModel());
            // IsNew makes UpdateCommands offer Save and Cancel, and it tells CancelItemAsync to
            // remove the item instead of only leaving edit mode.
            newDetailItem.IsNew = true;
            newDetailItem.IsEditableNow = true;
            AssignCodingSchemesToDetail(newDetailItem);
            ShowDetail(newDetailItem);
         }

      }

      /// <summary>
      /// Should be specialized in descendant
      /// </summary>
      /// <param name="detailVm"></param>
      protected abstract void ShowDetail(DetailSectionViewModel<TModel> detailVm);

      // assigns new model to detail
      /// <summary>
      /// Assigns new configured model to details.
      /// Should be specialized in descendant.
      /// </summary>
      /// <returns>New configured model</returns>
      protected abstract TModel GetNewModel();

      /// <summary>
      /// Can add ie Add new item Command can be executed.
      /// </summary>
      /// <returns>True, if can be executed</returns>
      protected virtual bool CanAddNewItem()
      {
         return IsAddable && !IsBusy;
      }
      /// <summary>
      /// Encapsulating method.
      /// </summary>
      private void ShowDetail()
      {
         // The task is not awaited, so exceptions from ShowDetailAsync are not observed here.
         ShowDetailAsync();
      }

      /// <summary>
      /// Can show detail i.e. ShowDetail command can be executed.
      /// </summary>
      /// <returns>True, if can be executed</returns>
      protected virtual bool CanShowDetail()
      {
         return CurrentItem != null;
      }

      protected virtual async Task ShowDetailAsync()
      {
         if (!ShowDetailCommand.CanExecute(null))
         {
            return;
         }

         // The show-detail hook decides whether the detail is shown.
         if (await BeforeShowDetailAsync())  // overrides
         {
            DetailSectionViewModel<TModel> detailVm;
            // If the list items are already detail viewmodels, the same instance is reused and no
            // new wrapper is built.
            if (CurrentItem is DetailSectionViewModel<TModel>)
            {
               detailVm = CurrentItem as DetailSectionViewModel<TModel>;
            }
            else
            {
               detailVm = GetNewDetailSectionViewModel(CurrentItem); // overrides
            }

            AssignCodingSchemesToDetail(detailVm);

            ShowDetail(detailVm);

         }
      }

      protected virtual void AssignCodingSchemesToDetail(DetailSectionViewModel<TModel> detailVm)
      {
      }

      /// <summary>
      /// Delete current item from Items and DB.
      /// </summary>
      protected virtual async void DeleteItem()
      {
         if (!DeleteItemCommand.CanExecute(null)) return;

         // When confirmation is enabled, a refusal ends the action silently with no failure
         // dialog.
         if (ShallConfirmDeletion && !GetDeletionConfirmation(CurrentItem))
         {
            return;
         }

         if (await BeforeDeleteAsync(CurrentItem))
         {
            // Mark like deleted in Items collection => to database
            if (await OnDeleteAsync(CurrentItem))
            {
               // The item leaves Items only after OnDeleteAsync reports success; on failure it
               // stays and the user is told.
               Items.Remove(CurrentItem);
            }
            else
            {
               DialogService.ShowInformation("Nepodarilo sa zrušiť záznam.", "Odstraňovanie záznamu");
            }
         }
         else
         {
            DialogService.ShowInformation("Nepodarilo sa zrušiť záznam.", "Odstraňovanie záznamu");
         }
      }
      /// <summary>
      /// Can DeleteItemCommand be executed.
      /// </summary>
      /// <returns>True, if yes</returns>
      protected virtual bool CanDeleteItem()
      {
         return IsDeletable && !IsBusy && CurrentItem != null;
      }
      /// <summary>
      /// Gets the deletion confirmation.
      /// </summary>
      /// <param name="currentItem">The current item.</param>
      /// <returns>True or false</returns>
      protected virtual bool GetDeletionConfirmation(TModel currentItem)
      {
         return DialogService.ShowWarning("Chcete naozaj odstrániť vybraný záznam?", "Odstránenie záznamu", MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes;
      }


      /// <summary>
      /// Skusa preplnit EditedItem - moze sa tak stat este pred zavolanim
      /// EditItem(cez navigaciu ShowDetail pre read-only polozku) alebo 
      /// asi nie (zrejme este netreba nic nacitat).Nothing to load.
      /// </summary>
      protected virtual void EditItem()
      {
         if (!EditItemCommand.CanExecute(null)) return;
         // IsBusy is set before the work and cleared in finally, so a throwing hook cannot leave
         // the section stuck busy.
         IsBusy = true;
         try
         {
            // With direct editing and no detail open yet, the detail is opened first so there is
            // something to make editable.
            if (UseDirectEditing && EditedItem == null)
            {
               ShowDetail();
            }

            if (BeforeEdit(EditedItem))
            {
               SetEditedItemEditableNow(true);
            }
         }
         finally
         {
            IsBusy = false;
         }
      }

      /// <summary>
      /// Can executing an editing i.e. the Edit command be executed.
      /// </summary>
      /// <returns>True, if yes</returns>
      protected virtual bool CanEditItem()
      {
         // Edit is allowed either on an opened editable detail or, with direct editing, on a
         // selected list item.
         return IsEditable && !IsBusy && ((EditedItem != null && EditedItem.IsEditable) || (CurrentItem != null && UseDirectEditing));
      }




      /// <summary>
      /// Executes the save item command.
      /// </summary>
      protected virtual async Task ExecuteSaveItemCommand()
      {
         Logger?.Trace("ExecuteSaveItemCommand BEGIN");
         try
         {
            if (SaveItemCommand.CanExecute(null))
            {
               // The result is not used; SaveItemAsync already shows its own failure dialog.
               var ok = await SaveItemAsync();
            }
            else
            {
               Logger?.Trace("ExecuteSaveItemCommand END CanExecute = false.");
               return;
            }
         }
         catch (Exception ex)
         {
            // Exceptions are logged and swallowed, so the UI gets no error report from this path.
            Logger?.Error(ex, "ExecuteSaveItemCommand");
         }
         Logger?.Trace("ExecuteSaveItemCommand END");
      }

      /// <summary>
      /// Can executing SaveItemCommand.
      /// </summary>
      /// <returns></returns>
      protected virtual bool CanExecuteSaveItemCommand()
      {
         return !IsBusy;
      }

      // cancel in backgrund
      /// <summary>
      /// Executes the cancel item command.
      /// </summary>
      protected virtual async Task ExecuteCancelItemCommand()
      {
         Logger?.Trace("ExecuteCancelItemCommand BEGIN");
         try
         {
            if (CancelItemCommand.CanExecute(null))
            {
               await CancelItemAsync();  // Cancel of interface (not of operation)
            }
            else
            {
               Logger?.Trace("ExecuteCancelItemCommand END CanExecute = false.");
               return;
            }
         }
         catch (Exception ex)
         {
            Logger?.Error(ex, "ExecuteCancelItemCommand");
         }
         Logger?.Trace("ExecuteCancelItemCommand END");
      }

      /// <summary>
      /// Cancels the item.
      /// </summary>
      /// <returns>Task</returns>
      protected virtual async Task<bool> CancelItemAsync()
      {
         Logger?.Trace("CancelItemAsync BEGIN");

         bool result = false;
         IsBusy = true;
         try
         {
            if (await OnCancelAsync(EditedItem))
            {
               result = true;
               // Cancelling a new item removes CurrentItem from Items and closes the detail; an
               // existing item only leaves edit mode.
               if (EditedItem != null && EditedItem.IsNew)
               {
                  Items.Remove(CurrentItem);
                  EditedItem = null;
               }
               else
               {
                  SetEditedItemEditableNow(false);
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
      private void SetEditedItemEditableNow(bool isEditableNow)
      {
         // Tolerates no open detail, so the callers need no null check.
         if (EditedItem != null)
            EditedItem.IsEditableNow = isEditableNow;
      }
      /// <summary>
      /// Can executing CancelItemCommand.
      /// </summary>
      /// <returns>True, if yes</returns>
      protected virtual bool CanExecuteCancelCommand()
      {
         return !IsBusy;
      }
      #endregion
      #endregion



      #region Other events and methods
      protected virtual void AssignData(IList<TModel> list)
      {
         // Clear is done first so repeated calls replace the contents of the existing collection
         // and keep the current view.
         Items?.Clear();
         if (Items == null)
            Items = new FastObservableCollection<TModel>();
         if (list != null)
         {
            // Adding in bulk under suspension raises one change notification rather than one for
            // every item.
            Items.SuspendCollectionChangeNotification();
            foreach (var item in list)
               Items.Add(item);
            Items.NotifyChanges();
         }
      }

      protected virtual TDetailSectionViewModel GetNewDetailSectionViewModel(TModel model)
      {
         // The new() constraint on TDetailSectionViewModel allows creating it here; the model is
         // passed in afterwards with SetModel.
         TDetailSectionViewModel viewmodel = new TDetailSectionViewModel();
         viewmodel.SetModel(model);
         return viewmodel;
      }

      protected virtual Task<bool> BeforeAddNewItemAsync()
      {
         return Task.FromResult(true);
      }

      protected virtual Task<bool> OnCancelAsync(TDetailSectionViewModel item)
      {
         return Task.FromResult(true);
      }

      protected virtual Task<bool> BeforeDeleteAsync(TModel item)
      {
         return Task.FromResult(true);
      }

      protected virtual Task<bool> OnDeleteAsync(TModel item)
      {
         return Task.FromResult(true);
      }
      protected virtual bool BeforeEdit(TDetailSectionViewModel item)
      {
         return true;
      }
      protected virtual bool BeforeSave(TDetailSectionViewModel item)
      {
         return true;
      }
      protected virtual Task<bool> BeforeShowDetailAsync()
      {
         return Task.FromResult(true);
      }
      protected virtual Task<bool> OnSaveAsync(TDetailSectionViewModel item)
      {
         return Task.FromResult(true);
      }

      protected virtual async Task<bool> SaveItemAsync()
      {
         Logger?.Trace("SaveItemAsync BEGIN");

         bool result = false;
         // Editing is turned off before the save starts, and it is turned back on only when the
         // hook or OnSaveAsync fails.
         SetEditedItemEditableNow(false);
         IsBusy = true;
         try
         {
            if (BeforeSave(EditedItem))
            {
               if (await OnSaveAsync(EditedItem))
               {
                  result = true;
                  if (EditedItem != null && EditedItem.IsNew)
                  {
                     // After the first successful save the item counts as existing, so a later
                     // cancel no longer removes it from Items.
                     EditedItem.IsNew = false;
                  }
               }
               else
               {
                  DialogService.ShowInformation("Nepodarilo sa uložiť záznam.", "Ukladanie");

                  SetEditedItemEditableNow(true);
               }
            }
            else
            {
               SetEditedItemEditableNow(true);
            }
         }
         catch (Exception ex)
         {
            // An exception leaves the detail not editable, because only the failure branches
            // restore editing.
            Logger?.Error(ex, "SaveItemAsync");
         }
         finally
         {
            IsBusy = false;
         }
         Logger?.Trace("SaveItemAsync END");
         return result;
      }
      #endregion


      protected void EditedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // Any property change on the detail, such as IsNew or IsReadOnly, rebuilds the command
         // set.
         UpdateCommands();
      }
   }


}
