/*
 * Loads or creates a sick note (eDPN) edit model for a dialog and then brings it up to date from
 * NZIS. LoadedAsync reads a SickNoteInput, picks one SickNoteEditGetter factory, and passes it to
 * the overridden RefreshAsync. RefreshAsync loads the model through the base class and then runs
 * three lookups in a fixed order: the patient JRUZ id, the latest NZIS version, and other open
 * sick notes. Each lookup reports progress and errors through status and error messages. The child
 * SickNoteEditVm is built lazily from the model and receives the JRUZ id and, when needed, a list
 * view model. SickNoteListInput and SickNoteListResult carry data to and from the sick note list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.Common;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.ViewModels.Base;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    /// <summary>
    /// Dialog view model that owns the loading of a SickNoteEdit; the editing itself is delegated
    /// to SickNoteEditVm.
    /// </summary>
    public class SickNoteEditGetterVm :
        EHealthViewModel<Bl.SickNote.SickNoteEdit>,
        IDialogViewModel,
        IHasViewModelId,
        IHasResult
    {
        /// <summary>
        /// The null-conditional lets a null input reach the base with a null birth number instead
        /// of throwing; LoadedAsync later replaces Input with the dialog parameter.
        /// </summary>
        public SickNoteEditGetterVm(SickNoteInput input, EHealthClient client)
            : base(client, input?.PatientBirthNumber)
        {
            Input = input;
        }

        /// <summary>
        /// Cached child view model, built on first access once Model is non-null.
        /// </summary>
        private SickNoteEditVm _sickNoteEditVm;
        /// <summary>
        /// Backing field for IHasResult.Result; only a SickNoteListResult or null is ever stored.
        /// </summary>
        private SickNoteListResult _result;

        #region methods

        /// <summary>
        /// Closes the dialog by sending DialogResultMessage with the given result instead of
        /// setting DialogResult directly.
        /// </summary>
        public void Close(bool dialogResult)
        {
            DialogResultMessage.Send(this, dialogResult);
        }

        /// <summary>
        /// Runs when the base replaces Model, for example during RefreshAsync.
        /// </summary>
        protected override void OnModelChanged(Bl.SickNote.SickNoteEdit oldValue, Bl.SickNote.SickNoteEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);

            // Notifies bindings of SickNoteEditVm; the child is rebuilt only if it was never
            // created, because the cached instance is kept.
            OnPropertyChanged(nameof(SickNoteEditVm));

            #region patient jruzIdValue

            // A blank id on the new model does not overwrite one already held by the child view
            // model.
            if (!string.IsNullOrWhiteSpace(newValue.PatientJruzIdValue))
            {
                SickNoteEditVm.PatientJruzIdValue = newValue.PatientJruzIdValue;
            }

            // Keeps PatientBirthNumber in line with the model, because InitPatientJruzIdValueAsync
            // uses it to look up the JRUZ id.
            PatientBirthNumber = newValue.WaPatientBirthNumber;

            #endregion
        }

        #endregion

        #region properties

        /// <summary>
        /// Each collection is read from CodingSchemesCache by its coding-scheme identifier string,
        /// so the view can bind to it.
        /// </summary>
        public ObservableCollection<Jcse> Countries => CodingSchemesCache.GetCachedCollection("1.3.158.00165387.100.10.51"); // Krajina zamestnania
        public ObservableCollection<Jcse> Diagnoses => CodingSchemesCache.GetCachedCollection("1.3.158.00165387.100.10.25");
        public SickNoteInput Input { get; set; } // set in LoadedAsync
        public ObservableCollection<Jcse> Reasons => CodingSchemesCache.GetCachedCollection("1.3.158.00165387.100.10.265");
        public ObservableCollection<Jcse> Towns => CodingSchemesCache.GetCachedCollection("1.3.158.00165387.100.10.45"); // Praca mimo obce bydliska
        /// <summary>
        /// If Model is still null, null is stored and returned, so the next access tries again;
        /// once built, the instance stays even if Model changes.
        /// </summary>
        public SickNoteEditVm SickNoteEditVm => _sickNoteEditVm ?? (_sickNoteEditVm = Model != null
            ? new SickNoteEditVm(this, Model)
            {
                Input = Input
            }
            : null);

        #region implemented interfaces

        /// <summary>
        /// While an allowed-leave or insurance-exceptions sub-editor is open, the first close
        /// request only cancels that sub-editor and returns false, so it takes one close per open
        /// sub-editor before the dialog can close.
        /// </summary>
        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            if (SickNoteEditVm?.AllowedLeaveEditVm != null)
            {
                SickNoteEditVm.AllowedLeaveEditVm.Cancel();

                return false;
            }

            if (SickNoteEditVm?.SocialInsuranceExceptionsEditVm != null)
            {
                SickNoteEditVm.SocialInsuranceExceptionsEditVm.Cancel();
                
                return false;
            }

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
        /// Factory choice, in order of precedence: a DTO item creates a new note; a display item
        /// creates one when continuing or when its Id is 0, and otherwise loads the existing
        /// record; a non-zero Id loads by id; a non-zero ExamId creates one for that exam; anything
        /// else creates a blank note.
        /// </summary>
        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            Input = parameter as SickNoteInput;

            if (Input.DtoItem != null)
            {
                await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.CreateNewAsync(Input.DtoItem, Client.CodingSchemeDataProvider));
            }
             else if (Input.DisplayItem != null)
            {
                if (Input.ShallCreateContinued || Input.DisplayItem.Id == 0 /*allow to create from non existing item*/)
                {
                    await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.CreateNewAsync(Input.DisplayItem, Client.CodingSchemeDataProvider));
                }
                else
                {
                    await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.GetExistingAsync(Input.DisplayItem, Client.CodingSchemeDataProvider));
                }
            }
            else if (Input.Id != 0)
            {
                await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.GetExistingAsync(Input.Id, Client.CodingSchemeDataProvider));
            }
            else if (Input.ExamId != 0)
            {
                await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.CreateNewForExamAsync(Input.ExamId, Client.CodingSchemeDataProvider));
            }
            else
            {
                await RefreshAsync<Bl.SickNote.SickNoteEdit>(async () => await SickNoteEditGetter.CreateNewAsync(Client.CodingSchemeDataProvider));
            }

            // Copies the freshly read Input onto the child, which may already have been created
            // during the refresh.
            if (SickNoteEditVm != null)
            {
                SickNoteEditVm.Input = Input;
            }

            // Runs only after loading, because the continuation transform acts on the loaded
            // Model.
            Start();
        }

        private void Start()
        {
            if (Input.ShallCreateContinued)
            {
                TransformToContinued();
            }
        }

        /// <summary>
        /// An InvalidOperationException is shown to the user as a warning dialog; any other
        /// exception is only kept in LastError, with no dialog.
        /// </summary>
        private void TransformToContinued()
        {
            try
            {
                Model.TransformToContinued();
            }
            catch (System.InvalidOperationException ex)
            {
                DialogService.ShowWarning(ex.Message, "Pokračovať eDPN", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxResult.No);
            }
            catch (System.Exception ex)
            {
                LastError = new ErrorMessage(ex.Message, "Pokračovať eDPN");
            }
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await Task.CompletedTask;
        }

        async Task<object> IHasResult.GetResultAsync()
        {
            return await Task.FromResult((object)null);
        }

        object IDialogViewModel.DefaultResult { get; }
        bool IDialogViewModel.IsCancelUnavailable { get; }
        bool IDialogViewModel.IsMaximizeUnavailable { get; }
        bool IDialogViewModel.IsMinimizeUnavailable { get; }

        /// <summary>
        /// Example: Model.Id 42 gives "SickNoteEditGetterVm_42"; with no model the id ends in a
        /// bare underscore.
        /// </summary>
        string IHasViewModelId.ViewModelId => $"{nameof(SickNoteEditGetterVm)}_{Model?.Id}";

        object IHasResult.Result
        {
            get => _result;
            // The "as" cast turns any value of another type into null before it is stored and the
            // change is raised.
            set => Set(ref _result, value as SickNoteListResult, nameof(IHasResult.Result));
        }

        bool? IDialogViewModel.DialogResult { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// Returns null either when the base load fails or throws, or when a follow-up NZIS step
        /// throws; a successful load returns the base result after the NZIS steps.
        /// </summary>
        protected override async Task<Bl.SickNote.SickNoteEdit> RefreshAsync<F>(System.Func<Task<Bl.SickNote.SickNoteEdit>> factory)
        {
            Bl.SickNote.SickNoteEdit results;

            try
            {
                results = await base.RefreshAsync<F>(factory);
            }
            catch (System.Exception ex)
            {
                ShowError(ex is Csla.DataPortalException dataPortalException ? dataPortalException.BusinessExceptionMessage : ex.Message, "Chyba", false);

                return null;
            }

            // With no loaded record, the NZIS steps are skipped; this early return also skips the
            // RefreshState call in the later finally block.
            if (results is null)
            {
                return null;
            }

            try
            {
                // The JRUZ id is resolved first; the version and open-note lookups then pass
                // Model.PatientJruzIdValue to NZIS.
                ShowStatus(new Status { IsBusy = true, });

                await InitPatientJruzIdValueAsync();

                await EhGetLatestVersionDetailAsync();

                await EhGetListOfActiveSickNotes();

                // Clears the busy flag and shows any error stored in LastError.
                ShowStatus(new Status { Error = LastError, IsBusy = false });
            }
            catch (System.Exception ex)
            {
                ShowError(ex is Csla.DataPortalException dataPortalException ? dataPortalException.BusinessExceptionMessage : ex.Message, "Chyba", false);

                return null;
            }
            finally
            {
                // Runs after the NZIS steps whether they succeeded or threw.
                Model.RefreshState();
            }

            return results;
        }

        /// <summary>
        /// Only records that are already in NZIS, have an external id and are not being sent are
        /// refreshed; a new record or one in the middle of sending keeps its local data.
        /// </summary>
        private async Task EhGetLatestVersionDetailAsync()
        {
            if (!Model.IsEhNew && !string.IsNullOrWhiteSpace(Model.ExtIdValue) && Model.EHealthSendState != EHealthSendState.Sending)
            {
                // načítanie najnovšej verzie z NZIS

                try
                {
                    string latestEhExtIdValue;

                    // Database records resolve the newest version through the history query;
                    // EHealth records use their own external id directly; any other source skips
                    // the refresh.
                    if (Model.ItemSource == ItemSource.Database)
                    {
                        latestEhExtIdValue = await EhGetLatestExtIdValueFromHistoryAsync();
                    }
                    else if (Model.ItemSource == ItemSource.EHealth)
                    {
                        latestEhExtIdValue = Model.ExtIdValue;
                    }
                    else
                    {
                        return;
                    }

                    // The fetched detail is applied to the model through UpdateFromEhItemAsync,
                    // using the coding-scheme provider to map its codes.
                    var detail = await EhGetDetailAsync(latestEhExtIdValue, Model.PatientJruzIdValue);

                    await Model.UpdateFromEhItemAsync(detail, Client.CodingSchemeDataProvider);

                    ShowStatus(new Status { Text = "Záznam bol aktualizovaný najnovšou verziou z NZIS." });
                }
                catch
                {
                    // Any failure goes up to RefreshAsync, which shows it and returns null.
                    throw;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Returns null and shows an error when there is no response or the response carries a
        /// ResponseMessage; that message is preferred over the generic text.
        /// </summary>
        private async Task<PotvrdenieDocasnejPraceneschopnosti> EhGetDetailAsync(string extIdValue, string patientJruzIdValue)
        {
            ShowStatus(new Status { IsBusy = true, Text = "Načítavam detaily..." });
            DajPotvrdenieDocasnejPraceneschopnostiVystup detailResponse = await Client.GetSickNoteAsync(extIdValue, patientJruzIdValue);
            if (detailResponse is null || !(detailResponse.ResponseMessage is null))
            {
                var message = detailResponse?.ResponseMessage ?? new ErrorMessage("Nepodarilo sa načítať detaily záznamu eDPN z NZIS.");
                ShowError(message);
                return null;
            }

            return detailResponse.PotvrdenieDocasnejPraceneschopnosti;
        }

        /// <summary>
        /// Returns the external id of the newest version from the history query, or null when the
        /// record has no history id, the call fails, or the history is empty.
        /// </summary>
        private async Task<string> EhGetLatestExtIdValueFromHistoryAsync()
        {
            // vráti záznam eDPN u ktorého je zápis, že je najnovší
            
            ShowStatus(new Status { IsBusy = true, Text = "Načítavam najnovšiu verziu..." });
            var idPotvrdenieDpn = Model.GetExtIdForHistory();

            if (string.IsNullOrWhiteSpace(idPotvrdenieDpn))
            {
                ShowStatus(new Status());
                return null;
            }

            VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup historyResponse = await Client.GetSickNoteHistoryAsync(
                new VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup
                {
                    IdPotvrdeniaDocasnejPraceneschopnosti = JruzExtId.PotvrdenieDocasnejPraceneschopnosti(idPotvrdenieDpn),
                    IdPrZs = JruzEntity.PrZs(Model.PatientJruzIdValue),
                    Strankovanie = new Strankovanie(1, 15)
                });
            if (historyResponse is null || !(historyResponse.ResponseMessage is null))
            {
                var message = historyResponse?.ResponseMessage ?? new ErrorMessage("Nepodarilo sa načítať históriu záznamu eDPN v NZIS.");
                ShowError(message);
                return null;
            }

            // The first entry is taken as the newest; for example, with three entries, entry [0]
            // supplies the id.
            if (historyResponse.HistoriaPotvrdeniaDocasnejPraceneschopnosti.Count > 0)
            {
                ShowStatus(new Status());
                return historyResponse.HistoriaPotvrdeniaDocasnejPraceneschopnosti[0].Id.Value;
            }
            else
            {
                ShowStatus(new Status { Text = "Nebola nájdená žiadna história v NZIS." });
                return null;
            }
        }

        /// <summary>
        /// Looks up the patient's open sick notes and warns when others exist; closed or canceled
        /// records skip the lookup.
        /// </summary>
        private async Task EhGetListOfActiveSickNotes()
        {
            // načíta zoznam neukončených eDPN

            if (Model.State == Bl.SickNote.SickNoteEdit.StateEnum.Closed /*Ukončená*/ ||
                Model.State == Bl.SickNote.SickNoteEdit.StateEnum.Canceled)
            {
                return;
            }

            try
            {
                ShowStatus(new Status { IsBusy = true, Text = "Načítavam zoznam neukončených eDPN z NZIS..." });

                VyhladajPotvrdenieDocasnejPraceneschopnostiVstup input = new()
                {
                    BezKoncaPlatnosti = true,
                    IdPrZs = JruzEntity.PrZs(Model.PatientJruzIdValue)
                };

                // The query asks only for notes without an end of validity for this patient's JRUZ
                // id.
                var response = await Client.GetSickNotesAsync(input);

                if (response is null)
                {
                    ShowError(new ErrorMessage("Nepodarilo sa načítať neukončené eDPN v NZIS."), false);
                }
                else if (response.PotvrdeniaDocasnejPraceneschopnosti == null ||
                    response.PotvrdeniaDocasnejPraceneschopnosti.Count == 0 ||
                    (response.PotvrdeniaDocasnejPraceneschopnosti.Count == 1 &&
                        Model.ExtIdValue == response.PotvrdeniaDocasnejPraceneschopnosti[0].Id.Value))
                {
                    ShowStatus(new Status { Text = "V NZIS neboli nájdené žiadne iné neukončené eDPN." });
                }
                else
                {
                    // Builds the list view model before the warning, so the list can be opened
                    // from the edit view.
                    CreateListVm(response.PotvrdeniaDocasnejPraceneschopnosti, input);
                    ShowStatus(new Status { Error = new WarningMessage("Nie je možné vystaviť novú eDPN. V NZIS už sú vystavené neukončené eDPN. Zobrazíte ich kliknutím na tlačidlo \"Zoznam\".") });
                }
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message, "Chyba pri načítaní zoznamu neukončených eDPN z NZIS", false);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds a list view model of the NZIS items, using the same search criteria as the lookup
        /// and the model's patient data, and sets it on the child view model; failures only show an
        /// error.
        /// </summary>
        private void CreateListVm(IList<PotvrdenieDocasnejPraceneschopnosti> ehList, VyhladajPotvrdenieDocasnejPraceneschopnostiVstup ehApiSearchCriteria)
        {
            try
            {
                SickNoteListInput input = new()
                {
                    Client = Client,
                    ExtIdForHistory = Model.ExtIdValue,
                    ItemsType = SickNoteListItemsType.EhItems,
                    PatientBirthNumber = Model.WaPatientBirthNumber,
                    PatientFirstName = Model.WaPatientFirstName,
                    PatientInsurerCode = Model.WaPatientInsurerCode,
                    PatientLastName = Model.WaPatientLastName,
                    SearchCriteria = new SickNoteSearchCriteria
                    {
                        IncludingCanceledRecords = ehApiSearchCriteria.AjStornovaneZaznamy,
                        PatientJruzIdValue = ehApiSearchCriteria.IdPrZs.Value,
                        WithoutEndOfValidity = ehApiSearchCriteria.BezKoncaPlatnosti,
                    },
                    ShowAction = SickNoteListShowAction.ShowItems
                };

                SickNoteEditVm.SickNoteListVm = new(input);
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message, "Chyba pri načítaní zoznamu aktívnych eDPN", false);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Does nothing when the model already has a JRUZ id; otherwise it fetches the id by birth
        /// number and sets it on the child view model.
        /// </summary>
        private async Task InitPatientJruzIdValueAsync()
        {
            if (!string.IsNullOrWhiteSpace(Model?.PatientJruzIdValue))
            {
                return;
            }

            var jruzId = await Client.GetPatientJruzIdAsync(PatientBirthNumber);
            SickNoteEditVm.PatientJruzIdValue = jruzId.Value;
        }
    }

    /// <summary>
    /// Settings for opening the sick note list: client, patient data, search criteria and what to
    /// show.
    /// </summary>
    public class SickNoteListInput
    {
        #region properties

        public bool IsChooseMode { get; set; } = false;

        public EHealthClient Client { get; set; }
        
        public int ExamId { get; set; }
        
        /// <summary>
        /// Only code in the same assembly can set it; CreateListVm fills it with the current
        /// record's external id.
        /// </summary>
        public string ExtIdForHistory { get; internal set; }
        
        public SickNoteListItemsType ItemsType { get; set; }

        public string PatientBirthNumber { get; set; }

        public string PatientFirstName { get; set; }

        public long PatientId { get; set; }

        public string PatientInsurerCode { get; set; }

        public string PatientLastName { get; set; }

        public SickNoteSearchCriteria SearchCriteria { get; set; }

        public SickNoteListShowAction ShowAction { get; set; } = SickNoteListShowAction.None;

        #endregion
    }

    /// <summary>
    /// Result returned from the sick note list: the chosen item, its id, and the action that
    /// follows closing.
    /// </summary>
    public class SickNoteListResult
    {
        #region properties

        public SickNoteListAfterCloseAction AfterCloseAction { get; set; }

        public int Id { get; set; }

        public SickNoteItem Item { get; set; }

        #endregion
    }
}
