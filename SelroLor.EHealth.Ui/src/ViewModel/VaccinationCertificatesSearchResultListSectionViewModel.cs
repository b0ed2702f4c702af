/*
 * Lists the COVID-19 certificates found for one patient and, when the dialog is confirmed, hands
 * back the selected certificate. LoadDataAsync copies the patient data and criteria from its input
 * and starts looking up the patient identifier in the background. OnArriveAsync then either
 * searches at once or opens the criteria dialog. A search with no patient id first waits for that
 * lookup. It then queries the service through the consent view model, fills the list and downloads
 * each item's details one after another. Busy state is counted so that overlapping work keeps the
 * view busy, and the printer page setup is swapped on arrival and restored on leave.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Utils;
using SelroLor.Utils.Printer;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows;
using static SelroLor.EHealth.EHealthClient;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// The list is read-only, and one item view model type serves both as list row and as detail.
    /// </summary>
    public class VaccinationCertificatesSearchResultListSectionViewModel :
        NavigableDialogListSectionViewModel<VaccinationCertificatesSearchResultItemViewModel, CovidCertifikatMetadata, VaccinationCertificatesSearchResultItemViewModel>
    {
        private RelayCommand _showSearchCriteriaCommand;
        private RelayCommand _reloadCommand;

        /// <summary>
        /// Holds the patient lookup that Init starts without awaiting. A later search awaits it and
        /// then clears it, so a failed lookup is retried on the next search.
        /// </summary>
        private Task _initFilterPatientTask;

        /// <summary>
        /// Count of active downloads. IsBusyDownload is true while the count is above zero, so each
        /// true assignment needs a matching false.
        /// </summary>
        private int _isBusyDownloadCount = 0;
        /// <summary>
        /// Count behind the IsBusy override. Each true assignment raises it and each false lowers
        /// it.
        /// </summary>
        private int _isBusyCount = 0;
        /// <summary>
        /// The page setup that was in effect before arrival, restored by LeaveAsync.
        /// </summary>
        private InternetExplorerPageSetup _printerSettingsBackup;

        public VaccinationCertificatesSearchResultListSectionViewModel()
            : base(null)
        {
            InitSettings();
        }

        #region Settings

        private void InitSettings()
        {
            InitShallShowPreprodIndication();
        }

        private void InitShallShowPreprodIndication()
        {
            try
            {
                // A missing key makes bool.Parse throw on null, and a malformed value throws a
                // FormatException. Both fall back to showing the indication.
                ShallShowPreprodIndication = bool.Parse(ConfigurationManager.AppSettings["SelroLor.EHealth.Ui.ShallShowPreprodIndication"]);
            }
            catch (Exception)
            {
                ShallShowPreprodIndication = true;
            }
        }

        public bool IsPreprod => EnvironmentConfiguration.Environment == EnvironmentConfiguration.EnvironmentType.Preprod;

        /// <summary>
        /// The preprod badge shows only when the environment is preprod and the setting did not
        /// turn it off.
        /// </summary>
        public bool IsPreprodIndicationVisible => IsPreprod && ShallShowPreprodIndication;

        public bool ShallShowPreprodIndication { get; private set; }
        #endregion Settings

        /// <summary>
        /// Criteria of the last search whose service call succeeded. It stays null until then,
        /// which keeps CanReload false.
        /// </summary>
        public VyhladajCovidCertifikatyVstup ActiveFilter
        {
            get { return PropertyHelper.Get<VyhladajCovidCertifikatyVstup>(); }
            private set { PropertyHelper.Set(value); }
        }

        public PatientConsentCriteriaViewModel ConsentCriteriaVm
        {
            // Created on first read, with a PIN prompt and only the vaccination consent type
            // requested.
            get { return PropertyHelper.Get(new PatientConsentCriteriaViewModel(new ZapisSuhlasOsobyPrePzsVstup { AskForPin = true, PrideleneTypySuhlasu = new TypySuhlasuOsoby { Ockovania = true } }, false)); }
            set { PropertyHelper.Set(value); }
        }

        public VaccinationCertificatesSearchCriteriaViewModel SearchCriteriaVm
        {
            get { return PropertyHelper.Get(new VaccinationCertificatesSearchCriteriaViewModel()); }
            set { PropertyHelper.Set(value); }
        }

        private static IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public IMessage EhError
        {
            get { return PropertyHelper.Get<IMessage>(); }
            set { PropertyHelper.Set(value); }
        }

        public bool IsChooseMode
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        public bool IsOwnPatient { get; set; }

        public string PatientBirthNumber
        {
            get { return PropertyHelper.Get(string.Empty); }
            set { PropertyHelper.Set(value); }
        }

        public string PatientFullName
        {
            get { return PropertyHelper.Get(string.Empty); }
            set { PropertyHelper.Set(value); }
        }

        public string PatientInfo
        {
            get { return PropertyHelper.Get(string.Empty); }
            set { PropertyHelper.Set(value); }
        }

        public string PatientInsurerCode
        {
            get { return PropertyHelper.Get(string.Empty); }
            set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// The default value means no identifier has been obtained yet. Setting it also pushes the
        /// value to the consent and criteria view models, creating them on first access.
        /// </summary>
        public JruzEntity PatientJruz
        {
            get { return PropertyHelper.Get<JruzEntity>(); }
            set
            {
                PropertyHelper.Set(value);

                ConsentCriteriaVm.PatientJruz = value;
                SearchCriteriaVm.PatientJruz = value;
            }
        }

        private static EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();

        public bool IsBusyDownload
        {
            get { return _isBusyDownloadCount > 0; }
            set
            {
                if (value) _isBusyDownloadCount++;
                else _isBusyDownloadCount--;

                RaisePropertyChanged(nameof(IsBusyDownload));
            }
        }

        public bool StartImmediately { get; private set; }

        public RelayCommand ShowSearchCriteriaCommand
        {
            get { return _showSearchCriteriaCommand ?? (_showSearchCriteriaCommand = new RelayCommand(ShowSearchCriteria)); }
        }
        /// <summary>
        /// Only a confirmed dialog that returns criteria clears the list and searches; any other
        /// result changes nothing. As an async void, the caller does not wait for the search.
        /// </summary>
        private async void ShowSearchCriteria()
        {
            var dialogResult = DialogService.ShowDismissable(SearchCriteriaVm);

            // Show search criteria for repeated queries
            if (dialogResult is VyhladajCovidCertifikatyVstup searchCriteria)
            {
                ResetResults();

                await StartSearchAsync(searchCriteria);
            }
        }

        private async Task StartSearchAsync(VyhladajCovidCertifikatyVstup searchCriteria)
        {
            // A blank patient id means the JRUZ identifier is needed first, so this waits for the
            // background lookup, or starts one, before continuing.
            if (string.IsNullOrWhiteSpace(searchCriteria.IdPacienta.Value))
            {
                try
                {
                    await InitFilterPatientAsync(shallWait: true);
                }
                catch (Exception)
                {
                    // Error is already stored in EhError and logged by the lookup.
                    return;
                }

                // The lookup ended without an identifier, so there is nothing to search for.
                if (PatientJruz == default(JruzEntity))
                {
                    return;
                }
                searchCriteria.IdPacienta = PatientJruz;
            }

            // Started without awaiting. Errors are caught inside LoadCertificatesAsync, and the
            // caller's name is passed on for the log entries.
            LoadCertificatesAsync(searchCriteria, nameof(ShowSearchCriteria));
        }

        /// <summary>
        /// Reload needs an earlier search and no operation in progress.
        /// </summary>
        public bool CanReload => PropertyHelper.Calculated(() => !IsBusy && ActiveFilter != null);

        public RelayCommand ReloadCommand
        {
            get { return _reloadCommand ?? (_reloadCommand = new RelayCommand(ReloadAsync)); }
        }

        private async void ReloadAsync()
        {
            // Repeats the last search. Unlike ShowSearchCriteria it does not clear the list first,
            // and it awaits the load.
            if (ActiveFilter == null) return;

            if (string.IsNullOrWhiteSpace(ActiveFilter.IdPacienta.Value))
            {
                try
                {
                    await InitFilterPatientAsync(shallWait: true);
                }
                catch (Exception)
                {
                    // Error is already stored in EhError and logged by the lookup.
                    return;
                }

                if (PatientJruz == default(JruzEntity))
                {
                    return;
                }
                ActiveFilter.IdPacienta = PatientJruz;
            }

            await LoadCertificatesAsync(ActiveFilter, nameof(ReloadAsync));
        }

        /// <summary>
        /// The setters ignore assignments, so adding, deleting and editing can never be switched
        /// on.
        /// </summary>
        public override bool IsAddable { get { return false; } set { } }

        public override bool IsDeletable { get { return false; } set { } }

        public override bool IsEditable { get { return false; } set { } }

        protected override bool IsDialogMinimizeUnavailable => true;

        /// <summary>
        /// Counts nested requests so that overlapping work keeps the base flag set. Example: a
        /// background lookup sets the count to 1, and a load started meanwhile raises it to 2. When
        /// the lookup ends the count drops to 1, and the view stays busy until the load finishes
        /// too.
        /// </summary>
        public override bool IsBusy
        {
            get { return base.IsBusy; }
            set
            {
                if (value) _isBusyCount++;
                else _isBusyCount--;

                base.IsBusy = _isBusyCount > 0;
            }
        }

        public override string Title { get => "eZdravie: COVID-19 certifikáty"; protected set { } }

        public override Task LoadDataAsync(object parameter)
        {
            Logger?.Trace($"{nameof(LoadDataAsync)} BEGIN");

            // Only this input type triggers initialisation; any other parameter is ignored. The
            // returned task is already complete.
            if (parameter is VaccinationCertificatesSearchResultInput VaccinationCertificatesSearchResultInput) Init(VaccinationCertificatesSearchResultInput);

            Logger?.Trace($"{nameof(LoadDataAsync)} END");

            return Task.CompletedTask;
        }

        protected override bool CanExecuteSaveItemCommand()
        {
            // Can execute only when there is an active edited item
            return CurrentItem != null && base.CanExecuteSaveItemCommand();
        }

        protected override VaccinationCertificatesSearchResultItemViewModel GetNewDetailSectionViewModel(CovidCertifikatMetadata model)
        {
            return GetNewListItemAndDetailViewModel(model);
        }

        protected override VaccinationCertificatesSearchResultItemViewModel GetNewListItemViewModel(CovidCertifikatMetadata model)
        {
            return GetNewListItemAndDetailViewModel(model);
        }

        /// <summary>
        /// Builds the view model used for both list rows and details, copying the patient data held
        /// at the moment of creation.
        /// </summary>
        private VaccinationCertificatesSearchResultItemViewModel GetNewListItemAndDetailViewModel(CovidCertifikatMetadata model)
        {
            return new VaccinationCertificatesSearchResultItemViewModel(model)
            {
                PatientBirthNumber = PatientBirthNumber,
                PatientFullName = PatientFullName,
                PatientJruz = PatientJruz,
            };
        }

        protected override CovidCertifikatMetadata GetNewModel()
        {
            return new CovidCertifikatMetadata();
        }

        protected override void ShowDetail(DetailSectionViewModel<CovidCertifikatMetadata> detailVm)
        {
            NavigationService.NavigateTo(detailVm);
        }

        protected override string ViewModelId => nameof(VaccinationCertificatesSearchResultListSectionViewModel);

        public override Task OnArriveAsync(object parameter)
        {
            Logger?.Trace($"{nameof(OnArriveAsync)} BEGIN");

            // Runs only on the first arrival, so returning to this view later does not search
            // again.
            if (!HasArrived)
            {
                base.OnArriveAsync(parameter);

                // The page setup is swapped before any search, so anything printed from here
                // carries the patient header.
                BackupAndSetPrinterSettings();

                // Force search
                if (StartImmediately)
                {
                    // StartImmediately is set only by Init, so LoadDataAsync must run first;
                    // otherwise the criteria dialog opens instead.
                    StartSearchAsync(SearchCriteriaVm.Model);
                }
                else
                {
                    // Show search criteria for first call
                    ShowSearchCriteria();
                }
            }

            Logger?.Trace($"{nameof(OnArriveAsync)} END");

            return Task.CompletedTask;
        }

        private void Init(VaccinationCertificatesSearchResultInput VaccinationCertificatesSearchResultInput)
        {
            // Patient fields are refreshed on every call. Criteria, modes and the background
            // lookup are set only the first time, while the criteria view model has no model;
            // missing input criteria become an empty criteria object.
            PatientBirthNumber = VaccinationCertificatesSearchResultInput.PatientBirthNumber;
            PatientFullName = VaccinationCertificatesSearchResultInput.PatientFullName;
            PatientInsurerCode = VaccinationCertificatesSearchResultInput.PatientInsurerCode;
            IsOwnPatient = VaccinationCertificatesSearchResultInput.PatientIsOwn;

            if (SearchCriteriaVm.Model == null)
            {
                SearchCriteriaVm.SetModel(VaccinationCertificatesSearchResultInput.SearchCriteria ?? new VyhladajCovidCertifikatyVstup());
                IsChooseMode = VaccinationCertificatesSearchResultInput.IsChooseMode;
                StartImmediately = VaccinationCertificatesSearchResultInput.StartImmediately;

                // FireAndForget
                InitFilterPatientAsync(shallWait: false);
            }
        }

        /// <summary>
        /// Starts a lookup only when no identifier is known and none is pending. With shallWait the
        /// pending task is awaited and its exception passes to the caller, and the field is cleared
        /// either way so the next call can start fresh. Without shallWait the task stays stored for
        /// a later waiter. Example: Init stores task T, and a search with a blank id awaits T. If T
        /// failed, the search stops and the next reload starts a new lookup.
        /// </summary>
        private async Task InitFilterPatientAsync(bool shallWait)
        {
            Logger?.Trace($"{nameof(InitFilterPatientAsync)} BEGIN");

            if (PatientJruz == default(JruzEntity) && _initFilterPatientTask == null) _initFilterPatientTask = InitFilterPatientAsync();

            if (shallWait && _initFilterPatientTask != null)
            {
                try
                {
                    await _initFilterPatientTask;
                }
                finally
                {
                    _initFilterPatientTask = null;
                }
            }

            Logger?.Trace($"{nameof(InitFilterPatientAsync)} END");
        }

        /// <summary>
        /// Fetches the JRUZ identifier for PatientBirthNumber when none is known. Service errors
        /// keep their own EhError, and any other failure gets a generic title. Both are rethrown so
        /// that waiting searches stop.
        /// </summary>
        private async Task InitFilterPatientAsync()
        {
            Logger?.Trace($"{nameof(InitFilterPatientAsync)} BEGIN");

            if (PatientJruz == default(JruzEntity))
            {
                IsBusy = true;
                try
                {
                    Message = "Hľadám pacienta v NZIS...";

                    // Init JRUZ
                    PatientJruz = await Service.DajJruzIdentifikatorPrZsAsync(PatientBirthNumber);
                }
                catch (EhException ex)
                {
                    EhError = ex.EhError;

                    Logger?.Error(ex, nameof(InitFilterPatientAsync));
                    throw;
                }
                catch (Exception ex)
                {
                    EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní pacienta z NZIS");

                    Logger?.Error(ex, nameof(InitFilterPatientAsync));
                    throw;
                }
                finally
                {
                    IsBusy = false;
                }
            }

            Logger?.Trace($"{nameof(InitFilterPatientAsync)} END");
        }

        protected override Task LeaveAsync(bool dialogResult)
        {
            // Restores the page setup stored on arrival.
            ResetPrinterSettings(_printerSettingsBackup);

            // Only a confirmed close hands back the selected certificate; cancelling returns null
            // even when an item is selected.
            if (dialogResult)
            {
                Result = CurrentItem?.Model;
            }
            else
            {
                Result = null;
            }

            return base.LeaveAsync(dialogResult);
        }

        protected override Task OnDialogUnloadedAsync()
        {
            Items.Clear();

            return base.OnDialogUnloadedAsync();
        }

        /// <summary>
        /// While the list shows items, status text assignments are dropped.
        /// </summary>
        public override string Message
        {
            get { return base.Message; }
            set
            {
                if (!HasItems) base.Message = value;
            }
        }

        /// <summary>
        /// Load main lists of results
        /// </summary>
        private async Task LoadCertificatesAsync(VyhladajCovidCertifikatyVstup searchCriteria, string procName)
        {
            Logger?.Trace($"{nameof(LoadCertificatesAsync)} BEGIN");

            // The service call is wrapped in a delegate so that the consent view model can run it,
            // receiving this view model and the logger as well.
            async Task<IList<CovidCertifikatMetadata>> GetDataAsync()
            {
                return await Service.VyhladajCovidCertifikatyAsync(searchCriteria);
            }

            IsBusy = true;
            // Errors from an earlier attempt are cleared before the new one.
            EhError = null;
            try
            {
                Message = "Načítavam COVID-19 certifikáty z eZdravia...";
                IList<CovidCertifikatMetadata> fromService = await ConsentCriteriaVm.QueryWithConsentAsync<IList<CovidCertifikatMetadata>>(GetDataAsync, this, Logger);

                // An empty result still records the criteria so Reload is enabled, but it leaves
                // the list, IsLoaded and the selection untouched.
                if (fromService.Count == 0)
                {
                    // Passing through null first makes the value change even when searchCriteria
                    // is the instance already held.
                    ActiveFilter = null;
                    ActiveFilter = searchCriteria;
                    return;
                }

                ActiveFilter = null;
                ActiveFilter = searchCriteria;

                Message = "Spracovávam načítané údaje...";
                var mappedItems = new List<CovidCertifikatMetadata>();
                foreach (var certificate in fromService)
                {
                    mappedItems.Add(certificate);
                }

                AssignData(mappedItems);

                // Load details of all items Async
                LoadAllDetailsAsync(); // Fire&Forget

                // IsLoaded and the first-item selection are set while the detail downloads still
                // run in the background.
                IsLoaded = true;

                //select by default the 1st item
                if (HasItems) CurrentItem = Items[0];
            }
            catch (EhException ex)
            {
                // Errors are shown through EhError and logged under the caller's name, not
                // rethrown, so callers see no exception.
                EhError = ex.EhError;

                Logger?.Error(ex, $"{procName}");
            }
            catch (Exception ex)
            {
                EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní záznamov");

                Logger?.Error(ex, $"{procName}");
            }
            finally
            {
                IsBusy = false;
                // Written to base.Message so that the status clears even when items are shown.
                base.Message = string.Empty;
            }

            Logger?.Trace($"{nameof(LoadCertificatesAsync)} END");
        }

        /// <summary>
        /// Downloads details one item at a time in list order, awaiting each download before the
        /// next starts.
        /// </summary>
        private async Task LoadAllDetailsAsync()
        {
            foreach (VaccinationCertificatesSearchResultItemViewModel item in Items)
            {
                await item.DownloadAsync();
            }
        }

        private void ResetResults()
        {
            CurrentItem = null;
            Items.Clear();
        }

        private void BackupAndSetPrinterSettings()
        {
            Logger?.Trace($"{nameof(BackupAndSetPrinterSettings)} BEGIN");

            try
            {
                _printerSettingsBackup = PrinterHelpers.GetCurrentInternetExplorerPageSetup();

                PatientInfo = (string.IsNullOrWhiteSpace(PatientFullName) ? PatientBirthNumber : PatientFullName + ", " + PatientBirthNumber)
                    + (string.IsNullOrWhiteSpace(PatientInsurerCode) ? string.Empty : ", " + PatientInsurerCode);

                // &p/&P and &d &T are Internet Explorer page-setup codes for page number, page
                // count, date and time.
                PrinterHelpers.SetInternetExplorerPageSetup(new InternetExplorerPageSetup
                {
                    Header = $"{PatientInfo} (&p/&P)",
                    Footer = "Vytlačené &d &T",
                });
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the view still opens with whatever page setup is
                // in effect.
                Logger?.Error(ex, nameof(BackupAndSetPrinterSettings));
            }

            Logger?.Trace($"{nameof(BackupAndSetPrinterSettings)} END");
        }

        /// <summary>
        /// Applies the given page setup. Failures are logged and do not block leaving.
        /// </summary>
        private void ResetPrinterSettings(InternetExplorerPageSetup printerSettingsBackup)
        {
            Logger?.Trace($"{nameof(ResetPrinterSettings)} BEGIN");

            try
            {
                PrinterHelpers.SetInternetExplorerPageSetup(printerSettingsBackup);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ResetPrinterSettings));
            }

            Logger?.Trace($"{nameof(ResetPrinterSettings)} END");
        }
    }
}
