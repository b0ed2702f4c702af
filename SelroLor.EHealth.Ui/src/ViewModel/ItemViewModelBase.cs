/*
 * Base view model for one item of type TModel shown in a section with an edit toolbar. It takes
 * the model from the constructor argument and tracks whether the item is new, editable and
 * read-only. It keeps the Commands collection in step with that state: in read-only mode only Edit
 * is shown, and only when IsEditable; otherwise Save and Cancel are shown. EditItem, SaveAsync and
 * Cancel switch the mode through SetReadOnly, which also rebuilds and re-announces the toolbar.
 * Derived classes plug in through BeforeEdit, BeforeCancel, BeforeSaveAsync and OnSaveAsync, and a
 * failed save is reported through EhError.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Utils;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf.Fx;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class ItemViewModelBase<TModel> : SectionViewModelBase
    {
        private IMessage _ehError;
        private RelayCommand _editItemCommand;
        private RelayCommand _saveCommand;
        private RelayCommand _cancelCommand;
        private CommandViewModel _editItemCommandVieModel;
        private CommandViewModel _saveCommandViewModel;
        private CommandViewModel _cancelCommandViewModel;
        private bool _isEditable = true;
        private bool _isNew = true;

        /// <summary>
        /// SetData is virtual and runs here, before any derived constructor body. An override
        /// therefore must not depend on state that a derived constructor sets.
        /// </summary>
        public ItemViewModelBase(object data)
        {
            SetData(data);
        }

        /// <summary>
        /// Database and Service are looked up in SimpleIoc on every access rather than cached, so
        /// the types must be registered before first use.
        /// </summary>
        public IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public IMessage EhError
        {
            get => _ehError;
            set => Set(ref _ehError, value);
        }

        public EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();

        public virtual bool IsEditable
        {
            get => _isEditable;
            set => Set(ref _isEditable, value);
        }

        public bool IsNew
        {
            get => _isNew;
            set => Set(ref _isNew, value);
        }

        /// <summary>
        /// IsReadOnly defaults to true. Switching into read-only mode also raises a change for
        /// Model, so bindings re-read the model, for example after a cancel.
        /// </summary>
        public bool IsReadOnly
        {
            get => PropertyHelper.Get(true);
            set
            {
                if (IsReadOnly != value)
                {
                    PropertyHelper.Set(value);
                    if (IsReadOnly)
                    {
                        RaisePropertyChanged(nameof(Model));
                    }
                }
            }
        }

        public TModel Model
        {
            // Model is only assigned through SetData. Until then it holds default(TModel), and
            // CanEditItem stays false while it is null.
            get => PropertyHelper.Get(default(TModel));
            private set => PropertyHelper.Set(value);
        }

        public virtual void SetData(object data)
        {
            Model = GetModelFromData(data);
        }

        /// <summary>
        /// Returns data when it is a TModel and the default otherwise. For a reference-type TModel,
        /// passing an object of another type leaves Model null.
        /// </summary>
        protected virtual TModel GetModelFromData(object data)
        {
            if (data is TModel tPersonalIdentificationContainer)
            {
                return tPersonalIdentificationContainer;
            }
            return default;
        }

        protected bool EnsureModelExists()
        {
            return Model != null;
        }

        /// <summary>
        /// Turns default(DateTime) into null; any other value, including null, is returned
        /// unchanged.
        /// </summary>
        protected DateTime? RequiredDateTimeGetter(DateTime? nullableDateTime) => nullableDateTime == default(DateTime) ? null : nullableDateTime;

        /// <summary>
        /// Same idea for coding-scheme entries: a value equal to default(JruzCodingSchemeEntry)
        /// becomes null, and anything else is returned unchanged.
        /// </summary>
        protected Api.JruzCodingSchemeEntry? RequiredJruzCodingSchemeEntryGetter(Api.JruzCodingSchemeEntry? nullableJcse) => nullableJcse == default(Api.JruzCodingSchemeEntry) ? null : nullableJcse;

        /// <summary>
        /// Reading Commands has a side effect: each read clears and refills the collection for the
        /// current mode.
        /// </summary>
        public override FastObservableCollection<CommandViewModel> Commands
        {
            get
            {
                UpdateCommands();
                return _commands;
            }
        }

        private void UpdateCommandsAndRaise()
        {
            UpdateCommands();
            RaisePropertyChanged(nameof(Commands));
        }

        /// <summary>
        /// An item that is new or not read-only gets Save and Cancel. For example, IsNew true with
        /// IsReadOnly true still shows Save and Cancel; only a non-new read-only item gets the Edit
        /// set.
        /// </summary>
        private void UpdateCommands()
        {
            if (_commands == null)
            {
                _commands = new FastObservableCollection<CommandViewModel> { };
            }

            if (IsNew || !IsReadOnly)
            {
                SetEditCommands();
            }
            else
            {
                SetDetailCommands();
            }
        }

        protected void SetDetailCommands()
        {
            // Every entry currently in the collection is marked invisible before it is cleared;
            // only the entries re-added below are made visible again.
            _commands.ToList().ForEach(x => x.IsVisible = false);
            _commands.Clear();
            if (IsEditable)
            {
                EditItemCommandVieModel.IsVisible = true;
                _commands.Add(EditItemCommandVieModel);
            }
        }

        protected void SetEditCommands()
        {
            _commands.ToList().ForEach(x => x.IsVisible = false);
            _commands.Clear();
            SaveCommandViewModel.IsVisible = true;
            CancelCommandViewModel.IsVisible = true;
            _commands.Add(SaveCommandViewModel);
            _commands.Add(CancelCommandViewModel);
        }

        public RelayCommand EditItemCommand => _editItemCommand
            ?? (_editItemCommand = new RelayCommand(EditItem, CanEditItem));

        public RelayCommand SaveCommand => _saveCommand
            ?? (_saveCommand = new RelayCommand(SaveAsync, CanSave));

        public RelayCommand CancelCommand => _cancelCommand
            ?? (_cancelCommand = new RelayCommand(Cancel, CanCancel));

        /// <summary>
        /// CanExecute is checked again because this method can be called directly, not only through
        /// the command. The item becomes editable only if BeforeEdit returns true, and IsBusy is
        /// reset even if BeforeEdit throws.
        /// </summary>
        protected virtual void EditItem()
        {
            if (!EditItemCommand.CanExecute(null))
            {
                return;
            }

            IsBusy = true;
            try
            {
                if (BeforeEdit())
                {
                    SetReadOnly(false);
                }
            }
            finally
            {
                IsBusy = false;
            }

        }

        protected virtual bool CanEditItem()
        {
            return !IsBusy && Model != null;
        }

        /// <summary>
        /// Switches to read-only before awaiting the save, so the toolbar shows Edit while saving.
        /// Any exception returns the item to edit mode. An EhException supplies its own error
        /// object, and other exceptions are wrapped with a fixed caption. Because the method is
        /// async void, exceptions are handled here rather than by the caller.
        /// </summary>
        protected virtual async void SaveAsync()
        {
            if (!SaveCommand.CanExecute(null))
            {
                return;
            }

            SetReadOnly(true);

            IsBusy = true;
            try
            {
                await BeforeSaveAsync();
                await OnSaveAsync();
            }
            catch (EhException ex)
            {
                EhError = ex.EhError;
                SetReadOnly(false);
            }
            catch (Exception ex)
            {
                EhError = new ErrorMessage(ex.Message, "Ukladanie záznamu sa nepodarilo.");
                SetReadOnly(false);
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

        /// <summary>
        /// BeforeCancel can veto the cancel. Otherwise the item goes back to read-only, which also
        /// raises the Model change through IsReadOnly; no model values are restored here.
        /// </summary>
        protected virtual void Cancel()
        {
            if (!CancelCommand.CanExecute(null))
            {
                return;
            }

            if (!BeforeCancel())
            {
                return;
            }

            SetReadOnly(true);
        }

        protected virtual bool BeforeCancel()
        {
            return true;
        }

        protected virtual bool BeforeEdit()
        {
            return true;
        }

        protected virtual Task BeforeSaveAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnSaveAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Keeps the mode and the toolbar together: every mode switch rebuilds Commands and
        /// notifies the view.
        /// </summary>
        private void SetReadOnly(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            UpdateCommandsAndRaise();
        }

        protected virtual bool CanCancel()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Toolbar entries are created once, each wrapping its cached command with a caption and an
        /// icon.
        /// </summary>
        public CommandViewModel EditItemCommandVieModel => _editItemCommandVieModel
            ?? (_editItemCommandVieModel = new CommandViewModel("Upraviť", EditItemCommand, SymbolIcon.Edit));

        public CommandViewModel SaveCommandViewModel => _saveCommandViewModel
            ?? (_saveCommandViewModel = new CommandViewModel("Uložiť", SaveCommand, SymbolIcon.Save));

        public CommandViewModel CancelCommandViewModel => _cancelCommandViewModel
            ?? (_cancelCommandViewModel = new CommandViewModel("Zrušiť", CancelCommand, true, false, SymbolIcon.Cancel));

        /// <summary>
        /// Title is get-only and never assigned in this class, so it stays null unless a derived
        /// class overrides it.
        /// </summary>
        public override string Title { get; }

        /// <summary>
        /// Loading and arrival are no-ops here and return completed tasks.
        /// </summary>
        public override Task LoadDataAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        public override Task OnArriveAsync(object parameter)
        {
            return Task.CompletedTask;
        }
    }
}
