/*
 * View model behind the edit dialog for one sick note record. It wraps a SickNoteEdit model and
 * exposes its fields, labels and command availability to bindings. It drives the flows that save
 * the model, send it to or cancel it in NZIS through Parent.Client, and then close the parent
 * dialog. Before closing, it leaves a SickNoteListResult on the parent that says what to open
 * next. OnModelChanged hooks the model's change events so derived properties and every command's
 * CanExecute are raised again. Two inline editors, one for allowed leave items and one for social
 * insurance exceptions, share the IsAnyEditVisible/IsEnabled switch that locks the main form while
 * either is open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Csla.Core;
using Csla.Rules;
using CommunityToolkit.Mvvm.Input;
using Nito.Mvvm;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.CslaNet.ViewModels;
using SelroLor.Utils;
using SelroLor.Utils.OS;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteEditVm : ViewModelLocalEdit<SickNoteEdit>
    {
        /// <summary>
        /// Optional list view model; ShowListCommand can run only while this is set.
        /// </summary>
        private SickNoteListVm _sickNoteListVm;

        #region Commands

        private RelayCommand _chooseDiagnoseCommand;
        private RelayCommand _copyDiagnoseToClipboardCommand;
        private RelayCommand _cancelInEHealthCommand;
        private RelayCommand _createContinuedSickNoteCommand;
        private RelayCommand _showHistoryCommand;
        private RelayCommand _sendToEHealthCommand;
        private RelayCommand _showPaperVersionCommand;
        private RelayCommand _showSummaryCommand;
        private RelayCommand _showListCommand;

        /// <summary>
        /// Inline editor for one allowed leave item; non-null only while that editor is open, and
        /// while so the main form is disabled through IsAnyEditVisible.
        /// </summary>
        private SickNoteAllowedLeaveEditVm _allowedLeaveEditVm;
        private RelayCommand _addAllowedLeaveItemCommand;
        private RelayCommand<SickNoteAllowedLeaveItemVm> _deleteAllowedLeaveItemCommand;
        private RelayCommand<SickNoteAllowedLeaveItemVm> _editAllowedLeaveItemCommand;

        /// <summary>
        /// Inline editor for the social insurance exceptions; like _allowedLeaveEditVm, non-null
        /// means the editor is open.
        /// </summary>
        private SickNoteSocialInsuranceExceptionListVm _socialInsuranceExceptionsEditVm;
        /// <summary>
        /// True while EhGetSocialInsurancesAsync is waiting for the download; it hides the edit/get
        /// buttons and the access warning meanwhile.
        /// </summary>
        private bool _isDownloadingSocialInsurances;
        private RelayCommand _editSocialInsuranceExceptionsCommand;
        private RelayCommand _getSocialInsurancesCommand;
        private RelayCommand<SickNoteSocialInsuranceExceptionItem> _removeSocialInsuranceExceptionItemCommand;

        #endregion

        /// <summary>
        /// May be null if logger creation failed, which is why most calls below use Logger?.
        /// </summary>
        protected static Logger Logger { get; set; } = CreateLogger();

        /// <summary>
        /// Any exception from NLog is swallowed and written to the debug output only, so a logging
        /// setup failure never stops the view model from loading.
        /// </summary>
        private static Logger CreateLogger()
        {
            try
            {
                return LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.WriteLine($"{nameof(SickNoteEditVm)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        /// <summary>
        /// Parent is assigned before Model, so anything that runs when the model is set and reads
        /// Parent, as IsEnabled does, already finds it.
        /// </summary>
        public SickNoteEditVm(SickNoteEditGetterVm parent, SickNoteEdit sickNote)
        {
            Parent = parent;
            Model = sickNote;
        }

        /// <summary>
        /// Patient data passed in by the caller; ShowHistory and the send/cancel flows prefer these
        /// values over the model's own patient fields.
        /// </summary>
        public SickNoteInput Input { get; set; }

        /// <summary>
        /// The setter also refreshes ShowListCommand because that command's CanExecute tests this
        /// property.
        /// </summary>
        public SickNoteListVm SickNoteListVm { get => _sickNoteListVm;
            set
            {
                _sickNoteListVm = value;
                OnPropertyChanged(nameof(SickNoteListVm));
                ShowListCommand.NotifyCanExecuteChanged();
            }
        }

        public SickNoteEditGetterVm Parent { get; private set; }

        public bool IsPreprodIndicationVisible => Parent?.IsPreprodIndicationVisible ?? false;

        /// <summary>
        /// Maps the model state to the window caption; a missing model reads as a new record, and
        /// states not listed fall back to the generic caption.
        /// </summary>
        public string Title => Model == null ? "Nová eDPN" : Model.State switch
        {
            SickNoteEdit.StateEnum.Readonly => "eDPN",
            SickNoteEdit.StateEnum.New => "Nová eDPN",
            SickNoteEdit.StateEnum.Editation => "eDPN",
            SickNoteEdit.StateEnum.Closed => "Ukončená eDPN",
            SickNoteEdit.StateEnum.Canceled => "Stornovaná eDPN",
            _ => "eDPN"
        };

        /// <summary>
        /// Null model parts concatenate as empty strings and Trim drops the stray space, so with no
        /// model the result is "".
        /// </summary>
        public string PatientFullName => (Model?.WaPatientFirstName + " " + Model?.WaPatientLastName).Trim();

        /// <summary>
        /// Joins name, birth number and insurer code with newlines, trims outer blanks, then turns
        /// the newlines into ", ". Example: "Ján Novák", "123", null gives "Ján Novák\n123\n",
        /// trimmed to "Ján Novák\n123", shown as "Ján Novák, 123". An empty middle value still
        /// leaves ", , " between the others.
        /// </summary>
        public string PatientInfoLine => (PatientFullName + "\n" + 
                                (Model?.WaPatientBirthNumber) + "\n" +
                                (Model?.WaPatientInsurerCode)
                                ).Trim().Replace("\n", ", ");

        /// <summary>
        /// After every busy/idle or error status change the model recomputes its state, so flags
        /// like CanSendToEHealth follow the result of the last operation.
        /// </summary>
        protected override void ShowStatus(Status status)
        {
            base.ShowStatus(status);
            Model?.RefreshState();
        }

        /// <summary>
        /// Rewires change notifications for a new model. Collection changes re-raise the wrapping
        /// collections, and any model property change re-raises the social insurance flags and
        /// every command's CanExecute; a State change also refreshes the caption and the enabled
        /// state. The calls after the subscriptions push the initial values once.
        /// </summary>
        protected override void OnModelChanged(SickNoteEdit oldValue, SickNoteEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            Model.AllowedLeaves.CollectionChanged += (o, e) => OnPropertyChanged(nameof(AllowedLeaves));
            Model.SocialInsuranceExceptions.CollectionChanged += (o, e) => OnPropertyChanged(nameof(SocialInsuranceExceptions));
            Model.PropertyChanged += (o, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(Model.State):
                        OnPropertyChanged(nameof(Title));
                        OnPropertyChanged(nameof(IsAnyEditVisible));
                        OnPropertyChanged(nameof(IsEnabled));
                        break;
                }
                OnPropertyChanged(nameof(IsNoSocialInsurancesInfoVisible));
                OnPropertyChanged(nameof(IsNoSocialInsuranceExceptionsInfoVisible));
                OnPropertyChanged(nameof(IsEditSocialInsuranceExceptionsVisible));
                OnPropertyChanged(nameof(IsGetSocialInsurancesVisible));
                OnPropertyChanged(nameof(IsSocialInsurancesAccessWarningVisible));
                NotifyChangedAllCommands();
            };

            OnPropertyChanged(nameof(AllowedLeaves));
            OnPropertyChanged(nameof(SocialInsuranceExceptions));
            OnPropertyChanged(nameof(PatientInfoLine));
            OnPropertyChanged(nameof(IsAnyEditVisible));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(Title));
            OnPropertyChanged(nameof(IsNoSocialInsurancesInfoVisible));
            OnPropertyChanged(nameof(IsNoSocialInsuranceExceptionsInfoVisible));
            NotifyChangedAllCommands();
        }

        /// <summary>
        /// RelayCommand does not track VmIsBusy or model flags by itself; this method is the single
        /// place that re-queries CanExecute for the commands listed here after state changes.
        /// </summary>
        private void NotifyChangedAllCommands()
        {
            ShowPaperVersionCommand.NotifyCanExecuteChanged();
            ShowListCommand.NotifyCanExecuteChanged();
            ShowSummaryCommand.NotifyCanExecuteChanged();
            CreateContinuedSickNoteCommand.NotifyCanExecuteChanged();
            ShowHistoryCommand.NotifyCanExecuteChanged();
            SendToEHealthCommand.NotifyCanExecuteChanged();
            CancelInEHealthCommand.NotifyCanExecuteChanged();
            SaveCommand.NotifyCanExecuteChanged();

            EditAllowedLeaveItemCommand.NotifyCanExecuteChanged();

            EditSocialInsuranceExceptionsCommand.NotifyCanExecuteChanged();
            GetSocialInsurancesCommand.NotifyCanExecuteChanged();
        }

        #region Bindings

        /// <summary>
        /// The getter tolerates a missing model, but the setter requires one.
        /// </summary>
        public EHealthRecordState? EHealthRecordState
        {
            get => Model?.EHealthRecordState;
            set => Model.EHealthRecordState = value;
        }

        public string PatientJruzIdValue
        {
            get => Model?.PatientJruzIdValue;
            set => Model.PatientJruzIdValue = value;
        }

        /// <summary>
        /// Commands are created lazily on first read and then reused, so NotifyCanExecuteChanged
        /// always targets the instance the view is bound to.
        /// </summary>
        public RelayCommand ChooseDiagnoseCommand => _chooseDiagnoseCommand ??
            (_chooseDiagnoseCommand = new RelayCommand(ChooseDiagnose, CanChooseDiagnose));

        /// <summary>
        /// Enabled only while a diagnosis is set and nothing is running; the method re-checks for a
        /// missing diagnosis in case it is invoked directly.
        /// </summary>
        public RelayCommand CopyDiagnoseToClipboardCommand => _copyDiagnoseToClipboardCommand ??
            (_copyDiagnoseToClipboardCommand = new RelayCommand(() => CopyDiagnoseToClipboard(), () => Model.DiagnozaKod != null && !VmIsBusy));

        private bool CanChooseDiagnose()
        {
            return !VmIsBusy;
        }

        /// <summary>
        /// Opens a 1024x768 coding-scheme picker over the diagnosis scheme. On a selection it
        /// stores the code first, then looks up a conversion row asynchronously; WaMainDiagnose
        /// becomes the row's IsPzsSkratka, or null when no row exists. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        private async void ChooseDiagnose()
        {
            var viewModel = new JruzCodingSchemeListSectionViewModel(Parent.Client,
                "1.3.158.00165387.100.10.25",
                "Diagnózy",
                null,
                AdditionalVisibleFields.Abbreviation,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);

            if (DialogService.ShowDialog(viewModel, null, 1024, 768) is JruzCodingSchemeEntry selected)
            {
                Model.DiagnozaKod = selected.ToJcse();

                CodingSchemeConversion conversionRow = await Parent.Client.CodingSchemeDataProvider.GetConversionRowAsync(selected);
                Model.WaMainDiagnose = conversionRow?.IsPzsSkratka;
            }
        }

        private void CopyDiagnoseToClipboard()
        {
            if (Model.DiagnozaKod == null)
            {
                DialogService.ShowWarning("Nie je nastavená žiadna diagnóza.", "Schránka", MessageBoxButton.OK, MessageBoxResult.OK);
                return;
            }

            var jcse = Model.DiagnozaKod;
            // Abbreviation and display name go on one line, e.g. "A" and "B" give "A, B"; a null
            // abbreviation leaves only "B" after the trim.
            var diagnosis = (jcse.Abbreviation + "\n" + jcse.DisplayName).Trim().Replace("\n", ", ");
            // A failed clipboard write is reported to the user rather than thrown.
            if (!SelroLor.Utils.OS.Clipboard.TrySetDataObject(diagnosis))
            {
                DialogService.ShowError("Nepodarilo sa skopírovať do schránky.", "Chyba schránky");
            }
        }

        /// <summary>
        /// Cancel, history and send all stay disabled while the parent holds an error, not only
        /// while this view model is busy.
        /// </summary>
        public RelayCommand CancelInEHealthCommand => _cancelInEHealthCommand ??
                                              (_cancelInEHealthCommand = new RelayCommand(CancelInEHealthAsync,
                                                  () => !VmIsBusy && (Parent.LastError is null) && Model?.CanCancelInEHealth == true));

        public RelayCommand CreateContinuedSickNoteCommand => _createContinuedSickNoteCommand ??
                                              (_createContinuedSickNoteCommand = new RelayCommand(CreateContinuedSickNoteAsync,
                                                  () => !VmIsBusy && Model?.CanCreateContinued == true));

        public RelayCommand ShowHistoryCommand => _showHistoryCommand ??
                                                            (_showHistoryCommand = new RelayCommand(ShowHistory,
                                                                () => !VmIsBusy && (Parent.LastError is null) && Model?.CanShowHistory == true));

        public RelayCommand SendToEHealthCommand => _sendToEHealthCommand ??
                                                    (_sendToEHealthCommand = new RelayCommand(SendToEHealthAsync,
                                                        () => !VmIsBusy  && (Parent.LastError is null) && Model?.CanSendToEHealth == true));

        /// <summary>
        /// The paper version is offered only for records the model marks as IsEhNew.
        /// </summary>
        public RelayCommand ShowPaperVersionCommand => _showPaperVersionCommand ??
                                                    (_showPaperVersionCommand = new RelayCommand(ShowPaperVersionAsync, 
                                                        () => (!VmIsBusy) && (Model?.IsEhNew == true)));

        public RelayCommand ShowSummaryCommand => _showSummaryCommand ??
                                               (_showSummaryCommand = new RelayCommand(ShowSummary,
                                                   () => (!VmIsBusy) && (Model?.CanShowSummary == true)));

        /// <summary>
        /// Saves pending edits with visible status first; only when that save left no error does it
        /// set the parent result to open the paper form for this Id and close the dialog.
        /// </summary>
        private async void ShowPaperVersionAsync()
        {
            await VisualizedSaveIfDirtyAsync();

            if (LastError is null)
            {
                ((IHasResult)Parent).Result = new SickNoteListResult
                {
                    AfterCloseAction = SickNoteListAfterCloseAction.ShowPaperForm,
                    Id = Model.Id
                };
                Parent.Close(true);
            }
        }

        /// <summary>
        /// Saves like ShowPaperVersionAsync, but closes the parent even when the save set
        /// LastError, and in that case leaves the parent's Result as it was.
        /// </summary>
        private async void ShowSummary()
        {
            await VisualizedSaveIfDirtyAsync();

            if (LastError is null)
            {
                ((IHasResult)Parent).Result = new SickNoteListResult
                {
                    AfterCloseAction = SickNoteListAfterCloseAction.ShowSummary,
                    Id = Model.Id
                };
            }

            Parent.Close(true);
        }

        /// <summary>
        /// Runs synchronously; it only forwards to TransformToContinued.
        /// </summary>
        private void CreateContinuedSickNoteAsync()
        {
            TransformToContinued();
        }

        /// <summary>
        /// The model signals a refused transformation with InvalidOperationException, whose message
        /// is shown as a warning; any other exception becomes LastError with the same title.
        /// </summary>
        private void TransformToContinued()
        {
            try
            {
                Model.TransformToContinued();
            }
            catch (InvalidOperationException ex)
            {
                DialogService.ShowWarning(ex.Message, "Pokračovať eDPN", MessageBoxButton.YesNo, MessageBoxResult.No);
            }
            catch (Exception e)
            {
                LastError = new ErrorMessage(e.Message, "Pokračovať eDPN");
            }
        }

        /// <summary>
        /// Opens the record's history as a separate list dialog filtered by ExtIdValue. Each
        /// patient field takes the caller's Input value and falls back to the model only when that
        /// value is null, so Input must be set before this runs.
        /// </summary>
        private void ShowHistory()
        {
            SickNoteListInput history = new SickNoteListInput
            {
                Client = Parent.Client,
                ExtIdForHistory = Model.ExtIdValue,
                ItemsType = SickNoteListItemsType.EhHistory,
                PatientBirthNumber = Input.PatientBirthNumber ?? Model.WaPatientBirthNumber,
                PatientFirstName = Input.PatientFirstName ?? Model.WaPatientFirstName,
                PatientInsurerCode = Input.PatientInsurerCode ?? Model.WaPatientInsurerCode,
                PatientLastName = Input.PatientLastName ?? Model.WaPatientLastName,

                ShowAction = SickNoteListShowAction.ShowItems
            };
            var viewModel = new SickNoteListVm(history);

            DialogService.ShowDialog(viewModel, history, 1024, 768);
        }

        /// <summary>
        /// Cancels the record in NZIS after up to three confirmations and a required reason. A
        /// failed send, queued or thrown, always ends with the send state saved to the database,
        /// and finally clears the busy status with any error.
        /// </summary>
        private async void CancelInEHealthAsync()
        {
            Logger?.Trace("CancelInEHealthAsync BEGIN");

            // A closed record needs an extra confirmation before the general one below.
            if (Model.State == SickNoteEdit.StateEnum.Closed && DialogService.ShowWarning(SickNoteEdit.CancelClosedInEHealth, "Stornovanie záznamu eDPN") != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelInEHealthAsync END Nechce stornovat ukoncenu eDPN.");
                return;
            }

            if (DialogService.ShowWarning(SickNoteEdit.CancelInEHealthConfirmation, "Stornovanie záznamu eDPN") != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelInEHealthAsync END Nechce stornovat eDPN.");
                return;
            }

            // Only the month number is compared, so a record that started in March of an earlier
            // year counts as the current month when today is in March and skips this warning.
            if (Model.NeschopnyPraceOd.Month != DateTime.Today.Month && DialogService.ShowWarning(SickNoteEdit.CancelInEHealthWarning, "Stornovanie záznamu eDPN") != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelInEHealthAsync END Nechce stornovat eDPN, ktora zacala minuly mesiac.");
                return;
            }

            // The result is read back with the key that opens the spec string; anything that is
            // not a dictionary, or a blank reason, stops the cancel with a warning.
            IDictionary<string, object> reason = DialogService.ShowInput("Dôvod;len:250;req", "Zadajte dôvod stornovania záznamu:", "Stornovanie záznamu eDPN") as IDictionary<string, object>;
            if (reason == null || string.IsNullOrWhiteSpace((string)reason["Dôvod"]))
            {
                DialogService.ShowWarning("Dôvod stornovania je povinný.", "Stornovať záznam", MessageBoxButton.OK);
                Logger?.Trace("CancelInEHealthAsync END Nezadal dovod storna.");
                return;
            }

            // From here the busy status blocks every command whose CanExecute checks VmIsBusy; the
            // finally block is what clears it again.
            ShowStatus(new Status { IsBusy = true });
            IMessage error = null;
            try
            {
                // The model is marked for cancellation and saved before the request goes out, so
                // the local record reflects the attempt even if sending fails.
                Model.UpdateForEhCancel();
                Message = "Ukladám do databázy...";
                await SaveAsync();

                Message = "Odosielam storno do NZIS...";

                var infoData = new CancelSickNoteInfoData
                {
                    ExtIdValue = Model.ExtIdValue,
                    Id = Model.Id,
                    PatientBirthNumber = Input?.PatientBirthNumber,
                    PatientFullName = (Input?.PatientFirstName + " " + Input?.PatientLastName).Trim(),
                    PatientId = Input?.PatientId ?? 0
                };
                var result =
                    await Parent.Client.CancelSickNoteAsync(Model.GetCancelSickNoteInput((string)reason["Dôvod"]),
                        infoData);
                Logger.RequestCompleted(result);
                // The outcome of the request is turned into the model's send state, and the error
                // check below reads the same result.
                Model.EHealthSendState = result.GetEHealthSendState();

                error = result.GetErrorFromRequestCompletedEventArgs("Chyba pri stornovaní eDPN v NZIS.");
                IDialogViewModel parentDialogVm = Parent;
                // A queued cancel sets the parent result at once and tells the user the action
                // will be retried later.
                if (Model.EHealthSendState == EHealthSendState.Queued)
                {
                    parentDialogVm.Result = new SickNoteListResult { Id = Model.Id };
                    DialogService.ShowWarning("Momentálne sa nepodarilo stornovať eDPN v NZIS.\nAkcia bola zaradená do fronty a program sa bude pokúšať vykonať ju neskôr.", "Chyba pri stornovaní eDPN v NZIS", MessageBoxButton.OK, MessageBoxResult.No);
                }

                Message = Model.EHealthSendState.GetSendStateMessage(Model.EHealthRecordState, true);
                // The second save persists the final send state; only after it does the request
                // get marked as handled.
                await SaveAsync();
                await Parent.Client.SetRequestHandledAsync(result.MessageId);

                // If the queued branch did not set a result, the parent still gets one with this
                // Id.
                parentDialogVm.Result ??= new SickNoteListResult { Id = Model.Id };
            }
            catch (EhException ex)
            {
                error = ex.EhError;
                Model.EHealthSendState = EHealthSendState.Error;
                await SaveAsync();
            }
            catch (Exception ex)
            {
                error = new ErrorMessage(ex.Message, "Stornovanie záznamu eDPN sa nepodarilo.");
                Model.EHealthSendState = EHealthSendState.Error;
                await SaveAsync();
            }
            finally
            {
                ShowStatus(new Status { Error = error });
                Logger?.Trace("CancelInEHealthAsync END");
            }
        }

        /// <summary>
        /// Sends the record to NZIS. The parent result is cleared first, so the dialog closes only
        /// when the queued branch below picks a follow-up view; on other outcomes it stays open
        /// with the status showing.
        /// </summary>
        private async void SendToEHealthAsync()
        {
            // Asks for confirmation when an existing record is being ended in the past: the
            // expected end date lies before today and SchopnyPraceOd is today or earlier. Example:
            // expected end yesterday and SchopnyPraceOd today triggers the question; anything but
            // Yes aborts before any status change.
            if (!Model.IsEhNew && Model.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia is { } trvaniePraceneschopnostiDatumPredpokladanehoUkoncenia && 
                trvaniePraceneschopnostiDatumPredpokladanehoUkoncenia.Date < DateTime.Today &&
                Model.SchopnyPraceOd != null && Model.SchopnyPraceOd.Value.Date <= DateTime.Today)
            {
                const string question = "Chystáte sa ukončiť eDPN v minulosti: ste si tým istý a chcete pokračovať ďalej?";
                if (DialogService.ShowWarning(question, "Ukončenie eDPN v minulosti", MessageBoxButton.YesNoCancel, MessageBoxResult.No) != MessageBoxResult.Yes)
                    return;
            }

            Logger?.Trace("SendToEHealthAsync BEGIN");
            ShowStatus(new Status { IsBusy = true });

            IMessage error = null;

            IDialogViewModel parentDialogVm = Parent;
            parentDialogVm.Result = null;
            try
            {
                // User edits are saved first so UpdateForEhSend and ToEhApi work on a persisted
                // record; the API item is built before the next save.
                await SaveIfDirtyAsync();
                Model.UpdateForEhSend();
                PotvrdenieDocasnejPraceneschopnosti ehItem = Model.ToEhApi();

                Message = "Ukladám do databázy...";
                await SaveAsync();

                Message = "Odosielam záznam do NZIS...";

                // The patient identifier is read once and used for the request's IdPrZs.
                string patientJruzIdValue = PatientJruzIdValue;
                var infoData = new SendSickNoteInfoData
                {
                    ExtIdValue = Model.ExtIdValue,
                    Id = Model.Id,
                    PatientBirthNumber = Input?.PatientBirthNumber,
                    PatientFullName = (Input?.PatientFirstName + " " + Input?.PatientLastName).Trim(),
                    PatientId = Input?.PatientId ?? 0
                };
                RequestCompletedEventArgs<ZapisPotvrdenieDocasnejPraceneschopnostiVystup> result =
                    await Parent.Client.SendSickNoteAsync(new ZapisPotvrdenieDocasnejPraceneschopnostiVstup { PotvrdenieDocasnejPraceneschopnosti = ehItem, IdPrZs = JruzEntity.PrZs(patientJruzIdValue) }, infoData);
                Logger.RequestCompleted(result);
                Model.SetEHealthStates(result.GetEHealthSendState());

                error = result.GetErrorFromRequestCompletedEventArgs("Chyba pri odosielaní eDPN do NZIS.");
                // A queued send of a new record is taken out of the queue and marked as an error,
                // and the user is sent to the paper form. A queued update of an existing record
                // stays queued and the summary is shown instead.
                if (Model.EHealthSendState == EHealthSendState.Queued)
                {
                    if (Model.IsEhNew)
                    {
                        await Parent.Client.UnscheduleRequestAsync(result.MessageId);
                        Model.EHealthSendState = EHealthSendState.Error;
                        await SaveAsync();
                        parentDialogVm.Result = new SickNoteListResult { AfterCloseAction = SickNoteListAfterCloseAction.ShowPaperForm, Id = Model.Id };
                        DialogService.ShowWarning("Nepodarilo sa odoslať eDPN do NZIS. Vystavte, prosím, papierovú formu PN.", "Chyba pri odosielaní novej eDPN do NZIS", MessageBoxButton.OK, MessageBoxResult.No);
                    }
                    else
                    {
                        parentDialogVm.Result = new SickNoteListResult { AfterCloseAction = SickNoteListAfterCloseAction.ShowSummary, Id = Model.Id };
                        DialogService.ShowWarning("Momentálne sa nepodarilo odoslať aktualizáciu eDPN do NZIS.\nZáznam bol zaradený do fronty a program sa bude pokúšať odoslať ho neskôr.", "Chyba pri odosielaní aktualizácie eDPN do NZIS", MessageBoxButton.OK, MessageBoxResult.No);
                    }
                }

            // Status text is derived from the final send and record states before they are saved
            // and the request is marked handled.
            Message = Model.EHealthSendState.GetSendStateMessage(Model.EHealthRecordState, true);
                await SaveAsync();
                await Parent.Client.SetRequestHandledAsync(result.MessageId);

                // Result is non-null here only if the queued branch set it, because it was cleared
                // before the try.
                if (parentDialogVm.Result != null)
                {
                    Parent.Close(true);
                }
            }
            catch (EhException ex)
            {
                error = ex.EhError;
                Model.SetEHealthStates(EHealthSendState.Error);
                await SaveAsync();
            }
            catch (Exception ex)
            {
                error = new ErrorMessage(ex.Message, $"{Title} sa nepodarilo.");
                Model.SetEHealthStates(EHealthSendState.Error);
                await SaveAsync();
            }
            finally
            {
                // Runs after any close above; when no follow-up view was chosen the parent still
                // receives this record's Id.
                parentDialogVm.Result ??= new SickNoteListResult() { Id = Model.Id };
                ShowStatus(new Status { Error = error });
                Logger?.Trace("SendToEHealthAsync END");
            }
        }

        /// <summary> Visualized saves if dirty. Doesn't close dialog. </summary>
        private async Task VisualizedSaveIfDirtyAsync()
        {
            if (IsDirty)
            {
                await VisualizedSaveAsync();
            }
        }

        /// <summary> Saves if dirty. Doesn't close dialog. </summary>
        private async Task SaveIfDirtyAsync()
        {
            if (IsDirty)
            {
                await SaveAsync();
            }
        }

        /// <summary>
        /// Maps the custom dialog's choice: value "1" means the paper form, any other value means
        /// the summary.
        /// </summary>
        private SickNoteListAfterCloseAction GetPaperOrSummaryDecisionResult()
        {
            string question = "Chcete vystaviť PN papierovo \"postarom\",alebo uložíme eDPN do fronty na neskoršie odoslanie a teraz vystavíte odpis?";

            var customResult = (CustomMessageDialogResult)DialogService.ShowCustomMessageDialog(question, "Systém NZIS nie je momentálne dostupný.", "2;Odpis a do fronty\n1;Papierovo", MessageBoxImage.Question);

            return customResult.Value == "1" ? SickNoteListAfterCloseAction.ShowPaperForm : SickNoteListAfterCloseAction.ShowSummary;
        }

        #region Menu commands

        /// <summary>
        /// Target-typed new; usable only when a list view model was supplied.
        /// </summary>
        public RelayCommand ShowListCommand => _showListCommand ??
            (_showListCommand = new(ShowList, () => !VmIsBusy && SickNoteListVm != null));

        /// <summary>
        /// Shows the list as a child dialog and passes its result, possibly null, to the parent.
        /// The parent closes only when that result asks for a follow-up action other than None.
        /// </summary>
        private void ShowList()
        {
            if (SickNoteListVm != null)
            {
                var result = DialogService.ShowDialog(SickNoteListVm, SickNoteListVm.Input, 1024, 768) as SickNoteListResult;
                ((IHasResult)Parent).Result = result;
                if (result != null && result.AfterCloseAction != SickNoteListAfterCloseAction.None)
                {
                    Parent.Close(true);
                }
            }
        }

        #endregion

        #region Allowed leave items

        /// <summary>
        /// True while either inline editor is open; the main form binds its enabled state through
        /// IsEnabled below.
        /// </summary>
        public bool IsAnyEditVisible => AllowedLeaveEditVm != null || SocialInsuranceExceptionsEditVm != null;

        /// <summary>
        /// The form is editable only for a record whose parent is new in eHealth, with no inline
        /// editor open and the parent not busy.
        /// </summary>
        public bool IsEnabled => Model.IsParentEhNew && !IsAnyEditVisible && !Parent.VmIsBusy;

        /// <summary>
        /// Builds a fresh wrapper collection on every read; OnModelChanged raises this property on
        /// each model collection change so the view rebinds. Item view models are recreated, so
        /// they keep no state between reads.
        /// </summary>
        public ObservableCollection<SickNoteAllowedLeaveItemVm> AllowedLeaves =>
            new ObservableCollection<SickNoteAllowedLeaveItemVm>(Model.AllowedLeaves.Select(r => new SickNoteAllowedLeaveItemVm(this, r)));

        /// <summary>
        /// Set reports whether the value changed; only then are the dependent visibility and
        /// enabled flags raised.
        /// </summary>
        public SickNoteAllowedLeaveEditVm AllowedLeaveEditVm
        {
            get => _allowedLeaveEditVm;
            set
            {
                if (Set(ref _allowedLeaveEditVm, value))
                {
                    OnPropertyChanged(nameof(IsAnyEditVisible));
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        public RelayCommand AddAllowedLeaveItemCommand =>
            _addAllowedLeaveItemCommand ?? (_addAllowedLeaveItemCommand = new RelayCommand(AddAllowedLeaveItem));

        public RelayCommand<SickNoteAllowedLeaveItemVm> DeleteAllowedLeaveItemCommand =>
            _deleteAllowedLeaveItemCommand ?? (_deleteAllowedLeaveItemCommand = new RelayCommand<SickNoteAllowedLeaveItemVm>(DeleteAllowedLeaveItem));

        public RelayCommand<SickNoteAllowedLeaveItemVm> EditAllowedLeaveItemCommand =>
            _editAllowedLeaveItemCommand ?? (_editAllowedLeaveItemCommand = new RelayCommand<SickNoteAllowedLeaveItemVm>(EditAllowedLeaveItem));

        /// <summary>
        /// Opening the editor is all it does; nothing reaches the model until
        /// CommitAddAllowedLeaveItem.
        /// </summary>
        private void AddAllowedLeaveItem()
        {
            AllowedLeaveEditVm = new SickNoteAllowedLeaveEditVm(this);
        }

        /// <summary>
        /// Called by the editor; closing the editor first re-enables the form, and adding the item
        /// then raises AllowedLeaves through the collection subscription.
        /// </summary>
        public void CommitAddAllowedLeaveItem(SickNoteAllowedLeaveEdit allowedLeave)
        {
            AllowedLeaveEditVm = null;
            Model.AllowedLeaves.Add(allowedLeave);
        }

        /// <summary>
        /// The editor receives the existing model item, so committing an edit adds nothing to the
        /// list.
        /// </summary>
        public void EditAllowedLeaveItem(SickNoteAllowedLeaveItemVm allowedLeaveItemVm)
        {
            AllowedLeaveEditVm = new SickNoteAllowedLeaveEditVm(this, allowedLeaveItemVm.Model);
        }

        public void CommitEditAllowedLeaveItem()
        {
            AllowedLeaveEditVm = null;
        }

        /// <summary>
        /// For an add, cancelling just drops the editor, so the new item never reaches
        /// Model.AllowedLeaves.
        /// </summary>
        public void CancelAddAllowedLeaveItem()
        {
            AllowedLeaveEditVm = null;
        }

        /// <summary>
        /// Deletion is left to the item view model.
        /// </summary>
        public void DeleteAllowedLeaveItem(SickNoteAllowedLeaveItemVm allowedLeaveItemVm)
        {
            allowedLeaveItemVm.Delete();
        }

        #endregion

        #region Social insurance exceptions

        /// <summary>
        /// Rebuilt on every read like AllowedLeaves and re-raised from the model's collection
        /// changes.
        /// </summary>
        public ObservableCollection<SickNoteSocialInsuranceExceptionItemVm> SocialInsuranceExceptions =>
            new ObservableCollection<SickNoteSocialInsuranceExceptionItemVm>(Model.SocialInsuranceExceptions.Select(r => new SickNoteSocialInsuranceExceptionItemVm(this, r)));

        public SickNoteSocialInsuranceExceptionListVm SocialInsuranceExceptionsEditVm
        {
            get => _socialInsuranceExceptionsEditVm;
            set
            {
                if (Set(ref _socialInsuranceExceptionsEditVm, value))
                {
                    OnPropertyChanged(nameof(IsAnyEditVisible));
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        /// <summary>
        /// Raises the three dependent visibility flags on every set, even when the value did not
        /// change.
        /// </summary>
        public bool IsDownloadingSocialInsurances
        {
            get => _isDownloadingSocialInsurances;
            set
            {
                Set(ref _isDownloadingSocialInsurances, value);
                OnPropertyChanged(nameof(IsEditSocialInsuranceExceptionsVisible));
                OnPropertyChanged(nameof(IsGetSocialInsurancesVisible));
                OnPropertyChanged(nameof(IsSocialInsurancesAccessWarningVisible));
            }
        }

        public RelayCommand EditSocialInsuranceExceptionsCommand =>
            _editSocialInsuranceExceptionsCommand ??
            (_editSocialInsuranceExceptionsCommand = new RelayCommand(EditSocialInsuranceExceptions, () => CanEditSocialInsuranceExceptions));

        /// <summary>
        /// The async lambda lets a void RelayCommand run the Task-returning download.
        /// </summary>
        public RelayCommand GetSocialInsurancesCommand =>
            _getSocialInsurancesCommand ??
            (_getSocialInsurancesCommand = new RelayCommand(async () => await EhGetSocialInsurancesAsync(), () => !VmIsBusy && CanGetSocialInsurances));

        /// <summary>
        /// Needs a non-null item and a record that is new in eHealth.
        /// </summary>
        public RelayCommand<SickNoteSocialInsuranceExceptionItem> RemoveSocialInsuranceExceptionItemCommand =>
            _removeSocialInsuranceExceptionItemCommand ??
            (_removeSocialInsuranceExceptionItemCommand = new RelayCommand<SickNoteSocialInsuranceExceptionItem>(RemoveSocialInsuranceExceptionItem,
                x => x != null && CanEditSocialInsuranceExceptions));

        public bool CanEditSocialInsuranceExceptions
        {
            get => Model.IsEhNew;
        }

        /// <summary>
        /// Insurances are downloaded only while none are loaded, so a non-empty list is never
        /// refreshed here.
        /// </summary>
        public bool CanGetSocialInsurances => Model.SocialInsurances == null || Model.SocialInsurances.Count == 0;

        public bool IsEditSocialInsuranceExceptionsVisible => !IsDownloadingSocialInsurances && Model.IsEhNew;

        /// <summary>
        /// Offered for existing records whose exception list has at least one item without a payer
        /// name, e.g. one exception with a blank InsurancePayerName, and hidden during a download.
        /// </summary>
        public bool IsGetSocialInsurancesVisible => !IsDownloadingSocialInsurances && !Model.IsEhNew && Model.SocialInsuranceExceptions.Count > 0 &&
              Model.SocialInsuranceExceptions.Any(x => string.IsNullOrWhiteSpace(x.InsurancePayerName));

        public bool IsSocialInsurancesAccessWarningVisible => IsEditSocialInsuranceExceptionsVisible || IsGetSocialInsurancesVisible;

        /// <summary>
        /// Unlike the computed flags around it, this is stored state, set only by
        /// EhGetSocialInsurancesAsync.
        /// </summary>
        private bool _isNoSocialInsurancesInfoVisible;
        public bool IsNoSocialInsurancesInfoVisible
        {
            get => _isNoSocialInsurancesInfoVisible;
            set => Set(ref _isNoSocialInsurancesInfoVisible, value);
        }

        public bool IsNoSocialInsuranceExceptionsInfoVisible => !Model.IsEhNew && Model.SocialInsuranceExceptions.Count == 0;

        /// <summary>
        /// Downloads the patient's social insurances once. If they are already loaded it only hides
        /// the "none" notice. Otherwise the downloading flag hides the edit controls for the
        /// duration, the response replaces the model's list, and an empty result shows the notice.
        /// Errors are shown, not thrown, and the flag is reset in every case.
        /// </summary>
        private async Task EhGetSocialInsurancesAsync()
        {
            if (!CanGetSocialInsurances)
            {
                IsNoSocialInsurancesInfoVisible = false;
                return;
            }

            IsDownloadingSocialInsurances = true;
            try
            {
                VyhladajPoisteniaSocialnejPoistovneVystup response = await Parent.Client.GetSocialInsurancesAsync(
                    new VyhladajPoisteniaSocialnejPoistovneVstup { IdPrZs = JruzEntity.PrZs(PatientJruzIdValue) }
                );

                Model.SetSocialInsurances(response.Poistenia);
                IsNoSocialInsurancesInfoVisible = Model.SocialInsurances.Count == 0;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "Chyba pri načítaní poistných vzťahov");
            }
            finally
            {
                IsDownloadingSocialInsurances = false;
            }
        }

        /// <summary>
        /// Waits for the download before deciding; if the list is still null or empty, for example
        /// after a failed download, the user gets a notice instead of the editor.
        /// </summary>
        private async void EditSocialInsuranceExceptions()
        {
            await EhGetSocialInsurancesAsync();

            if (Model.SocialInsurances == null || Model.SocialInsurances.Count == 0)
            {
                DialogService.ShowInformation(
                    "Nie sú k dispozícii žiadne informácie o poistných vzťahoch poistenca.",
                    "Úprava výnimiek z poistenia");
            }
            else
            {
                SocialInsuranceExceptionsEditVm = new SickNoteSocialInsuranceExceptionListVm(this);
            }
        }

        /// <summary>
        /// Reconciles the editor's checkboxes with the model: a checked insurance without an
        /// exception gets one through AddAsync, and an unchecked one with an exception loses it.
        /// Additions are awaited one by one before validation. SingleOrDefault throws if two
        /// exceptions share an ExtId.
        /// </summary>
        public async void CommitEditSocialInsuranceExceptionItem()
        {
            SocialInsuranceExceptionsEditVm = null;

            foreach (SocialInsurance item in Model.SocialInsurances)
            {
                SickNoteSocialInsuranceExceptionItem insuranceException = Model.SocialInsuranceExceptions.SingleOrDefault(x =>
                    x.SocialInsuranceExtId == item.ExtId);

                if (item.IsChecked && insuranceException == null)
                {
                    await Model.SocialInsuranceExceptions.AddAsync(Model.Id, item);
                }
                else if (!item.IsChecked && insuranceException != null)
                {
                    Model.SocialInsuranceExceptions.Remove(insuranceException);
                }
            }

            Model.ValidateSocialInsuranceExceptions();
        }

        /// <summary>
        /// Discards checkbox changes by resetting every IsChecked to whether an exception for that
        /// insurance exists.
        /// </summary>
        public void CancelEditSocialInsuranceExceptionItem()
        {
            SocialInsuranceExceptionsEditVm = null;

            foreach (SocialInsurance item in Model.SocialInsurances)
            {
                SickNoteSocialInsuranceExceptionItem e = Model.SocialInsuranceExceptions.SingleOrDefault(x =>
                    x.SocialInsuranceExtId == item.ExtId);
                item.IsChecked = e != null;
            }
        }

        /// <summary>
        /// Removes the exception by its ExtId and unchecks the matching insurance, if loaded, so a
        /// later edit starts from the current list; validation then runs as after a commit.
        /// </summary>
        public void RemoveSocialInsuranceExceptionItem(SickNoteSocialInsuranceExceptionItem socialInsuranceExceptionItem)
        {
            Model.SocialInsuranceExceptions.Remove(socialInsuranceExceptionItem.SocialInsuranceExtId);
            SocialInsurance insurance = Model.SocialInsurances.SingleOrDefault(x =>
                x.ExtId == socialInsuranceExceptionItem.SocialInsuranceExtId);
            if (insurance != null)
            {
                insurance.IsChecked = false;
            }
            Model.ValidateSocialInsuranceExceptions();
        }

        #endregion

        #endregion
    }
}
