/*
 * Shows one patient's vaccination records as a table that switches between executed and planned
 * vaccinations, and drives the add, edit, save, delete (storno) and cancel flows for them. A
 * search starts in the criteria dialog, then runs through StartSearchAsync and
 * LoadDataInternalAsync into the executed or planned loader; each loader queries through the
 * consent view model, then hands the rows to SetData and AssignDataAsync, which come back through
 * GetOwnDataSet and GetOwnTableFromDataSetAsync. LoadCiselnikyAsync fills the coding-scheme
 * collections and the last-used entries, and AssignCiselnikyAsync passes them by reference to each
 * item view model. Saving and storno first persist the record locally with state Sending, then
 * send it, then persist the mapped result state; the message is marked handled only when that last
 * update reports success. Coding schemes must be loaded before a new row is built, because the
 * default amount unit is looked up in them.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel.Vaccination;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx;
using SelroLor.Wpf.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using SelroLor.Utils.Extensions;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
  /// <summary>
  /// The generic argument fixes the row model to OckovaciZaznamEx for every base-class operation;
  /// IHasResult exposes the record chosen when the view closes as a dialog, through Result and
  /// GetResultAsync.
  /// </summary>
  public class OsobnaAnamnezaOckovaciZaznamViewModel : TableSectionViewModel<OckovaciZaznamEx>, IHasResult
  {
    #region Fields

    /// <summary>
    /// Command and command view model pairs below are created lazily on first access by their
    /// properties and then reused.
    /// </summary>
    private CommandViewModel _cancelPlannedVaccinationCommandVieModel;
    private RelayCommand _cancelPlannedVaccinationCommand;
    private CommandViewModel _saveOnlyAndCloseIfApplicableCommandVieModel;
    private RelayCommand _saveOnlyCommand;
    private string _patientBirthNumber;
    private bool _isCapitated;
    private bool _isOwnRecord;
    private RelayCommand _showSearchCriteriaCommand;
    private CommandViewModel _showSearchCriteriaCommandVieModel;
    /// <summary>
    /// Coding-scheme caches filled by LoadCiselnikyAsync, sorted by DisplayName. Each is fetched
    /// again only while it is null or empty, and the same instances are handed to every item view
    /// model.
    /// </summary>
    private ObservableCollection<JruzCodingSchemeEntry> _cancelationReasons;
    /// <summary>
    /// Created here in the constructor; LoadCiselnikyAsync rebuilds it with the same arguments only
    /// if it has become null.
    /// </summary>
    private LiekDbPocoListSectionViewModel _vaccinesListVm;
    private ObservableCollection<JruzCodingSchemeEntry> _vaccineAmountUnits;
    private ObservableCollection<JruzCodingSchemeEntry> _vaccinationKinds;
    private ObservableCollection<JruzCodingSchemeEntry> _vaccinationTypes;
    /// <summary>
    /// Starts empty and is replaced by the provider's stored entries whenever a load or
    /// coding-scheme load finds a data provider. Each save with a chosen vaccine updates it in
    /// place and writes it back.
    /// </summary>
    private LastVaccinationEntries _lastEntries = new LastVaccinationEntries();
    #endregion

    #region Constructors

    /// <summary>
    /// Input must not be null, since it is dereferenced straight away. The dataSet parameter is not
    /// read in this constructor.
    /// </summary>
    public OsobnaAnamnezaOckovaciZaznamViewModel(IList<Api.PacientskySumar> dataSet, PatientSummaryInput input)
    {
      Input = input;
      PatientBirthNumber = input.PatientBirthNumber;

      // Capitation is taken directly from whether the patient is the provider's own patient.
      IsCapitated = input.IsOwnPatient;
      IsDeletable = true;
      IsDeletionTypeNeeded = false;
      // Deleted rows stay in the list by default; GetOwnTableFromDataSetAsync later sets this from
      // whether the search includes canceled records.
      ShallRemoveFromListAfterDelete = false;
      // Null when DetailData is any other type; the later calls that reach VaccinationInput or its
      // data provider mostly go through null-conditional access for that case.
      VaccinationInput = Input.DetailData as VaccinationInput;

      _vaccinesListVm = new LiekDbPocoListSectionViewModel("Zoznam liekov", null, AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);
    }
    #endregion

    public VaccinationInput VaccinationInput { get; private set; }

    #region Properties

    /// <summary>
    /// The default consent view model requests a PIN and asks for consent of the vaccination type;
    /// both loaders run their service queries through it.
    /// </summary>
    public PatientConsentCriteriaViewModel ConsentCriteriaVm
    {
      get => PropertyHelper.Get(new PatientConsentCriteriaViewModel(new ZapisSuhlasOsobyPrePzsVstup
      {
        AskForPin = true,
        PrideleneTypySuhlasu = new TypySuhlasuOsoby { Ockovania = true }
      }, false));
      set => PropertyHelper.Set(value);
    }
    #endregion

    #region Overrides

    /// <summary>
    /// Rozhoduje, ci sa aktualny aktivny <see cref="SectionViewModelBase"/> urceny cez
    /// <see cref="SectionViewModelBase.DetailViewModel"/> moze vymazat.
    /// </summary>
    protected override bool CanDeleteItem()
    {
      // The base rules are checked first, then the record must carry a vaccination before its
      // record state and send state are tested.
      if (!base.CanDeleteItem())
        return false;

      var vaccination = CurrentItem.Vaccination;
      if (vaccination == null)
        return false;

      // Tu riesime to, ze sa da mazat iba takymto:
      // 1. Ulozene v NZIS a ostane tam, ale v DB ulozene v DB aj na NZIS ako vymazane. 
      //    Scenar: je ulozene v NZIS, tam vytvori novu verziu so stavom vymazane
      bool canDeleteOkFromNZIS = vaccination.StavZaznamu == StavZaznamu.Platny
                                 && vaccination.EHealthSendState == EHealthSendState.Ok;

      // 2. Je chybne ulozene v NZIS, je potreba ho opravit vymazanim.
      //    Scenar: ulozilo sa do NZIS, ale dalo chybu, zaznam je v NZIS so stavom poskodeny
      bool canDeleteFromErrorNZIS = vaccination.StavZaznamu == StavZaznamu.Stornovany
                                    && (vaccination.EHealthSendState == EHealthSendState.Error ||
                                        vaccination.EHealthSendState == EHealthSendState.Expired);

      // Only two combinations allow deletion. Platny with Ok gives true, and Stornovany with Error
      // or Expired gives true; Platny with Error, or Stornovany with Ok, gives false.
      return canDeleteOkFromNZIS || canDeleteFromErrorNZIS;
    }

    public override Task LoadDataAsync(object parameter)
    {
      return base.LoadDataAsync(parameter);
    }

    protected override bool CanAddItem()
    {
      // IsAddable is fixed to false, so adding is otherwise left to the base check; starting in
      // detail still allows OnArriveAsync to run AddItemCommand for an unsent vaccination.
      return base.CanAddItem() || Input?.ShallStartInDetail == true;
    }

    public CommandViewModel CancelPlannedVaccinationCommandVieModel => _cancelPlannedVaccinationCommandVieModel ?? (_cancelPlannedVaccinationCommandVieModel = new CommandViewModel("Zrušiť očkovanie", CancelPlannedVaccinationCommand, SymbolIcon.Delete));

    public RelayCommand
      CancelPlannedVaccinationCommand
    {
      get
      {
        // The lambda discards the returned task, so failures reach the user only through the
        // EhError set inside CancelPlannedVaccinationAsync.
        return _cancelPlannedVaccinationCommand ?? (_cancelPlannedVaccinationCommand
                 = new RelayCommand(() => CancelPlannedVaccinationAsync(), CanCancelPlannedVaccination));
      }
    }

    private bool CanCancelPlannedVaccination()
    {
      // Enabled only in planned mode with a selected row; in executed mode the command stays
      // disabled.
      if (VaccinationSearchType != VaccinationSearchType.Planned || CurrentItem == null)
        return false;

      return true;
    }

    private async Task CancelPlannedVaccinationAsync()
    {
      // A null reason means the dialog was closed without choosing an entry; nothing is sent in
      // that case.
      var reason = ChoosePlannedVaccinationCancelationReason();
      if (!reason.HasValue)
      {
        DialogService.ShowWarning("Dôvod zrušenia je potrebné zadať.", "Zrušenie plánovaného očkovania");
        return;
      }

      try
      {
        // Cancels the selected row's planned vaccination for the current patient with the chosen
        // coding-scheme entry.
        await Service.ZrusPlanovaneOckovanieAsync(CurrentItem.PlannedVaccination, reason.Value, PatientJruz);
      }
      catch (EhException ex)
      {
        // A service EhException carries its own error object; any other exception is wrapped with
        // a generic message.
        Logger?.Error(ex, nameof(CancelPlannedVaccinationAsync));
        EhError = ex.EhError;
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, nameof(CancelPlannedVaccinationAsync));
        EhError = new ErrorMessage(ex.Message, "Chyba pri rušení plánovaného očkovania.");
      }
    }

    public CommandViewModel SaveOnlyAndCloseIfApplicableCommandVieModel => _saveOnlyAndCloseIfApplicableCommandVieModel ?? (_saveOnlyAndCloseIfApplicableCommandVieModel = new CommandViewModel("Uložiť", SaveOnlyAndCloseIfApplicableCommand, SymbolIcon.Save));

    public RelayCommand SaveOnlyAndCloseIfApplicableCommand
    {
      get
      {
        // Disabled while a load or save marks the view busy.
        return _saveOnlyCommand ?? (_saveOnlyCommand
                 = new RelayCommand(() => SaveOnlyAndCloseIfApplicableAsync(), () => !IsBusy));
      }
    }

    private async Task SaveOnlyAndCloseIfApplicableAsync()
    {
      // Clears the previous error so only this attempt's failure is shown.
      EhError = null;
      try
      {
        // Last-used entries are saved first; that method logs and swallows its own errors, so a
        // failure there does not stop the local save.
        await SetAndSaveLastEntriesAsync(EditedItem?.Model?.Vaccination);
        // Saves locally only, without sending, so the send state and record state are left as they
        // were.
        await SaveOnlyAsync(EditedItem?.Model?.Vaccination);
        CloseIfApplicable(EditedItem?.Model?.Vaccination, true);
      }
      catch (Exception ex)
      {
        EhError = new ErrorMessage(ex.Message, "Chyba pri ukladaní záznamu do databázy.", null);
      }
    }

    private void CloseIfApplicable(Model.Vaccination result, bool dialogResult)
    {
      // The view closes with a result only when it was opened for the initial section alone and is
      // set to hide after a successful send; otherwise it stays open.
      if(Input.ShallShowInitialSectionOnly && Input.ShallHideAfterSuccessfulSend)
      { 
        Result = result;
        DialogResultMessage.Send(this, dialogResult);
      }
    }

    public PatientSummaryInput Input { get; private set; }

    public VaccinationSearchType VaccinationSearchType
    {
      // Executed is the default mode until a search or load sets another one.
      get => PropertyHelper.Get(VaccinationSearchType.Executed);
      set
      {
        // Setting the mode rebuilds the list commands at once, so the toolbar matches the mode
        // before any data arrives.
        PropertyHelper.Set(value);
        UpdateListCommandsAndRaise();
      }
    }

    private void UpdateListCommandsAndRaise()
    {
      SetListCommands();
      // Commands is raised explicitly so the bound toolbar picks up the rebuilt list.
      RaisePropertyChanged(nameof(Commands));
    }

    /// <summary>
    /// Rodne cislo pacienta.
    /// </summary>
    public string PatientBirthNumber { get => _patientBirthNumber; set => Set(ref _patientBirthNumber, value); }

    /// <summary>
    /// Osoba ma kapitaciu.
    /// </summary>
    public bool IsCapitated { get => _isCapitated; set => Set(ref _isCapitated, value); }

    /// <summary>
    /// Priznak ci zaznam je od PZS.
    /// </summary>
    public bool IsOwnRecord { get => _isOwnRecord; set => Set(ref _isOwnRecord, value); }

    public VaccinationsSearchCriteriaViewModel SearchCriteriaVm { get => PropertyHelper.Get(new VaccinationsSearchCriteriaViewModel()); set => PropertyHelper.Set(value); }

    public JruzEntity PatientJruz
    {
      get => PropertyHelper.Get<JruzEntity>();
      set
      {
        PropertyHelper.Set(value);
        // Mirrors the patient into the search criteria so the criteria dialog starts with the same
        // patient.
        SearchCriteriaVm.PatientJruz = value;
      }
    }

    public JruzCodingSchemeEntry? ChoosePlannedVaccinationCancelationReason()
    {
      // Shows the cancelation-reason code list; the as-cast turns a dismissed dialog or any other
      // return value into null.
      var reason = DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel("1.3.158.00165387.100.10.116", "Dôvody nevykonania očkovania", "Vyberte dôvod, pre ktorý chcete zrušiť plánované očkovanie:", AdditionalVisibleFields.None, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics)) as JruzCodingSchemeEntry?;
      return reason;
    }

    #endregion

    #region Load data

    private async Task LoadDataInternalAsync(VaccinationsSearchCriteria searchCriteria, VaccinationSearchType searchType, string procName)
    {
      // The mode is set before loading so the commands switch first.
      VaccinationSearchType = searchType;

      // The last-used entries are refreshed on each search when a data provider exists; without
      // one, the current entries are kept.
      var t = VaccinationInput?.VaccinationDataProvider?.LoadLastEntriesAsync();
      if (t != null)
        _lastEntries = await t;

      // Only Executed and Planned load anything; any other mode leaves the table as it is.
      if (searchType == VaccinationSearchType.Executed)
      {
        await LoadExecutedVaccinationsAsync(searchCriteria, procName);
      }
      else if (searchType == VaccinationSearchType.Planned)
      {
        await LoadPlannedVaccinationsAsync(procName);
      }
      else
      {
        // Nechova sa
      }
    }

    private async Task LoadExecutedVaccinationsAsync(VaccinationsSearchCriteria searchCriteria, string procName)
    {
      // Busy flag, message and error are set before the query and reset in the finally block, so
      // the view is never left busy after a failure.
      IsBusy = true;
      Message = "Načítavam vykonané očkovania...";
      EhError = null;
      try
      {
        // Each date range is passed only when its Use flag is set; otherwise both bounds stay at
        // their default, e.g. SentDateFrom and SentDateTo are dropped when ShallUseSentDate is
        // false.
        var vyhladajOckovaniaPacientaVstup = new VyhladajOckovaniaPacientaVstup
        {
          IdVakcina = searchCriteria.Vaccine?.JruzId,
          IdPrZs = searchCriteria.PatientJruz,
          AjStornovaneZaznamy = searchCriteria.IncludingCanceledRecords,
          AtcSkupina = searchCriteria.AtcGroup,
          DatumZapisuOckovaniaDo = searchCriteria.ShallUseSentDate ? searchCriteria.SentDateTo : default,
          DatumZapisuOckovaniaOd = searchCriteria.ShallUseSentDate ? searchCriteria.SentDateFrom : default,
          DatumSpozorovaniaReakcieDo = searchCriteria.ShallUseReactionDate ? searchCriteria.ReactionDateTo : default,
          DatumSpozorovaniaReakcieOd = searchCriteria.ShallUseReactionDate ? searchCriteria.ReactionDateFrom : default,
          DatumVykonaniaDo = searchCriteria.ShallUseVaccinationDate ? searchCriteria.VaccinationDateTo : default,
          DatumVykonaniaOd = searchCriteria.ShallUseVaccinationDate ? searchCriteria.VaccinationDateFrom : default,
          DruhOckovania = searchCriteria.Kind,
          LenOckovanieSReakciou = searchCriteria.OnlyWithReaction,
          LenVlastneZaznamy = searchCriteria.OwnRecordsOnly,
          Strankovanie = searchCriteria.Paging,
          TypOckovania = searchCriteria.Type
        };

        // The query runs inside the consent flow; its result goes to SetData and then
        // AssignDataAsync, which rebuild the table through the mapping methods.
        var items = await ConsentCriteriaVm.QueryWithConsentAsync(
          async () => await Service.VyhladajOckovacieZaznamyAsync(vyhladajOckovaniaPacientaVstup), this, Logger);
        SetData(items);
        await AssignDataAsync();
      }
      catch (EhException ex)
      {
        Logger?.Error(ex, procName ?? "");
        EhError = ex.EhError;
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, procName ?? "");
        EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní vykonaných očkovaní.");
      }
      finally
      {
        Message = string.Empty;
        IsBusy = false;
        Logger?.Trace(procName + " END");
      }
    }

    private async Task LoadPlannedVaccinationsAsync(string procName)
    {
      IsBusy = true;
      Message = "Načítavam plánované očkovania...";
      EhError = null;
      try
      {
        // Planned vaccinations are searched by patient only; none of the dialog's other criteria
        // are applied.
        var searchCriteria = new VyhladajPlanovaneOckovaniaPacientaVstup { IdPrZs = PatientJruz };
        // No logger is passed to the consent flow here, unlike the executed search.
        var items = await ConsentCriteriaVm.QueryWithConsentAsync(
          async () => await Service.VyhladajPlanovaneOckovaniaAsync(searchCriteria), this, null);

        SetData(items);
        await AssignDataAsync();
      }
      catch (EhException ex)
      {
        Logger?.Error(ex, procName ?? "");
        EhError = ex.EhError;
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, procName ?? "");
        EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní plánovaných očkovaní.");
      }
      finally
      {
        Message = string.Empty;
        IsBusy = false;
      }
    }

    /// <summary>
    /// Always false and the setter ignores values, so SetListCommands never adds the add button.
    /// </summary>
    public override bool IsAddable { get => false; set { } }

    protected override bool CanSave()
    {
      if (!base.CanSave())
        return false;

      // Saving also needs the edited item to be this view model's item type and not showing its
      // vaccination list display.
      return EditedItem is OsobnaAnamnezaOckovaciZaznamItemViewModel vm && vm.CurrentDisplay != OsobnaAnamnezaOckovaciZaznamItemViewModel.VaccinationDisplay.ListOckovani;
    }

    protected override async Task<ItemViewModelBase<OckovaciZaznamEx>> GetNewItemAsync(OckovaciZaznamEx model)
    {
      // Each new item gets the shared coding schemes, the inputs and the defaults before it is
      // returned to the base.
      var item = new OsobnaAnamnezaOckovaciZaznamItemViewModel(model, PatientJruz);
      await AssignCiselnikyAsync(item);

      return item;
    }

    protected override OckovaciZaznamEx GetNewRow()
    {
      // A vaccination passed in with the input is used as the new row only when a data provider is
      // also present; otherwise a default row is built.
      if (VaccinationInput?.Vaccination != null && VaccinationInput.VaccinationDataProvider != null)
      {
        if (VaccinationInput.Vaccination.AmountUnit == default(JruzCodingSchemeEntry))
        {
          // A missing amount unit is filled with the ml entry; this reads _vaccineAmountUnits, so
          // coding schemes must already be loaded, as BeforeAddAsync ensures.
          VaccinationInput.Vaccination.AmountUnit = GetMillilitersJruzCsEntry();
        }

        // The argument is typed Model.Vaccination, so the overload for that type is chosen at
        // compile time.
        return GetNewRow(VaccinationInput.Vaccination);
      }
      else
      {
        return GetNewRowDefault();
      }
    }

    private static OckovaciZaznamEx GetNewRow(Model.Vaccination vaccination)
    {
      // Osobna anamneza
      var i = new OckovaciZaznamEx(vaccination);
      return i;
    }

    private static OckovaciZaznamEx GetNewRow(CovidVaccination vaccination)
    {
      // Covid
      var i = new OckovaciZaznamEx(vaccination);
      return i;
    }

    /// <summary>
    /// The default row is a single dose (order 1 of 1), amount 0 in ml, executed now, with the
    /// patient id and birth number taken from Input and every other field empty.
    /// </summary>
    private OckovaciZaznamEx GetNewRowDefault()
    {
      // Predvoleny
      var i = new OckovaciZaznamEx(new Model.Vaccination
      {
        AmountUnit = GetMillilitersJruzCsEntry(),
        AmountValue = 0.0,
        Batch = null,
        DoctorId = 0,
        DoseOrder = 1,
        DosesCount = 1,
        ExecutedDateTime = DateTime.Now,
        HProProfileId = 0,
        Id = 0,
        IsLastDose = false,
        PatientId = (int)Input.PatientId,
        Reactions = new List<VaccinationReaction>(),
        VaccinationKinds = new List<JruzCodingSchemeEntry>(),
        VaccinationNote = null,
        VaccinationType = default,
        VaccineJruzId = default,
        VaccineNote = null,
        WaApplication = null,
        WaAmountValue = null,
        WaBatch = null,
        WaContraindication = null,
        WaContraindicationNote = null,
        WaDoseNumber = null,
        WaKind = null,
        WaPatientBirthNumber = Input.PatientBirthNumber,
        WaPatientHouseNumber = null,
        WaPatientStreet = null,
        WaScheduledDateTime = null,
        WaSideEffects = false,
        WaVaccinationCode = null,
        WaVaccinationName = null,
        WaVaccineAddition = null,
        WaVaccineCode = null,
        WaVaccineCountry = null,
        WaVaccineName = null,
        WaVaccineProducer = null
      });

      return i;
    }

    private JruzCodingSchemeEntry GetMillilitersJruzCsEntry()
    {
      // Matches the unit whose trimmed display name is exactly "ml"; returns the default entry
      // when none matches.
      var r = _vaccineAmountUnits.FirstOrDefault(x => x.DisplayName.Trim() == "ml");
      return r;
    }

    protected override async Task<bool> BeforeAddAsync()
    {
      // Any failure while loading the coding schemes is reported as false; LoadCiselnikyAsync has
      // already logged the exception before rethrowing it.
      var result = false;
      IsBusy = true;
      Message = "Načítavam číselníky...";
      try
      {
        await LoadCiselnikyWaitForAsync(true);
        result = true;
      }
      catch (Exception)
      {
        result = false;
      }
      finally
      {
        Message = string.Empty;
        IsBusy = false;
      }

      return result;
    }


    protected override async Task LoadCiselnikyAsync()
    {
      try
      {
        if (_cancelationReasons == null || _cancelationReasons.Count == 0)
        {
          // The database is cast to the extended coding-scheme provider; if it does not implement
          // it, the cast throws and the catch below logs and rethrows.
          var items = await ((IEHealthCodingSchemeDataProviderEx)Database).DajDovodyZruseniaOckovaniaAsync();
          _cancelationReasons = new ObservableCollection<JruzCodingSchemeEntry>(items.OrderBy(x => x.DisplayName));
        }

        if (_vaccineAmountUnits == null || _vaccineAmountUnits.Count == 0)
        {
          var items = await ((IEHealthCodingSchemeDataProviderEx)Database).DajMeracieJednotkyAsync();
          _vaccineAmountUnits = new ObservableCollection<JruzCodingSchemeEntry>(items.OrderBy(x => x.DisplayName));
        }

        if (_vaccinesListVm == null)
        {
          _vaccinesListVm = new LiekDbPocoListSectionViewModel("Zoznam liekov", null, AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);
        }

        if (_vaccinationKinds == null || _vaccinationKinds.Count == 0)
        {
          var items = await ((IEHealthCodingSchemeDataProviderEx)Database).DajDruhyOckovaniAsync();
          _vaccinationKinds = new ObservableCollection<JruzCodingSchemeEntry>(items.OrderBy(x => x.DisplayName));
        }

        if (_vaccinationTypes == null || _vaccinationTypes.Count == 0)
        {
          var items = await ((IEHealthCodingSchemeDataProviderEx)Database).DajTypyOckovaniAsync();
          _vaccinationTypes = new ObservableCollection<JruzCodingSchemeEntry>(items.OrderBy(x => x.DisplayName));
        }

        // The last-used entries are reloaded on every call, even when all coding schemes were
        // already cached.
        var t = VaccinationInput?.VaccinationDataProvider?.LoadLastEntriesAsync();
        if (t != null)
          _lastEntries = await t;

        // Set only after every list has loaded without an exception.
        AreCodingSchemesLoaded = true;
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "LoadCiselnikyAsync");
        throw;
      }
    }

    private async Task AssignCiselnikyAsync(OsobnaAnamnezaOckovaciZaznamItemViewModel item)
    {
      // The same collection instances are shared with the item, not copies.
      item.CancelationReasons = _cancelationReasons;
      item.VaccineAmountUnits = _vaccineAmountUnits;
      item.VaccinationKinds = _vaccinationKinds;
      item.VaccinationTypes = _vaccinationTypes;
      item.Input = Input;
      item.VaccinationInput = VaccinationInput;
      item.LastEntries = _lastEntries;
      
      // Ak nema id v databaze, ale ma odkaz na originalny z NZIS, donacitaj
      if (item.Model.Vaccination.Id == 0 && !item.IsNew && VaccinationInput?.VaccinationDataProvider != null && item.Model.Original != null)
      {
        var vax = await VaccinationInput.VaccinationDataProvider.LoadByExtIdAsync(item.Model.Original.Id.Value);
        item.Model.Vaccination.FillWinAmbFields(vax);
      }

      // Defaults to the fixed code "J07" when the input gives no ATC value or is missing.
      var atc = string.IsNullOrWhiteSpace(VaccinationInput?.Atc) ? "J07" : VaccinationInput.Atc;
      await item.SetDefaultsAsync(atc, _vaccinesListVm);
    }
    #endregion

    #region InitialStart

    public override Task OnArriveAsync(object parameter)
    {
      Logger?.Trace("OnArriveAsync BEGIN");

      // Only a start in the vaccinations section with ShallStartInDetail set does anything here;
      // the other cases do nothing in this method.
      if (Input.InitialSection == PatientSummarySection.Vaccinations)
      {
        if (Input.ShallStartInDetail)
        {
          VaccinationSearchType = VaccinationSearchType.Executed;
          var v = VaccinationInput?.Vaccination;
          if (v != null)
          {
            // Tu spravime rozhodnutie
            if (v.EHealthSendState.HasFailedOrNotSentYet() && v is not CovidVaccination { MezOrderNumber: not null })
            {             
              AddItemCommand.Execute(null);
            }
            else
            {
              // Je v NZIS
              CurrentItem = new OckovaciZaznamEx(v);
              ShowDetailCommand.Execute(null);
            }
          }

        }
        else
        {
          // Ak nema data, tak neri hndluje sa to zatial vonku v TabItem EhrContext SelectedIndex
        }
      }
      else
      {
        // Nerieši sa...  Predpokladá sa, že už sú načítané
      }

      Logger?.Trace("OnArriveAsync END");
      return Task.CompletedTask;
    }
    #endregion

    #region Actions

    protected override void Cancel()
    {
      base.Cancel();
      // Closes with a null result and a false dialog result when closing applies.
      CloseIfApplicable(null, false);
    }


    /// <summary>
    /// Ulozi informaciu, ze sa zaznam ma vymazat do databazy a nasledne toto zaznam odosle vymazanie
    /// zaznamu na NZIS.
    /// </summary>
    /// <param name="model">Aktualny model na vymazanie.</param>
    protected override async Task OnDeleteAsync(OckovaciZaznamEx model, string deletionReason, TypZruseniaZaznamu deletionType)
    {
      // The storno flow is: mark Stornovany with state Sending and persist, send the storno, map
      // the reply to a send state, persist again, and mark the message handled only if that update
      // returns true.
      Logger?.Trace("OnDeleteAsync BEGIN");

      var vaccination = model?.Vaccination;
      if (vaccination != null)
      {
        try
        {
          // Local fields are loaded into the vaccination before it is stornoed.
          await FillWinAmbFieldsIfApplicableAsync(vaccination);

          var info = new CancelVaccinationInfoData
          {
            ExtIdValue = vaccination.ExtId.Value,
            PatientBirthNumber = Input?.PatientBirthNumber,
            PatientFullName = Input?.PatientFullName,
            PatientId = (int)(Input?.PatientId ?? 0)
          };

          var input = new StornujOckovaciZaznamVstup
          {
            DovodPreStornovanieZaznamu = deletionReason,
            IdPrZs = PatientJruz,
            IdStornovanehoZaznamu = vaccination.ExtId
          };

          // When the current row is the one being edited, the states are set through the item view
          // model; otherwise they are set on the vaccination directly.
          if (EditedItem is OsobnaAnamnezaOckovaciZaznamItemViewModel vm && EditedItem.Model == CurrentItem)
          {
            vm.RecordState = StavZaznamu.Stornovany;
            vm.SendState = EHealthSendState.Sending;
            Message = "Ukladám do databázy...";
            await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu);

            Message = "Odosielam storno do NZIS...";
            var result = await Service.StornujOckovaciZaznamAsync(input, info);
            Logger.RequestCompleted(result, "OnDeleteAsync");
            vm.SendState = result.GetUiEHealthSendState();

            // The message reflects the state mapped from the service reply.
            Message = GetSendStateMessage(vaccination.EHealthSendState, vaccination.StavZaznamu, true);
            if (await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu))
            {
              // Tu oznaci spravu ako dorucena
              await Service.Client.SetRequestHandledAsync(result.MessageId);
            }
          }
          else
          {
            vaccination.StavZaznamu = StavZaznamu.Stornovany;
            vaccination.EHealthSendState = EHealthSendState.Sending;
            Message = "Ukladám do databázy...";
            await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu);

            Message = "Odosielam storno do NZIS...";
            var result = await Service.StornujOckovaciZaznamAsync(input, info);
            Logger.RequestCompleted(result, "OnDeleteAsync");
            vaccination.EHealthSendState = result.GetUiEHealthSendState();

            Message = GetSendStateMessage(vaccination.EHealthSendState, vaccination.StavZaznamu, true);
            if (await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu))
            {
              // Tu oznaci spravu ako dorucena
              await Service.Client.SetRequestHandledAsync(result.MessageId);
            }

            // CurrentItem is reassigned to the deleted model so the selection stays on that
            // record.
            CurrentItem = model;
          }
        }
        catch (Exception ex)
        {
          // On any failure the send state becomes Error and is persisted before rethrowing, so the
          // local row never stays in Sending.
          Logger?.Error(ex, "OnDeleteAsync THROW");
          Message = "Nepodarilo sa stornovať v NZIS, ukladám do databázy...";
          vaccination.EHealthSendState = EHealthSendState.Error;
          await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu);
          throw;
        }
      }
      else
      {
        // Thrown when the model or its vaccination is null.
        throw new ArgumentException("Chyba v type položky.", nameof(model));
      }

      Logger?.Trace("OnDeleteAsync END");
    }

    private async Task FillWinAmbFieldsIfApplicableAsync(Model.Vaccination vaccination)
    {
      if (vaccination.Id != 0 || vaccination.ExtId != default && VaccinationInput?.VaccinationDataProvider != null)
      {
        var vax = await VaccinationInput.VaccinationDataProvider.LoadByExtIdAsync(vaccination.ExtId.Value);
        vaccination.FillWinAmbFields(vax);
      }
    }

    /// <summary>
    /// Ulozi do lokalnej databazy a odosle na NZIS.
    /// </summary>
    protected override async Task OnSaveAsync(ItemViewModelBase<OckovaciZaznamEx> item)
    {
      // Declared outside the try so the catch can still mark the record as failed.
      Model.Vaccination vaccination = null;

      Logger?.Trace("OnSaveAsync BEGIN");
      if (item is OsobnaAnamnezaOckovaciZaznamItemViewModel vaccinationVm && (vaccination = vaccinationVm.Model?.Vaccination) != null)
      {
        try
        {
          // Last-used entries are saved first; errors there are logged and swallowed.
          await SetAndSaveLastEntriesAsync(vaccination);

          // The outgoing record gets a newly generated id when ExtId is unset, and that id is
          // copied back so later state updates find the local row by it.
          var ehVaccination = GetOckovaciZaznamFromVaccination(vaccination);
          vaccination.ExtId = ehVaccination.Id;
          vaccination.EHealthSendState = EHealthSendState.Sending;
          // The record starts as valid with state Sending before anything is sent.
          vaccination.StavZaznamu = StavZaznamu.Platny; // Tu ho nastavi ako overeny, uplne na zaciatku
          Message = "Ukladám do databázy...";
          // The row is saved locally before sending, so it exists even if sending fails; the catch
          // then marks it Error.
          await SaveOnlyAsync(vaccination);

          var input = new ZapisOckovanieVstup
          {
            IdPrZs = PatientJruz,
            Ockovanie = ehVaccination
          };

          var info = new SendVaccinationInfoData
          {
            ExtIdValue = ehVaccination.Id.Value,
            PatientBirthNumber = Input?.PatientBirthNumber,
            PatientFullName = Input?.PatientFullName,
            PatientId = (int)(Input?.PatientId ?? 0)
          };

          Message = "Odosielam do NZIS...";
          var result = await Service.ZapisOckovanieAsync(input, info);
          Logger.RequestCompleted(result, "OnSaveAsync");
          vaccination.EHealthSendState = result.GetUiEHealthSendState();

          Message = GetSendStateMessage(vaccination.EHealthSendState, vaccination.StavZaznamu, true);
          // Whether the message is marked handled depends on the state update returning true.
          if (await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu))
          {
            // Tu oznaci spravu ako dorucena
            await Service.Client.SetRequestHandledAsync(result.MessageId);
          }

          // Refreshes the item's display from its updated model before closing.
          item.SetData(item.Model);
          CloseIfApplicable(vaccination, true);
        }
        catch (Exception ex)
        {
          // The failure is logged, the state set to Error and persisted, then the exception is
          // rethrown for the base to report.
          Logger?.Error(ex, "OnSaveAsync THROW");
          Message = "Nepodarilo sa odoslať do NZIS, ukladám do databázy...";
          vaccination.EHealthSendState = EHealthSendState.Error;
          await SaveEHealthStateAsync(vaccination.ExtId.Value, vaccination.EHealthSendState, vaccination.StavZaznamu);
          throw;
        }
      }
      else
      {
        // Thrown when the item is not this view model's item type or has no vaccination.
        throw new Exception("Chyba v type položky.");
      }

      Logger?.Trace("OnSaveAsync END");

    }

    private async Task SaveOnlyAsync(Model.Vaccination vaccination)
    {
      Logger?.Trace("SaveOnlyAsync BEGIN");
      try
      {
        // Persists the full vaccination through the input's data provider; errors are logged and
        // rethrown.
        await VaccinationInput?.VaccinationDataProvider?.SaveAsync(vaccination);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "SaveOnlyAsync THROW");
        throw;
      }

      Logger?.Trace("SaveOnlyAsync END");
    }

    private async Task<bool> SaveEHealthStateAsync(string extIdValue, EHealthSendState sendState, StavZaznamu recordState)
    {
      Logger?.Trace("SaveEHealthStateAsync BEGIN");
      try
      {
        // Returns the provider's result, which callers use to decide whether to mark the service
        // message handled.
        return await VaccinationInput?.VaccinationDataProvider?.UpdateVaccinationEHealthStateAsync(extIdValue,
                 sendState, recordState);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "SaveEHealthStateAsync THROW");
        throw;
      }
      finally
      {
        Logger?.Trace("SaveEHealthStateAsync END");
      }
    }

    private async Task SetAndSaveLastEntriesAsync(Model.Vaccination vaccination)
    {
      Logger?.Trace("SetAndSaveLastEntriesAsync BEGIN");
      try
      {
        // Nothing is recorded unless a vaccine has been chosen.
        if (vaccination?.Vaccine != null)
        {
          AddOrUpdateLastVaccinationCodeEntry(vaccination);
          AddOrUpdateLastVaccineEntry(vaccination);
          UpdateCentralVaccinationEntry(vaccination);
          await VaccinationInput?.VaccinationDataProvider?.SaveAsync(_lastEntries);
        }
      }
      catch (Exception ex)
      {
        // Errors are logged but not rethrown, so a failure here never blocks saving the
        // vaccination.
        Logger?.Error(ex, "SetAndSaveLastEntriesAsync");
      }

      Logger?.Trace("SetAndSaveLastEntriesAsync END");
    }

    private void UpdateCentralVaccinationEntry(Model.Vaccination vaccination)
    {
      // Only a CovidVaccination updates the central entry, copying its next-dose-planned flag.
      if(vaccination is CovidVaccination v)
      {
        _lastEntries.CentralVaccination.NextDosePlannedByHcp = v.MezNextDosePlannedByHcp;
      }
    }

    private void AddOrUpdateLastVaccineEntry(Model.Vaccination vaccination)
    {
      // Keeps one entry per vaccine JruzId; a new vaccine adds an entry and a known one is updated
      // in place.
      var vaccineEntry = _lastEntries.Vaccines.SingleOrDefault(x => x.JruzId == vaccination.Vaccine.JruzId);
      if (vaccineEntry == null)
      {
        vaccineEntry = new LastVaccineEntry();
        _lastEntries.Vaccines.Add(vaccineEntry);
      }

      FillLastVaccineEntry(vaccineEntry, vaccination);
    }

    private void AddOrUpdateLastVaccinationCodeEntry(Model.Vaccination vaccination)
    {
      // A blank WaVaccinationCode records nothing; otherwise the code entry is found or created by
      // exact code match.
      if (!string.IsNullOrWhiteSpace(vaccination.WaVaccinationCode))
      {
        var codeEntry = _lastEntries.Codes.SingleOrDefault(x => x.Code == vaccination.WaVaccinationCode);
        if (codeEntry == null)
        {
          codeEntry = new LastVaccinationCodeEntry { Code = vaccination.WaVaccinationCode, Vaccine = new LastVaccineEntry() };
          _lastEntries.Codes.Add(codeEntry);
        }

        // Usage count and time of the code entry are raised on each save, e.g. the first save with
        // a new code leaves both the code entry and its own vaccine entry at count 1.
        codeEntry.UsageCount++;
        codeEntry.UsageDateTime = DateTime.Now;

        FillLastVaccineEntry(codeEntry.Vaccine, vaccination);
      }
    }

    /// <summary>
    /// Copies the current dose data into the entry and raises its usage count and time; the code
    /// entry's vaccine entry is separate from the entries in the Vaccines list.
    /// </summary>
    private static void FillLastVaccineEntry(LastVaccineEntry vaccineEntry, Model.Vaccination vaccination)
    {
      vaccineEntry.AmountUnitJcseValue = vaccination.AmountUnit.Value;
      vaccineEntry.AmountValue = vaccination.AmountValue;
      vaccineEntry.Batch = vaccination.Batch;
      vaccineEntry.DisplayName = GetVaccineDisplayName(vaccination.Vaccine);
      vaccineEntry.JruzId = vaccination.Vaccine.JruzId;
      vaccineEntry.KindsJcseValues = GetKindsJcseValues(vaccination.VaccinationKinds);
      vaccineEntry.WaAmount = vaccination.WaAmountValue;
      vaccineEntry.WaApplication = vaccination.WaApplication;
      vaccineEntry.WaBatch = vaccination.WaBatch;
      vaccineEntry.WaKind = vaccination.WaKind;
      vaccineEntry.WaVaccinationName = vaccination.WaVaccinationName;
      vaccineEntry.WaVaccineName = vaccination.WaVaccineName;
      vaccineEntry.UsageCount++;
      vaccineEntry.UsageDateTime = DateTime.Now;
    }

    private static string[] GetKindsJcseValues(IList<JruzCodingSchemeEntry> vaccinationKinds)
    {
      // Returns null, not an empty array, when there are no kinds.
      if (vaccinationKinds == null || vaccinationKinds.Count == 0)
        return null;

      var r = new string[vaccinationKinds.Count];
      for (var i = 0; i < vaccinationKinds.Count; i++)
      {
        // Keeps each kind's Value in the same order, e.g. kinds with values "a" and "b" give ["a",
        // "b"].
        r[i] = vaccinationKinds[i].Value;
      }

      return r;
    }

    private static string GetVaccineDisplayName(LiekDbPoco vaccine)
    {
      // Joins three fields with " | ", e.g. WinAmbId 12, name "X" and addition "Y" give "12 | X |
      // Y".
      var r = vaccine.WinAmbId + " | " + vaccine.JruzNazov + " | " + vaccine.JruzDoplnokNazvu;
      return r;
    }

    private OckovaciZaznam GetOckovaciZaznamFromVaccination(Model.Vaccination vaccination)
    {
      // Maps the local vaccination to the service record; reactions are not mapped and are sent as
      // null.
      var ret = new OckovaciZaznam
      {
        DruhyOckovani = vaccination.VaccinationKinds,
        Id = vaccination.ExtId == default ? JruzExtId.ZaznamOOckovani() : vaccination.ExtId,
        OckovaciaDavka = new OckovaciaDavka
        {
          PocetDavok = vaccination.DosesCount,
          PoradieDavky = vaccination.DoseOrder,
          PoslednaDavka = vaccination.IsLastDose
        },
        Poznamka = vaccination.VaccinationNote,
        ReakcieNaOckovanie = null,
        TypOckovania = vaccination.VaccinationType,
        VykonaneOckovanie = new VykonaneOckovanie
        {
          DatumACasVykonaniaOckovania = vaccination.ExecutedDateTime,
          Vakcina = new Vakcina
          {
            Mnozstvo = new Mnozstvo
            {
              Hodnota = vaccination.AmountValue,
              Jednotka = vaccination.AmountUnit
            },
            OckovaciaLatka = vaccination.VaccineJruzId,
            Poznamka = vaccination.VaccineNote,
            Sarza = vaccination.Batch
          }
        }
      };

      return ret;
    }
    #endregion
    #region Mapping

    public override string Title
    {
      get { return "Očkovania"; }
    }

    protected override IList<OckovaciZaznamEx> GetOwnDataSet(object dataSet)
    {
      // Chooses the mapping by runtime type of the data set; an unknown type gives null.
      if (dataSet is IEnumerable<Api.PacientskySumar> es)
      {
        return GetOwnDataSet(es);
      }
      else if (dataSet is IList<PlanovaneOckovanie> pos)
      {
        return GetOwnDataSet(pos);
      }
      else if (dataSet is IList<Model.Vaccination> mvs)
      {
        return GetOwnDataSet(mvs);
      }
      else
      {
        return null;
      }
    }

    private static IList<OckovaciZaznamEx> GetOwnDataSet(IEnumerable<Api.PacientskySumar> dataSet)
    {
      var ret = new List<OckovaciZaznamEx>();
      // Only the OckovaciZaznam entries of the summary are kept; other summary types are skipped.
      var sums = dataSet.OfType<OckovaciZaznam>();
      if (sums != null)
      {
        foreach (var s in sums)
        {
          ret.Add(new OckovaciZaznamEx(s));
        }
      }

      return ret;
    }

    private static IList<OckovaciZaznamEx> GetOwnDataSet(IList<PlanovaneOckovanie> dataSet)
    {
      var ret = new List<OckovaciZaznamEx>();
      if (dataSet != null)
      {
        foreach (var s in dataSet)
        {
          ret.Add(new OckovaciZaznamEx(s));
        }
      }

      return ret;
    }

    private static IList<OckovaciZaznamEx> GetOwnDataSet(IList<Model.Vaccination> dataSet)
    {
      var ret = new List<OckovaciZaznamEx>();
      if (dataSet != null)
      {
        foreach (var s in dataSet)
        {
          ret.Add(new OckovaciZaznamEx(s));
        }
      }

      return ret;
    }

    protected override async Task<FastObservableCollection<OckovaciZaznamEx>> GetOwnTableFromDataSetAsync()
    {
      // Coding schemes are loaded before the rows are enriched, since the unit replacement reads
      // them.
      await LoadCiselnikyWaitForAsync(true);

      var table = new FastObservableCollection<OckovaciZaznamEx>();
      foreach (var item in DataSet)
      {
        // Each row gets its vaccine from the local database, a full amount unit and its ownership
        // flag before it is added.
        await SetVaccineDbPocoByJruzIdAsync(item);
        ReplaceEmptyVaccineAmountUnit(item);
        await SetOwnershipFlagsAsync(item);
        table.Add(item);
      }

      // With canceled records included in the search, deleted rows stay in the list; otherwise
      // they are removed after deletion.
      ShallRemoveFromListAfterDelete = !SearchCriteriaVm.ShallIncludeCanceledRecords;
      return table;
    }

    private async Task SetOwnershipFlagsAsync(OckovaciZaznamEx item)
    {
      // A record is own only when its original has a performer, the client has health-professional
      // details, and both health-professional values are equal.
      item.IsOwnRecord = item.Original?.Performer != null && Service.Client.HasHealthProfessionalInformations
                     && item.Original.Performer.HealthProfessional.Value == Service.Client.HealthProfessionalInformations.HealthProfessional.Value;

      await Task.CompletedTask;
    }

    private void ReplaceEmptyVaccineAmountUnit(OckovaciZaznamEx item)
    {
      // Replaces the row's unit with the full entry from the loaded list when a match is found;
      // otherwise the unit is left as it was.
      var amountUnit = SectionViewModelBase.GetFullJruzCodingSchemeEntry(_vaccineAmountUnits, item?.Vaccination?.AmountUnit);
      if (amountUnit != null)
      {
        item.Vaccination.AmountUnit = amountUnit.Value;
      }
    }

    private async Task SetVaccineDbPocoByJruzIdAsync(OckovaciZaznamEx item)
    {
      var vaccineJruzId = item.Vaccination?.VaccineJruzId;
      if (vaccineJruzId != null)
      {
        // Takes the first local medicine with the same JruzId; no match sets the vaccine to null.
        var vaccine = (await Database.DajLiekyAsync(x => x.JruzId == vaccineJruzId.Value.Value)).FirstOrDefault();
        item.Vaccination.Vaccine = vaccine;
      }

      await Task.CompletedTask;
    }
    #endregion

    #region ItemCommands

    public RelayCommand ShowSearchCriteriaCommand => _showSearchCriteriaCommand ?? (_showSearchCriteriaCommand = new RelayCommand(ShowSearchCriteria));

    public CommandViewModel ShowSearchCriteriaCommandVieModel => _showSearchCriteriaCommandVieModel ?? (_showSearchCriteriaCommandVieModel = new CommandViewModel("Načítať", ShowSearchCriteriaCommand, SymbolIcon.Find));

    private async void ShowSearchCriteria()
    {
      var ds = SimpleIoc.Default.GetInstance<IDialogService>();
      // The criteria dialog gets the input's vaccine lookup and the shared vaccine list before it
      // is shown; VaccinationInput must not be null here.
      SearchCriteriaVm.VaccineLookup = VaccinationInput.VaccineLookup;
      SearchCriteriaVm.VaccinesListVm = _vaccinesListVm;

      var r = ds.ShowDismissable(SearchCriteriaVm);
      // Only a returned criteria object starts a search; dismissing the dialog leaves the current
      // results.
      if (r is VaccinationsSearchCriteria searchCriteria)
      {
        // The selection is cleared before the new search replaces the rows.
        ResetResults();
        await StartSearchAsync(searchCriteria, SearchCriteriaVm.VaccinationSearchType);
      }
    }

    private void ResetResults()
    {
      CurrentItem = null;
    }

    private async Task StartSearchAsync(VaccinationsSearchCriteria searchCriteria, VaccinationSearchType examSearchType)
    {
      // Without a patient in either the criteria or this view model no search is run.
      if (string.IsNullOrWhiteSpace(searchCriteria.PatientJruz.Value) && PatientJruz == default)
        return;

      if (string.IsNullOrWhiteSpace(searchCriteria.PatientJruz.Value))
      {
        // A blank patient in the criteria is filled from this view model's patient.
        searchCriteria.PatientJruz = PatientJruz;
      }

      LoadDataInternalAsync(searchCriteria, examSearchType, nameof(ShowSearchCriteria));
      await Task.CompletedTask;
    }

    protected override bool CanShowDetail()
    {
      // Planned rows have no detail view.
      if (VaccinationSearchType == VaccinationSearchType.Planned)
        return false;

      return base.CanShowDetail();
    }

    protected override void SetListCommands()
    {
      // Nastavit commands pre zoznam 
      // 1. Vykonane, 2. Plánované
      RemoveCurrentCommands();
      // Executed mode offers detail and, when allowed, delete; planned mode adds no list commands
      // here.
      switch (VaccinationSearchType)
      {
        case VaccinationSearchType.Executed:
          {
            if (IsAddable)
            {
              AddCommand(AddItemCommandVieModel);
            }
            AddCommand(ShowDetailCommandVieModel);
            if (IsDeletable)
            {
              AddCommand(DeleteItemCommandVieModel);
            }

            break;
          }
        case VaccinationSearchType.Planned:
          {
            break;
          }
      }

      // The search button goes first only when the view shows just the vaccinations section.
      if (Input.InitialSection == PatientSummarySection.Vaccinations && Input.ShallShowInitialSectionOnly)
      {
        InsertCommand(ShowSearchCriteriaCommandVieModel, 0);
      }
    }

    protected override void SetDetailCommands()
    {
      RemoveCurrentCommands();
      // The back button is left out when the view started directly in detail, since there is no
      // list to return to.
      if (!Input.ShallStartInDetail)
      {
        AddCommand(GoBackCommandViewModel);
      }

      if (IsEditable)
      {
        AddCommand(EditItemCommandVieModel);
      }

      // Delete appears only when CanDeleteItem's state rules also allow it.
      if (IsDeletable && CanDeleteItem())
      {
        AddCommand(DeleteItemCommandVieModel);
      }
    }

    protected override void SetEditCommands()
    {
      base.SetEditCommands();
      var vm = EditedItem as OsobnaAnamnezaOckovaciZaznamItemViewModel;
      var v = vm?.Model?.Vaccination;
      switch (VaccinationSearchType)
      {
        case VaccinationSearchType.Executed:
        {
          if (v != null)
          {
            // An unsent or failed record gets the save-only command at position 1; a sent record
            // instead gets delete just before the last command, if allowed.
            if (v.EHealthSendState.HasFailedOrNotSentYet())
            {
              InsertCommand(SaveOnlyAndCloseIfApplicableCommandVieModel, 1);
            }
            else if (IsDeletable && CanDeleteItem())
            {
              InsertCommand(DeleteItemCommandVieModel, Commands.Count - 1);
            }
          }

          break;
        }
        case VaccinationSearchType.Planned:
          {
            break;
          }
      }
    }

    /// <summary>
    /// Set by CloseIfApplicable: the vaccination after a save, null after cancel.
    /// </summary>
    public object Result { get; set; }
    public Task<object> GetResultAsync()
    {
      return Task.FromResult(Result);
    }
    #endregion
  }
}
