/*
 * Drives the edit screen for one exam restriction, wrapping an `ExamRestrictionEdit` model that
 * the parent getter view model loads and owns. Save, cancel and close actions go through the base
 * local-edit class and then tell the parent to close with a positive or negative result. Sending
 * to eHealth saves the record, builds the eHealth payload, sends it through the parent's client,
 * stores the returned states and saves again. Command availability is refreshed whenever the model
 * or any of its properties changes, so buttons follow the model's current state.
 */
namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using Api;
    using Bl;
    using Bl.ExamRestriction;
    using CommunityToolkit.Mvvm.Input;
    using Dal;
    using Params;
    using SelroLor.CslaNet.ViewModels;
    using SelroLor.Utils;
    using SelroLor.Wpf;

    public class ExamRestrictionEditVm : SelroLor.CslaNet.ViewModels.ViewModelLocalEdit<ExamRestrictionEdit>
    {
        #region Public Properties

        public IMessage EhError
        {
            get => _ehError;
            set => Set(ref _ehError, value);
        }

        /// <summary>
        /// Passes straight through to the model; the getter tolerates a missing model, but the
        /// setter needs one, so it may only be set after the model is assigned.
        /// </summary>
        public string PatientJruzIdValue
        {
            get => Model?.PatientJruzIdValue;
            set => Model.PatientJruzIdValue = value;
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Holds null when logger creation fails, which is why most calls below use the
        /// null-conditional operator.
        /// </summary>
        protected static NLog.Logger Logger { get; set; } = CreateLogger();

        #endregion		// Protected Properties

        #region Private Fields

        private IMessage _ehError;

        private ExamRestrictionInput _input;

        private RelayCommand _saveAndCloseCommand;

        private RelayCommand _cancelAndCloseCommand;

        private RelayCommand _sendToEHealthCommand;

        #endregion // Private Fields

        #region Constructors

        /// <summary>
        /// The parent supplies the client, the close handling and the preprod flag; the model comes
        /// already loaded by the parent.
        /// </summary>
        public ExamRestrictionEditVm(ExamRestrictionEditGetterVm parent, ExamRestrictionEdit ExamRestriction)
        {
            Parent = parent;
            Model = ExamRestriction;
        }

        #endregion // Constructors

        #region Public Properties

        public ExamRestrictionInput Input
        {
            get => _input;
            // `PatientInfoLine` is computed from `Input`, so replacing `Input` has to announce
            // that property as changed as well.
            set { _input = value; OnPropertyChanged(nameof(PatientInfoLine)); }
        }

        public ExamRestrictionEditGetterVm Parent { get; private set; }

        /// <summary>
        /// Shows the new-record caption when there is no model yet or the model is new; the same
        /// text also prefixes the generic send error message.
        /// </summary>
        public string Title => Model == null || Model.IsNew ? "Nová reštrikcia vyšetrenia" : "Reštrikcia vyšetrenia";

        public string PatientFullName => (Input?.PatientFirstName + " " + Input?.PatientLastName).Trim();

        /// <summary>
        /// Missing parts at either end are trimmed away before newlines become commas, so with name
        /// "A B", birth number "123" and no insurer the text is "A B, 123".
        /// </summary>
        public string PatientInfoLine => (PatientFullName + "\n" + Input?.PatientBirthNumber + "\n" + Input?.PatientInsurerCode).Trim().Replace("\n", ", ");

        /// <summary>
        /// Commands are created lazily and then reused, so `NotifyCanExecuteChanged` reaches the
        /// same instance the view is bound to.
        /// </summary>
        public RelayCommand SaveAndCloseCommand => _saveAndCloseCommand ?? (_saveAndCloseCommand = new RelayCommand(SaveAndClose, () => CanExecuteSave));

        public RelayCommand CancelAndCloseCommand => _cancelAndCloseCommand ?? (_cancelAndCloseCommand = new RelayCommand(CancelAndClose));

        public RelayCommand SendToEHealthCommand => _sendToEHealthCommand ?? (_sendToEHealthCommand = new RelayCommand(SendToEHealthAsync, CanSendToEHealth));

        #endregion

        #region Private Properties

        public bool IsPreprodIndicationVisible => Parent?.IsPreprodIndicationVisible ?? false;


        #endregion		// Private Properties

        #region Public Methods
        /// <summary>
        /// Passing false makes the parent publish a result with `IsPositive` false and no item.
        /// </summary>
        public void CancelAndClose()
        {
            Cancel();
            Parent.Close(false);
        }

        /// <summary>
        /// The dialog stays open when the visualized save left `LastError` set, so the user can
        /// correct the record.
        /// </summary>
        public async void SaveAndClose()
        {
            await VisualizedSaveAsync();
            if (LastError == null)
                Parent.Close(true);
        }
        #endregion		// Public Methods

        #region Protected Methods
        /// <summary>
        /// The handler on the new model makes every model property change re-evaluate all five
        /// commands; `Title` and `PatientInfoLine` are raised because both depend on the model or
        /// input.
        /// </summary>
        protected override void OnModelChanged(ExamRestrictionEdit oldValue, ExamRestrictionEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            Model.PropertyChanged += (o, e) => NotifyChangedAllCommands();
            OnPropertyChanged(nameof(PatientInfoLine));
            OnPropertyChanged(nameof(Title));
            NotifyChangedAllCommands();
        }
        #endregion		// Protected Methods

        #region Private static Methods

        /// <summary>
        /// Any failure while creating the logger is written to the debug output and turned into a
        /// null logger instead of failing type initialization.
        /// </summary>
        private static NLog.Logger CreateLogger()
        {
            try
            {
                return NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("ExamRestrictionEditVm.CreateLogger(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        #endregion	// Private static Methods

        #region Private methods
        /// <summary>
        /// Blocks sending while the view model is busy, and allows it when the model permits either
        /// a separate send or a send together with the exam.
        /// </summary>
        private bool CanSendToEHealth()
        {
            return !VmIsBusy
                   && ((Model?.CanSendToEHealthSeparately ?? false) || (Model?.CanSendToEHealthWithExam ?? false));
        }

        private void NotifyChangedAllCommands()
        {
            SaveCommand.NotifyCanExecuteChanged();
            CancelCommand.NotifyCanExecuteChanged();
            SaveAndCloseCommand.NotifyCanExecuteChanged();
            CancelAndCloseCommand.NotifyCanExecuteChanged();
            SendToEHealthCommand.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Skips the round trip when nothing changed.
        /// </summary>
        private async Task SaveIfDirtyAsync()
        {
            if (IsDirty)
                await SaveAsync();
        }

        /// <summary>
        /// Runs as a command handler, so every failure is caught here, marked on the model as
        /// `EHealthSendState.Error`, saved, and shown through the final status.
        /// </summary>
        private async void SendToEHealthAsync()
        {
            Logger?.Trace("SendToEHealthAsync BEGIN");
            ShowStatus(new Status { IsBusy = true });
            IMessage error = null;
            try
            {
                await SaveIfDirtyAsync();
                // The model is updated for sending before `ToEhApi` so the payload matches what is
                // saved next.
                Model.UpdateForEhSend();
                var ehItem = Model.ToEhApi();
                Message = "Ukladám do databázy...";
                await SaveAsync();

                Message = "Odosielam záznam do NZIS...";
                var infoData = new SetExamRestrictionInfoData
                {
                    ExamId = Model.ExamId,
                    Id = Model.Id,
                    ExtIdValue = Model.ExtIdValue,
                    PatientBirthNumber = Input?.PatientBirthNumber,
                    PatientFullName = (Input?.PatientFirstName + " " + Input?.PatientLastName).Trim(),
                    PatientId = Input?.PatientId ?? 0
                };
                // The provider id sent with the request is derived from the patient's JRUZ id that
                // the parent filled in while loading.
                var result = await Parent.Client.SendExamRestrictionAsync(new NastavRestrikciuZaznamuVstup { RestrikcnyZaznam = ehItem, IdPrZs = JruzEntity.PrZs(this.PatientJruzIdValue) }, infoData);
                Logger.RequestCompleted(result);
                // The states returned by the send are saved to the database before the request is
                // marked handled by its message id.
                Model.SetEHealthStates(result.GetEHealthSendState());
                error = result.GetErrorFromRequestCompletedEventArgs("Chyba pri odosielaní eDPN do NZIS.");
                IHasResult parentDialogVm = Parent;
                Message = Model.EHealthSendState.GetSendStateMessage(Model.EHealthRecordState, true);
                await SaveAsync();
                await Parent.Client.SetRequestHandledAsync(result.MessageId);
                // Only a send without error sets a positive result on the parent, and the dialog
                // closes only when a result exists.
                if (error == null)
                {
                    parentDialogVm.Result = new ExamRestrictionResult { Id = Model.Id, IsPositive = true };
                }
                if (parentDialogVm.Result != null)
                {
                    Parent.Close(true);
                }
            }
            catch (EhException e)
            {
                error = e.EhError;
                Model.SetEHealthStates(EHealthSendState.Error);
                await SaveAsync();
            }
            catch (Exception e)
            {
                error = new ErrorMessage(e.Message, Title + " sa nepodarilo.");
                Model.SetEHealthStates(EHealthSendState.Error);
                await SaveAsync();
            }
            finally
            {
                // Clears the busy state; a null error means success.
                ShowStatus(new Status { Error = error });
                Logger?.Trace("SendToEHealthAsync END");
            }
        }
        #endregion		// Private Methods
    }
}
