/*
 * Holds the parent dialog view model for the exam restriction editor and the plain input and
 * result types passed in and out of the editor and the restriction list. On load the getter picks
 * a factory from the input, refreshes the model through the base class, then fills the patient's
 * JRUZ id through the client when the model has none. The edit view model is created lazily from
 * the loaded model and calls back into `Close`, which sets the dialog result. Setting the dialog
 * result builds an `ExamRestrictionResult` from the edited model and broadcasts a
 * `DialogResultMessage`.
 */
namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    using System;
    using System.Threading.Tasks;
    using Bl;
    using Bl.ExamRestriction;
    using Csla.Core;
    using Dal.ExamRestriction;
    using Params;
    using SelroLor.EHealth.Api;
    using SelroLor.EHealth.Ui.ViewModels.Base;
    using SelroLor.Wpf;
    using SelroLor.Wpf.Dialogs;

    /// <summary>
    /// `DtoItem`, `DisplayItem`, `Id` and `ExamId` choose how the editor loads its model, in that
    /// order of priority; the patient fields only feed display text and the send info.
    /// </summary>
    public class ExamRestrictionInput
    {
        public ExamRestrictionDisplay DisplayItem { get; set; }
        public ExamRestrictionDto DtoItem { get; set; }
        public int ExamId { get; set; }
        public int Id { get; set; }
        public int PatientId { get; set; }
        public string PatientBirthNumber { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientInsurerCode { get; set; }
        public string PatientLastName { get; set; }
    }

    /// <summary>
    /// `Item` carries the restriction DTO only for a positive result.
    /// </summary>
    public class ExamRestrictionResult
    {
        public int Id { get; set; }
        public bool IsPositive { get; set; }
        public ExamRestrictionItem Item { get; set; }
    }

    public class ExamRestrictionEditGetterVm : EHealthViewModel<ExamRestrictionEdit>, IDialogViewModel, IHasViewModelId, IHasResult
    {
        /// <summary>
        /// The base class receives the patient birth number, which is null when no input is given.
        /// </summary>
        public ExamRestrictionEditGetterVm(ExamRestrictionInput input, EHealthClient client)
            : base(client, input?.PatientBirthNumber)
        {
            Input = input;
        }

        /// <summary>
        /// All closing goes through the explicit `DialogResult` setter so the result object and the
        /// message are always produced together.
        /// </summary>
        public void Close(bool dialogResult)
        {
            ((IDialogViewModel)this).DialogResult = dialogResult;
        }

        protected override void OnModelChanged(ExamRestrictionEdit oldValue, ExamRestrictionEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            // Raises the edit view model property so the view re-reads it once a model is present.
            OnPropertyChanged(nameof(ExamRestrictionEditVm));
        }

        /// <summary>
        /// Load errors never propagate: a CSLA data portal exception shows its business message,
        /// any other shows its own message, and null is returned. A JRUZ lookup failure also
        /// returns null even though the model itself loaded.
        /// </summary>
        protected override async Task<ExamRestrictionEdit> RefreshAsync<F>(Func<Task<ExamRestrictionEdit>> factory)
        {
            ExamRestrictionEdit mewModel;
            try
            {
                mewModel = await base.RefreshAsync<F>(factory);
            }
            catch (Exception e)
            {
                var cslaException = e as Csla.DataPortalException;
                var message = cslaException != null
                    ? cslaException.BusinessExceptionMessage
                    : e.Message;
                ShowError(message, "Chyba", false);
                return null;
            }
            if (mewModel == null)
                return null;
            try
            {
                await InitPatientJruzIdValueAsync();
            }
            catch (Exception e)
            {
                var cslaException = e as Csla.DataPortalException;
                var message = cslaException != null
                    ? cslaException.BusinessExceptionMessage
                    : e.Message;
                ShowError(message, "Chyba", false);
                return null;
            }
            return mewModel;
        }

        /// <summary>
        /// Keeps an existing non-blank JRUZ id; otherwise it asks the client by birth number and
        /// stores the value through the edit view model, which is created at that point if needed.
        /// </summary>
        private async Task InitPatientJruzIdValueAsync()
        {
            if (!string.IsNullOrWhiteSpace(Model?.PatientJruzIdValue))
                return;
            var jruzId = await Client.GetPatientJruzIdAsync(PatientBirthNumber);
            ExamRestrictionEditVm.PatientJruzIdValue = jruzId.Value;
        }

        #region IDialogViewModel Members

        public ExamRestrictionInput Input { get; set; }
        private ExamRestrictionEditVm _ExamRestrictionEditVm;
        /// <summary>
        /// Stays null until a model exists; after that the first instance is cached and reused.
        /// </summary>
        public ExamRestrictionEditVm ExamRestrictionEditVm
        {
            get
            {
                return _ExamRestrictionEditVm
                       ?? (_ExamRestrictionEditVm = Model != null
                            ? new ExamRestrictionEditVm(this, Model) { Input = Input }
                            : null);
            }
        }

        /// <summary>
        /// Closing is always allowed; unsaved changes are not checked here.
        /// </summary>
        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            return await Task.FromResult(true);
        }

        async Task IDialogViewModel.ClosedAsync()
        {
            await Task.CompletedTask;
        }

        bool IDialogViewModel.HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// A parameter of the input type replaces the constructor input. For example, with `Id` 0
        /// and `ExamId` 7 and no items, a new restriction is created for exam 7, and when both ids
        /// are 0 and no item is given an exception is thrown.
        /// </summary>
        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            Input = parameter as ExamRestrictionInput ?? Input;
            if (Input.DtoItem != null)
            {
                await RefreshAsync<ExamRestrictionEdit>(async () => await ExamRestrictionEditGetter.GetExistingAsync(Input.DtoItem, Client));
            }
            else if (Input.DisplayItem != null)
            {
                await RefreshAsync<ExamRestrictionEdit>(async () => await ExamRestrictionEditGetter.GetExistingAsync(Input.DisplayItem, Client));
            }
            else if (Input.Id != 0)
            {
                await RefreshAsync<ExamRestrictionEdit>(async () => await ExamRestrictionEditGetter.GetExistingAsync(Input.Id, Client));
            }
            else if (Input.ExamId != 0)
            {
                await RefreshAsync<ExamRestrictionEdit>(async () => await ExamRestrictionEditGetter.CreateNewForExamAsync(Input.ExamId, Client));
            }
            else
                throw new Exception("Nepodporovaný vstup: Id aj ExamId sú 0.");
            // The input is set again because the edit view model may have been created earlier,
            // during the JRUZ lookup, before this input was chosen.
            if (ExamRestrictionEditVm != null)
            {
                ExamRestrictionEditVm.Input = Input;
            }
            Start();
        }

        private void Start()
        {
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await Task.CompletedTask;
        }

        async Task<object> IHasResult.GetResultAsync()
        {
            return await Task.FromResult(default(object));
        }

        object IDialogViewModel.DefaultResult { get; }
        bool? _dialogResult;
        /// <summary>
        /// True yields `IsPositive` true with the model's id (0 if none) and its DTO; false yields
        /// `IsPositive` false with `Id` 0 and no item; null clears the result.
        /// </summary>
        bool? IDialogViewModel.DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                var result = value != null
                    ? new ExamRestrictionResult
                    {
                        IsPositive = value == true,
                        Id = value == true
                            ? this.ExamRestrictionEditVm?.Model?.Id ?? 0
                            : 0,
                        Item = value == true
                            ? new ExamRestrictionItem { ExamRestriction = this.ExamRestrictionEditVm?.Model?.ToDto() }
                            : null,
                    }
                    : null;
                ((IHasResult)this).Result = result;
                // No `DialogResultMessage` is sent when the result is reset to null.
                if (value != null)
                {
                    DialogResultMessage.Send(this, value);
                }
            }
        }
        bool IDialogViewModel.IsCancelUnavailable { get; }
        bool IDialogViewModel.IsMaximizeUnavailable { get; }
        bool IDialogViewModel.IsMinimizeUnavailable { get; }

        /// <summary>
        /// Keyed by exam, for example "ExamRestrictionEditGetterVm_7" for exam 7, or only the
        /// prefix while no model is loaded.
        /// </summary>
        string IHasViewModelId.ViewModelId => $"{nameof(ExamRestrictionEditGetterVm)}_{Model?.ExamId}";
        private object _result;
        /// <summary>
        /// Uses `Set` with the interface property name so bindings on `Result` are notified.
        /// </summary>
        object IHasResult.Result
        {
            get => _result;
            set => Set(ref _result, value, nameof(IHasResult.Result));
        }
        #endregion
    }

    #region ExamRestrictionListResults

    /// <summary>
    /// Holds the settings for opening the restriction list; choose mode is off and the show action
    /// is `None` unless the caller sets them.
    /// </summary>
    public class ExamRestrictionListInput
    {
        public bool IsChooseMode { get; set; } = false;
        public EHealthClient Client { get; set; }
        public int ExamId { get; set; }
        public ExamRestrictionListItemsType ItemsType { get; set; }
        public string PatientBirthNumber { get; set; }
        public string PatientFirstName { get; set; }
        public long PatientId { get; set; }
        public string PatientInsurerCode { get; set; }
        public string PatientLastName { get; set; }
        public ExamRestrictionListShowAction ShowAction { get; set; } = ExamRestrictionListShowAction.None;
        public ExamRestrictionSearchCriteria SearchCriteria { get; set; }
    }

    /// <summary>
    /// Returned by the list, with the action requested after it closes and the selected
    /// restriction.
    /// </summary>
    public class ExamRestrictionListResult
    {
        public ExamRestrictionListAfterCloseAction AfterCloseAction { get; set; }
        public int Id { get; set; }
        public ExamRestrictionItem Item { get; set; }
    }

    /// <summary>
    /// Wraps a restriction DTO so the editor and list results can carry it.
    /// </summary>
    public class ExamRestrictionItem
    {
        public ExamRestrictionDto ExamRestriction { get; set; }
    }

    #endregion ExamRestrictionListResults
}
