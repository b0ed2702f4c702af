/*
 * Builds a patient-summary dialog whose sections each show one kind of record from the national
 * eHealth system, then fills them from the service. Construction creates the sections; loading
 * first resolves the patient's JRUZ identifier from the birth number, and setting PatientJruz
 * pushes that identifier into every created section and the consent view model. A load queries
 * medical summaries and contact data in parallel, replaces Results and hands the data to each
 * section. Errors from every step are shown through EhError rather than thrown. The dialog closes
 * when a section sends a DialogResultMessage, which this class relays as its own result.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// Acts as a folder of section view models and as a dialog host, so the dialog service can read
    /// its result, title and window-button flags.
    /// </summary>
    public class PacientskySumarViewModel : FolderSectionViewModel, IDialogViewModel, IHasViewModelId, IHasResult
    {
        #region Fields

        public RelayCommand _askForPatientConsentCommand;

        /// <summary>
        /// Pending JRUZ lookup started by QueryPatientJruzShallWaitAsync; it stays set until a
        /// caller awaits it with shallWait true, which stops a second lookup from starting.
        /// </summary>
        private Task _patientLoadingTask;

        /// <summary>
        /// Backing value for DialogResult; every write also broadcasts a DialogResultMessage.
        /// </summary>
        private bool? _dialogResult;

        private RelayCommand _showLoadSettingsCommand;
        private RelayCommand _loadFromEHealthCommand;
        private RelayCommand _dialogCommand;

        #endregion

        #region ViewModel Propeties

        /// <summary>
        /// Patient identity and display options; every Patient* property below reads from it, so it
        /// must be set before CreateSections runs.
        /// </summary>
        public PatientSummaryInput Input { get; private set; }

        /// <summary>
        /// Set only while LoadPatientJruzAsync waits on the service, so the view can show progress
        /// for the identifier lookup on its own.
        /// </summary>
        public bool IsBusyPatientJruz
        {
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        public string PatientBirthNumber => Input.PatientBirthNumber;

        public string PatientFullName => Input.PatientFullName;

        public string PatientInsurerCode => Input.PatientInsurerCode;

        // Es un parámetro necesario para consultar Pacientskysúmar y EDS Pacientskysúmar
        public JruzEntity PatientJruz
        {
            get => PropertyHelper.Get<JruzEntity>();
            // Each non-null section receives the same identifier; sections not created in
            // initial-section-only mode are skipped by the null checks.
            set
            {
                // ConsentCriteriaVm has no null check here, so it must already exist;
                // CreateSections creates it before any load can set this property.
                PropertyHelper.Set(value);
                //Consentimiento
                ConsentCriteriaVm.PatientJruz = PatientJruz;

                // Kontakty
                if (KontaktyVm != null)
                    KontaktyVm.PatientJruz = PatientJruz;

                // Liekova anamneza
                if (LiekovaAnamnezaVm != null)
                    LiekovaAnamnezaVm.PatientJruz = PatientJruz;

                // Ockovacie zaznamy
                if (OckovacieZaznamyVm != null)
                    OckovacieZaznamyVm.PatientJruz = PatientJruz;

                // Chirurgicke vykony
                if (ChirurgickeVykonyVm != null)
                    ChirurgickeVykonyVm.PatientJruz = PatientJruz;

                // Zdravotne obmedzenia
                if (ZdravotneObmedzeniaVm != null)
                    ZdravotneObmedzeniaVm.PatientJruz = PatientJruz;

                // Terapeuticke odporucania
                if (TerapeutickeOdporucaniaVm != null)
                    TerapeutickeOdporucaniaVm.PatientJruz = PatientJruz;

                // Porodnicka anamneza
                if (PorodnickaAnamnezaVm != null)
                    PorodnickaAnamnezaVm.PatientJruz = PatientJruz;

                // Socialna anamneza
                if (SocialnaAnamnezaVm != null)
                    SocialnaAnamnezaVm.PatientJruz = PatientJruz;

                // Diagnosticke testy
                if (DiagnostickeTestyVm != null)
                    DiagnostickeTestyVm.PatientJruz = PatientJruz;

                // Objektivne nalezy
                if (ObjektivneNalezyVm != null)
                    ObjektivneNalezyVm.PatientJruz = PatientJruz;

                // Vitalne hodnoty
                if (VitalneHodnotyVm != null)
                    VitalneHodnotyVm.PatientJruz = PatientJruz;

                // Varovania
                if (VarovaniaVm != null)
                    VarovaniaVm.PatientJruz = PatientJruz;

                // Zavazne diagnozy
                if (ZavazneDiagnozyVm != null)
                    ZavazneDiagnozyVm.PatientJruz = PatientJruz;

                // Zd.pomocky
                if (ZdravotnickePomockyVm != null)
                    ZdravotnickePomockyVm.PatientJruz = PatientJruz;
            }
        }

        /// <summary>
        /// Parts are joined with newlines so Trim drops empty leading or trailing parts before they
        /// become commas, e.g. a null name with birth number 123 and insurer 25 gives "\n123\n25",
        /// trimmed to "123\n25", shown as "123, 25"; an empty middle part still leaves ", , ".
        /// </summary>
        public string PatientLine => (PatientFullName + "\n" + PatientBirthNumber + "\n" + PatientInsurerCode).Trim()
            .Replace("\n", ", ");

        /// <summary>
        /// Asks the client whether a consent is already cached for this patient and the consent
        /// types assigned in the consent model.
        /// </summary>
        public bool HasCachedConsent =>
            Service.Client.HasCachedConsent(PatientJruz, ConsentCriteriaVm.Model.PrideleneTypySuhlasu);

        public bool IsOwnPatient => Input.IsOwnPatient;

        /// <summary>
        /// Contact data from the most recent load, or null when contacts were not requested or no
        /// load has run.
        /// </summary>
        public DajPacientskySumarKontaktneUdajeVystup Contacts { get; private set; }

        #endregion


        #region ViewModel Services

        /// <summary>
        /// Resolved from the IoC container on every read, not kept in a field.
        /// </summary>
        public IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();

        #endregion

        /// <summary>
        /// During the load, the spinner should work
        /// </summary>
        public override bool IsBusy
        {
            // Reports busy when either this class's own flag or the base class's busy state is
            // set, so the spinner runs during loads started here and in the base.
            get => _isBusy || base.IsBusy;
            set => Set(ref _isBusy, value);
        }

        /// <summary>
        /// Starts empty and is passed by reference to each section at construction; a load later
        /// assigns a new list and hands it over through SetData.
        /// </summary>
        public IList<Api.PacientskySumar> Results { get; private set; } = new List<Api.PacientskySumar>();

        // Construccion del viewmodel principal con la lista de secciones

        public PacientskySumarViewModel(string patientBirthNumber, bool isOwnPatient)
        {
            // This constructor does not register for DialogResultMessage, so sections closing
            // cannot close a dialog built this way.
            Input = new PatientSummaryInput()
            {
                IsOwnPatient = isOwnPatient,
                PatientBirthNumber = patientBirthNumber,
            };
            
            CreateSections();
        }

        /// <summary>
        /// Used when the caller supplies full input, including the initial section and the
        /// single-section mode.
        /// </summary>
        public PacientskySumarViewModel(PatientSummaryInput input)
        {
            Input = input;
            // Subscribes before sections exist; the handler only reacts to messages whose source
            // is one of this dialog's sections.
            MessengerInstance.Register<DialogResultMessage>(this, DialogResultMessageReceived);
            
            CreateSections();
        }

        /// <summary>
        /// Lets a section close the whole dialog, taking the section's result as the dialog's
        /// result.
        /// </summary>
        private void DialogResultMessageReceived(DialogResultMessage msg)
        {
            // Matches by reference, so messages this view model sends itself via DialogResult,
            // whose source is this object and not a section, are ignored and cannot loop.
            var source = Sections.SingleOrDefault(x => ReferenceEquals(x, msg.Source));

            if (source != null)
            {
                // A section that carries its own result wins; otherwise the result is the
                // section's true, false or null dialog answer.
                Result = source is IHasResult hasResult ? hasResult.Result : msg.DialogResult;
                // Setting DialogResult re-sends the answer with this view model as the source, so
                // the host dialog closes.
                DialogResult = msg.DialogResult;
            }
        }

        void Initialize()
        {
            // Shows the section named by Input.InitialSection; called after loading and each time
            // the folder is entered again.
            CurrentSection = GetInitialSection();
        }

        /// <summary>
        /// Maps the requested section kind to its view model, falling back to the configuration
        /// section for any unlisted value.
        /// </summary>
        private ISectionViewModel GetInitialSection()
        {
            var initial = Input.InitialSection;

            switch (initial)
            {
                case PatientSummarySection.Configuration:
                    return ConfigurationVm;
                case PatientSummarySection.Contacts:
                    return KontaktyVm;
                case PatientSummarySection.DrugAnamnesis:
                    return LiekovaAnamnezaVm;
                case PatientSummarySection.SurgeryActions:
                    return ChirurgickeVykonyVm;
                case PatientSummarySection.Vaccinations:
                    return OckovacieZaznamyVm;
                case PatientSummarySection.TerapeuticRecords:
                    return TerapeutickeOdporucaniaVm;
                case PatientSummarySection.MedicalRestrictions:
                    return ZdravotneObmedzeniaVm;
                case PatientSummarySection.DeliveryAnamnesis:
                    return PorodnickaAnamnezaVm;
                case PatientSummarySection.SocialAnamnesis:
                    return SocialnaAnamnezaVm;
                case PatientSummarySection.Varovania:
                    return VarovaniaVm;
                case PatientSummarySection.DiagnostickeTesty:
                    return DiagnostickeTestyVm;
                case PatientSummarySection.ObjektivneNalezy:
                    return ObjektivneNalezyVm;
                case PatientSummarySection.VitalneHodnoty:
                    return VitalneHodnotyVm;
                case PatientSummarySection.ZavazneDiagnozy:
                    return ZavazneDiagnozyVm;
                case PatientSummarySection.ZdravotnickePomocky:
                    return ZdravotnickePomockyVm;
                default:
                    return ConfigurationVm;
            }
        }

        /// <summary>
        /// When only one section is shown, e.g. a section titled "Varovania" for patient "A B,
        /// 123", the title becomes "Varovania: A B, 123"; otherwise it starts with "Pacientsky
        /// sumár: ".
        /// </summary>
        public override string Title => PropertyHelper.Calculated(() =>
            (Input.ShallShowInitialSectionOnly && Sections.Count == 1 ? Sections[0].Title + ": " : "Pacientsky sumár: ")
            + PatientLine);

        /// <summary>
        /// Each check guards against creating a section twice; in initial-section-only mode only
        /// the section matching Input.InitialSection is created and the others stay null.
        /// </summary>
        protected override void CreateSections()
        {
            // Inicialización del consentimiento
            if (ConsentCriteriaVm == null)
                ConsentCriteriaVm = new PatientConsentCriteriaViewModel(new ZapisSuhlasOsobyPrePzsVstup(), false);

            // Sección de configuración.
            if (ConfigurationVm == null && !Input.ShallShowInitialSectionOnly)
            {
                // The configuration section is left out entirely in initial-section-only mode,
                // since it exists only to choose what to load.
                AddSection(ConfigurationVm = new ConfigurationViewModel());

                // The load command sits on the configuration section, so it only appears when that
                // section exists.
                ConfigurationVm.Commands.Add(new CommandViewModel("Načítať z eZdravia", LoadFromEHealthCommand, ""));
            }

            // Sección de kontakta.
            if (KontaktyVm == null && 
                (Input.InitialSection == PatientSummarySection.Contacts || !Input.ShallShowInitialSectionOnly))
                AddSection(KontaktyVm = new KontaktyViewModel(null, IsOwnPatient));

            // Sección Liekova anamneza.
            if (LiekovaAnamnezaVm == null && 
                (Input.InitialSection == PatientSummarySection.DrugAnamnesis || !Input.ShallShowInitialSectionOnly))
                AddSection(LiekovaAnamnezaVm = new LiekovaAnamnezaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Chirurgicke vykony.
            if (ChirurgickeVykonyVm == null &&
                (Input.InitialSection == PatientSummarySection.SurgeryActions || !Input.ShallShowInitialSectionOnly))
                AddSection(ChirurgickeVykonyVm = new OsobnaAnamnezaChirurgickeVykonyViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Ockovacie zaznamy.
            if (OckovacieZaznamyVm == null &&
                (Input.InitialSection == PatientSummarySection.Vaccinations || !Input.ShallShowInitialSectionOnly))
                AddSection(OckovacieZaznamyVm = new OsobnaAnamnezaOckovaciZaznamViewModel(Results, Input));

            // Terapeuticke odporucania.
            if (TerapeutickeOdporucaniaVm == null &&
                (Input.InitialSection == PatientSummarySection.TerapeuticRecords || !Input.ShallShowInitialSectionOnly))
                AddSection(TerapeutickeOdporucaniaVm = new OsobnaAnamnezaTerapeutickeOdporucaniaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Zdravotne obmedzenia.
            if (ZdravotneObmedzeniaVm == null &&
                (Input.InitialSection == PatientSummarySection.MedicalRestrictions || !Input.ShallShowInitialSectionOnly))
                AddSection(ZdravotneObmedzeniaVm = new OsobnaAnamnezaZdravotneObmedzeniaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Porodnicka anamneza.
            if (PorodnickaAnamnezaVm == null &&
                (Input.InitialSection == PatientSummarySection.DeliveryAnamnesis || !Input.ShallShowInitialSectionOnly))
                AddSection(PorodnickaAnamnezaVm = new PorodnickaAnamnezaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Socialna anamneza.
            if (SocialnaAnamnezaVm == null &&
                (Input.InitialSection == PatientSummarySection.SocialAnamnesis || !Input.ShallShowInitialSectionOnly))
                AddSection(SocialnaAnamnezaVm = new SocialnaAnamnezaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Varovania.
            if (VarovaniaVm == null &&
                (Input.InitialSection == PatientSummarySection.Varovania || !Input.ShallShowInitialSectionOnly))
                AddSection(VarovaniaVm = new VarovaniaViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Diagnosticke testy.
            if (DiagnostickeTestyVm == null &&
                (Input.InitialSection == PatientSummarySection.DiagnostickeTesty || !Input.ShallShowInitialSectionOnly))
                AddSection(DiagnostickeTestyVm = new VysledkyVysetreniDiagnostickeTestyViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Objektivne nalezy.
            if (ObjektivneNalezyVm == null &&
                (Input.InitialSection == PatientSummarySection.ObjektivneNalezy || !Input.ShallShowInitialSectionOnly))
                AddSection(ObjektivneNalezyVm = new VysledkyVysetreniObjektivneNalezyViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Vitalne hodnoty.
            if (VitalneHodnotyVm == null &&
                (Input.InitialSection == PatientSummarySection.VitalneHodnoty || !Input.ShallShowInitialSectionOnly))
                AddSection(VitalneHodnotyVm = new VysledkyVysetreniVitalneHodnotyViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Zavazne diagnozy.
            if (ZavazneDiagnozyVm == null &&
                (Input.InitialSection == PatientSummarySection.ZavazneDiagnozy || !Input.ShallShowInitialSectionOnly))
                AddSection(ZavazneDiagnozyVm = new ZdravotneProblemyAktualneProblemyViewModel(Results, PatientBirthNumber, IsOwnPatient));

            // Zd. Pomocky.
            if (ZdravotnickePomockyVm == null &&
                (Input.InitialSection == PatientSummarySection.ZdravotnickePomocky || !Input.ShallShowInitialSectionOnly))
                AddSection(ZdravotnickePomockyVm = new ZdravotneProblemyZdravotnickePomockyViewModel(Results, PatientBirthNumber, IsOwnPatient));
        }

        /// <summary>
        /// Starts the JRUZ lookup without waiting for it, so the dialog can open while the
        /// identifier is fetched.
        /// </summary>
        public override Task LoadDataAsync(object parameter) => QueryPatientJruzShallWaitAsync(false);

       
       /// <summary>
       /// Last error or service response message to display; LoadFromEHealthAsync clears it at the
       /// start of each load.
       /// </summary>
       public IMessage EhError
        {
            get => PropertyHelper.Get<IMessage>();
            set => PropertyHelper.Set(value);
        }
       
        /// <summary>
        /// Returns a command that asks for patient consent and then reloads from eHealth.
        /// </summary>
        public RelayCommand AskForPatientConsentCommand => _askForPatientConsentCommand ?? new RelayCommand(
            AskForPatientConsentAndReload);

        /// <summary>
        /// Async void because it runs as a command handler, so every exception must be caught here;
        /// failures become EhError instead of crashing the UI.
        /// </summary>
        async void AskForPatientConsentAndReload()
        {
            Logger?.Trace("AskForPatientConsentAndReload BEGIN");
            
            try
            {
                // Requests consent for contacts and the patient summary only, which matches the
                // two queries LoadFromEHealthAsync makes.
                await ConsentCriteriaVm.AskForConsentAsync(new AskForPatientConsentInput
                {
                    ConsentForContacts = true,
                    ConsentForExamReports = false,
                    ConsentForLabs = false,
                    ConsentForPatientSummary = true,
                    ConsentForVaccinations = false,
                    ShallReturnSensitiveInfo = false,
                }, this, Logger);
                // Reloads right after consent so data that failed without consent is fetched
                // again.
                await LoadFromEHealthAsync();
            }
            catch (EhException exception)
            {
                EhError = exception.EhError;
                Logger?.Error(exception, nameof(AskForPatientConsentAndReload));
            }
            catch (System.Exception exception)
            {
                EhError = new ErrorMessage(exception.Message, "Nepodarilo sa zadať súhlas pacienta.");
                Logger?.Error(exception, nameof(AskForPatientConsentAndReload));
            }
        }
     
        /// <summary>
        /// Lets the view show a consent-specific prompt when the last error carries the consent
        /// warning code.
        /// </summary>
        public bool IsConsentWarning => PropertyHelper.Calculated(() => EhError?.Code == PatientConsentCriteriaViewModel.ConsentWarningCode);


        /// <summary>
        /// With shallWait false it only starts the lookup when none is set and none is running;
        /// with shallWait true it also awaits the pending lookup and turns its failure into
        /// EhError.
        /// </summary>
        private async Task QueryPatientJruzShallWaitAsync(bool shallWait)
        {
            Logger?.Trace("QueryPatientJruzShallWaitAsync BEGIN");

            // Load factory was not called yet
            if (PatientJruz == default(JruzEntity) && _patientLoadingTask == null)
                _patientLoadingTask = LoadPatientJruzAsync();
            // When shallWait is false an already running lookup is left alone and its errors are
            // not observed here.
            if (shallWait && _patientLoadingTask != null)
                try
                {
                    // Rethrows what LoadPatientJruzAsync threw, including its "not found"
                    // exception, which the general catch below turns into EhError, replacing any
                    // message the lookup had set.
                    await _patientLoadingTask;
                }
                catch (EhException exception)
                {
                    EhError = exception.EhError;
                    Logger?.Error(exception, nameof(QueryPatientJruzShallWaitAsync));
                }
                catch (System.Exception exception)
                {
                    EhError = new ErrorMessage(exception.Message, "Chyba pri načítaní pacienta z NZIS.");
                    Logger?.Error(exception, nameof(QueryPatientJruzShallWaitAsync));
                }
                finally
                {
                    // Clearing the task lets a later call start a new lookup if the identifier is
                    // still missing.
                    _patientLoadingTask = null;
                }

            Logger?.Trace("QueryPatientJruzShallWaitAsync END");
        }

        /// <summary>
        /// Fetches the JRUZ identifier for the birth number only when none is set yet; service
        /// errors go into EhError, then a still-missing identifier is reported by throwing.
        /// </summary>
        private async Task LoadPatientJruzAsync()
        {
            Logger?.Trace("LoadPatientJruzAsync BEGIN");

            if (PatientJruz == default(JruzEntity))
            {
                IsBusyPatientJruz = true;

                try
                {
                    // Assigning through the property pushes the identifier into every section and
                    // the consent view model.
                    PatientJruz = await Service.DajJruzIdentifikatorPrZsAsync(PatientBirthNumber);
                }
                catch (EhException exception)
                {
                    EhError = exception.EhError;
                    Logger?.Error(exception, nameof(LoadPatientJruzAsync));
                }
                catch (System.Exception exception)
                {
                    EhError = new ErrorMessage(exception.Message, "Chyba pri načítaní pacienta z NZIS.");
                    Logger?.Error(exception, nameof(LoadPatientJruzAsync));
                }
                finally
                {
                    IsBusyPatientJruz = false;
                }

                // Thrown after the service errors were caught, so awaiting callers still learn
                // that no identifier was found.
                if (PatientJruz == default(JruzEntity))
                    throw new System.Exception("Nepodarilo sa nájsť pacienta v NZIS.");
            }

            Logger?.Trace("LoadPatientJruzAsync END");
        }

        public object DefaultResult => null;

        /// <summary>
        /// The host watches the broadcast message, so writing this property is what closes the
        /// dialog.
        /// </summary>
        public bool? DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                DialogResultMessage.Send(this, _dialogResult);
            }
        }

        /// <summary>
        /// Cancel and maximize are offered by the dialog window; minimize is not.
        /// </summary>
        public bool IsCancelUnavailable => false;

        public bool IsMaximizeUnavailable => false;

        public bool IsMinimizeUnavailable => true;

        public object Result { get; set; }
        public string ViewModelId => nameof(PacientskySumarViewModel);

        /// <summary>
        /// Created once and cached in its field.
        /// </summary>
        public RelayCommand ShowLoadSettingsCommand
        {
            get
            {
                return _showLoadSettingsCommand ??
                       (_showLoadSettingsCommand =
                           new RelayCommand(ShowLoadSettings, CanShowLoadSettings));
            }
        }

        /// <summary>
        /// Created once; the async lambda lets the command start a load without blocking, and
        /// CanLoadFromEHealth decides whether it is enabled.
        /// </summary>
        public RelayCommand LoadFromEHealthCommand
        {
            get
            {
                return _loadFromEHealthCommand ??
                       (_loadFromEHealthCommand =
                           new RelayCommand(async () => await LoadFromEHealthAsync(), CanLoadFromEHealth));
            }
        }

        /// <summary>
        /// Shows a question box with very long text and title so the layout of long messages can be
        /// tried; the answer is discarded.
        /// </summary>
        public RelayCommand DialogCommand
        {
            get
            {
                return _dialogCommand ??
                       (_dialogCommand =
                           new RelayCommand(() =>
                                   DialogService.ShowQuestion(
                                       "Správa pre používateľa dĺžky veľmi veľkej, aby sa vyskúšalo, ako sa to bude správať, keď tam príde veľmi dlhý text: " +
                                       "či bude také veľké okno, alebo pribudne scrollbar alebo čo s tým proste spraví.", "Veľmi dlhá správa, ktorá má aj veľmi dlhý nadpis, že čo sa s tým stane...", MessageBoxButton.OKCancel, MessageBoxResult.OK),
                               () => true));
            }
        }

        /// <summary>
        /// Switches the folder to the configuration section when the command allows it.
        /// </summary>
        private void ShowLoadSettings()
        {
            if (!ShowLoadSettingsCommand.CanExecute(null))
                return;

            CurrentSection = ConfigurationVm;
        }

        private bool CanShowLoadSettings()
        {
            return true;
        }

        /// <summary>
        /// Ensures the patient identifier, queries the checked data from eHealth, distributes it to
        /// sections and finally reloads every section; all failures end up in EhError and the busy
        /// state is always reset.
        /// </summary>
        private async Task LoadFromEHealthAsync()
        {
            Logger?.Trace("LoadFromEHealthAsync BEGIN");

            // Cleared first so an error from an earlier load does not outlive a load that
            // succeeds.
            EhError = null;
            IsIndeterminate = true;
            IsBusy = true;

            try
            {
                // A blank identifier means LoadDataAsync's lookup has not finished or failed, so
                // this waits for it or starts a new one.
                if (string.IsNullOrWhiteSpace(PatientJruz.Value))
                    await QueryPatientJruzShallWaitAsync(true);

                // The early return still runs the finally block, so the spinner stops.
                if (string.IsNullOrWhiteSpace(PatientJruz.Value))
                {
                    DialogService.ShowError("Nepodarilo sa načítať pacienta v systéme eZdravie.","Pacient nenájdený");
                    return;
                }

                // Nothing is queried when the configuration holds no items, but the section reload
                // at the end still runs.
                if (ConfigurationVm.HasItems)
                {
                    // Saved before querying so the chosen sections persist even if the query
                    // fails.
                    ConfigurationVm.SaveSettings();

                    var tasks = new List<Task>();

                    Task<EHealthResponseParamsBase> taskMedicals = null;
                    // One medical query serves all medical sections; it runs when any is checked
                    // or when the EDS variant is wanted.
                    if (ConfigurationVm.IsAnyMedicalSectionChecked || ConfigurationVm.ShallGetEdsVersion)
                    {
                        ConfigurationVm.Parameters.IdPrZs = PatientJruz;
                        ConfigurationVm.ParametersEds.IdPrZs = PatientJruz;

                        // Runs the query through the consent view model, which handles the consent
                        // step around the call.
                        taskMedicals = ConsentCriteriaVm.QueryWithConsentAsync<EHealthResponseParamsBase>(
                            async () =>
                            {
                                Message = "Načítavam z eZdravia...";

                                // The EDS variant takes priority when both variants could apply.
                                if (ConfigurationVm.ShallGetEdsVersion)
                                    return await Service.DajPacientskySumarEdsAsync(ConfigurationVm.ParametersEds);

                                return await Service.DajPacientskySumarAsync(ConfigurationVm.Parameters);

                            }, this, Logger);

                        tasks.Add(taskMedicals);
                    }

                    Task<DajPacientskySumarKontaktneUdajeVystup> taskContacts = null;
                    // Contacts are queried in parallel with the medical data and are not routed
                    // through the consent wrapper.
                    if (ConfigurationVm.KontaktneUdaje)
                    {
                        ConfigurationVm.ParametersKontaktneUdaje.IdPrZs = PatientJruz;
                        taskContacts = Service.DajPacientskySumarKontaktneUdajeAsync(
                            ConfigurationVm.ParametersKontaktneUdaje);
                        tasks.Add(taskContacts);
                    }

                    // Waits for both queries; if either fails, the first exception goes to the
                    // catch blocks below and no results are assigned.
                    await Task.WhenAll(tasks);

                    if (taskMedicals != null)
                    {
                        // The task has already completed, so this only reads its result.
                        var medicalsResponse = await taskMedicals;

                        // The service's own response message becomes the displayed error, and a
                        // null message leaves no error.
                        EhError = medicalsResponse.ResponseMessage;

                        // The difference between PS and PS_EDS is who asked for it. Everything underneath is the same.
                        if (medicalsResponse is DajPacientskySumarEdsVystup eds)
                            Results = eds.PacientskeSumare?
                                          .OfType<Api.PacientskySumar>()
                                          .ToList()
                                      ?? new List<Api.PacientskySumar>();
                        else if (medicalsResponse is DajPacientskySumarVystup ps)
                            Results = ps.PacientskeSumare ?? new List<Api.PacientskySumar>();
                        else
                        {
                            // An unknown response type clears the results; a message from the
                            // response is kept rather than replaced by the generic one.
                            if (EhError == null)
                                EhError = new ErrorMessage("Neočakávaný typ vrátených údajov.",
                                    "Chyba pri načítaní pacientskeho sumáru");
                            Results = new List<Api.PacientskySumar>();
                        }

                       // Runs only after Results holds the new list so every section receives the
                       // same data.
                       await AssignPatientSummaryAsync();
                    }

                    if (taskContacts != null)
                    {
                        Contacts = await taskContacts;

                        // The medical response's message takes precedence; the contacts message is
                        // shown only when none was set.
                        if (EhError == null)
                            EhError = Contacts.ResponseMessage;

                        await AssignContactsAsync();
                    }
                }

                // This must performed in any case.
                foreach (var sectionViewModel in Sections)
                    await sectionViewModel.LoadDataAsync(null);
            }
            catch (EhException exception)
            {
                EhError = exception.EhError;
                Logger?.Error(exception, nameof(LoadFromEHealthAsync));
            }
            catch (System.Exception exception)
            {
                EhError = new ErrorMessage(exception.Message, "Chyba pri načítaní záznamov");
                Logger?.Error(exception, nameof(LoadFromEHealthAsync));
            }
            finally
            {
                IsBusy = false;
                Message = string.Empty;
            }

            Logger?.Trace("LoadFromEHealthAsync END");
        }

        /// <summary>
        /// Disables loading while a load is running and when there is nothing configured to load.
        /// </summary>
        private bool CanLoadFromEHealth()
        {
            return ConfigurationVm.HasItems && !IsBusy;
        }

        /// <summary>
        /// Fills each medical section from Results on a worker thread, advancing progress by each
        /// section's Count; MaxValue is the number of summaries.
        /// </summary>
        private async Task AssignPatientSummaryAsync()
        {
            // A null list skips the whole step, leaving sections and progress unchanged.
            if (Results != null)
                await Task.Run(() =>
                {
                    Message = "Spracovávam...";
                    IsIndeterminate = false;
                    MinValue = 0;
                    MaxValue = Results.Count;
                    Value = 0;

                    LiekovaAnamnezaVm.SetData(Results);
                    Value += LiekovaAnamnezaVm.Count;
                    Task.Delay(1);
                    OckovacieZaznamyVm.SetData(Results);
                    Value += OckovacieZaznamyVm.Count;
                    Task.Delay(1);
                    ChirurgickeVykonyVm.SetData(Results);
                    Value += ChirurgickeVykonyVm.Count;
                    Task.Delay(1);
                    ZdravotneObmedzeniaVm.SetData(Results);
                    Value += ZdravotneObmedzeniaVm.Count;
                    Task.Delay(1);
                    TerapeutickeOdporucaniaVm.SetData(Results);
                    Value += TerapeutickeOdporucaniaVm.Count;
                    Task.Delay(1);
                    PorodnickaAnamnezaVm.SetData(Results);
                    Value += PorodnickaAnamnezaVm.Count;
                    Task.Delay(1);
                    SocialnaAnamnezaVm.SetData(Results);
                    Value += SocialnaAnamnezaVm.Count;
                    Task.Delay(1);
                    DiagnostickeTestyVm.SetData(Results);
                    Value += DiagnostickeTestyVm.Count;
                    Task.Delay(1);
                    ObjektivneNalezyVm.SetData(Results);
                    Value += ObjektivneNalezyVm.Count;
                    Task.Delay(1);
                    VitalneHodnotyVm.SetData(Results);
                    Value += VitalneHodnotyVm.Count;
                    Task.Delay(1);
                    VarovaniaVm.SetData(Results);
                    Value += VarovaniaVm.Count;
                    Task.Delay(1);
                    ZavazneDiagnozyVm.SetData(Results);
                    Value += ZavazneDiagnozyVm.Count;
                    Task.Delay(1);
                    ZdravotnickePomockyVm.SetData(Results);
                    Value += ZdravotnickePomockyVm.Count;
                    Task.Delay(1);
                });
        }

        /// <summary>
        /// Hands the loaded contact data to the contacts section on a worker thread; a null result
        /// is skipped.
        /// </summary>
        private async Task AssignContactsAsync()
        {
            if (Contacts != null)
                await Task.Run(() =>
                {
                    Message = "Spracovávam kontaktné údaje...";

                    KontaktyVm.SetData(Contacts);
                });
        }

        /// <summary>
        /// The dialog can always be closed; there is nothing to confirm.
        /// </summary>
        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Returns whatever DialogResultMessageReceived stored, or null when no section has
        /// answered.
        /// </summary>
        public Task<object> GetResultAsync()
        {
            return Task.FromResult(Result);
        }

        /// <summary>
        /// Returns false to leave every key press to the default handling.
        /// </summary>
        public bool HandleKeyChar(char keyChar)
        {
            return false;
        }

        /// <summary>
        /// Unsubscribes before leaving so a closed dialog no longer reacts to section messages.
        /// </summary>
        public Task ClosedAsync()
        {
            MessengerInstance.Unregister(this);
            return OnLeaveAsync();
        }

        /// <summary>
        /// Starts the data load, which does not wait for the identifier lookup, then shows the
        /// initial section.
        /// </summary>
        public async Task LoadedAsync(object parameter)
        {
            await LoadDataAsync(parameter);
            Initialize();
        }

        /// <summary>
        /// Unsubscribes from section messages but, unlike ClosedAsync, does not run the leave
        /// logic.
        /// </summary>
        public Task UnloadedAsync()
        {
            MessengerInstance.Unregister(this);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Re-selects the initial section each time the folder is entered.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            Initialize();
            return Task.CompletedTask;
        }

        #region Read-only UI properties

        /// <summary>
        /// Created in CreateSections before anything sets PatientJruz; its consent model also feeds
        /// HasCachedConsent.
        /// </summary>
        public PatientConsentCriteriaViewModel ConsentCriteriaVm { get; set; }

        /// <summary>
        /// Null in initial-section-only mode, because CreateSections then skips it.
        /// </summary>
        private ConfigurationViewModel ConfigurationVm { get; set; }

        /// <summary>
        /// Every section property below stays null unless CreateSections created it, which in
        /// initial-section-only mode happens only for the requested section.
        /// </summary>
        private KontaktyViewModel KontaktyVm { get; set; }

        private OsobnaAnamnezaOckovaciZaznamViewModel OckovacieZaznamyVm { get; set; }

        private LiekovaAnamnezaViewModel LiekovaAnamnezaVm { get; set; }

        private OsobnaAnamnezaChirurgickeVykonyViewModel ChirurgickeVykonyVm { get; set; }

        private OsobnaAnamnezaZdravotneObmedzeniaViewModel ZdravotneObmedzeniaVm { get; set; }

        private OsobnaAnamnezaTerapeutickeOdporucaniaViewModel TerapeutickeOdporucaniaVm { get; set; }

        private PorodnickaAnamnezaViewModel PorodnickaAnamnezaVm { get; set; }

        private SocialnaAnamnezaViewModel SocialnaAnamnezaVm { get; set; }

        private VarovaniaViewModel VarovaniaVm { get; set; }

        private VysledkyVysetreniDiagnostickeTestyViewModel DiagnostickeTestyVm { get; set; }

        private VysledkyVysetreniObjektivneNalezyViewModel ObjektivneNalezyVm { get; set; }

        private VysledkyVysetreniVitalneHodnotyViewModel VitalneHodnotyVm { get; set; }

        private ZdravotneProblemyAktualneProblemyViewModel ZavazneDiagnozyVm { get; set; }

        private ZdravotneProblemyZdravotnickePomockyViewModel ZdravotnickePomockyVm { get; set; }

        #endregion
    }
}
