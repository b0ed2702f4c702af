/*
 * Connects the reception application to the eZdravie client. It builds and owns the EHealthClient,
 * reacts to the client's authentication, offline and request-completed events, and turns those
 * results into action-center notifications whose tags and launch strings come from the constants
 * below. Init wires everything in a fixed order: action center and quick actions, static client
 * configuration, the client with its data providers and queue, presenter and appointments manager,
 * messenger subscriptions, and finally the saved switches. EHealthState is recomputed from the
 * client and from the on, suspended and per-user flags, then pushed to the quick-action toggle and
 * broadcast. Action-center clicks come back as ActionClickedMessage and are routed by their launch
 * string, and DeinitMessage tears everything down.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using NLog;
using ServiceStack;
using ServiceStack.Text;
using SelroLor.EHealth;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar;
using SelroLor.Utils;
using SelroLor.Utils.Database;
using SelroLor.WinRecepcia.Connectors.EHealth.ViewModel;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.EHealth;
using SelroLor.WinRecepcia.Messages;
using SelroLor.WinRecepcia.Model;
using SelroLor.WinRecepcia.Properties;
using SelroLor.WinRecepcia.View;
using SelroLor.WinRecepcia.ViewModel;
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    /// <summary>
    /// Connector for one shell that also implements ISignXmlVisualizer, so the client can show a
    /// document to the user and get back an accept or reject answer.
    /// </summary>
    public class EHealthConnector : Connector, ISignXmlVisualizer
    {
        #region Commands, arguments and tags

        public const string ShowEHealthActionCenterAction = "showEHealthActionCenter";
        /// <summary>
        /// Query form of the action name above, which expands to "action=showEHealthActionCenter".
        /// </summary>
        public const string ShowEHealthActionCenterActionQueryStr = "action=" + ShowEHealthActionCenterAction;

        public const string EHealthActionPointClickedQueryStr = "action=eHealthActionPointClicked&target=host";

        // Data eZdravia - kluce tagov notifikacii v akcnom centre
        public const string ExaminationRecordNotificationTag = "examinationRecord_";
        /// <summary>
        /// Tag prefixes are joined with a record or request id so that each notification gets its
        /// own tag, and the Remove* methods rebuild the same string to find it again. For example,
        /// exchange document 7 gets the tag "exchangeDoc_7" and examination 42 gets
        /// "examinationRecord_42".
        /// </summary>
        public const string ExchangeDocNotificationTag = "exchangeDoc_";
        public const string InsureeCheckNotificationTag = "insureeCheck_";
        /// <summary>
        /// The search-result prefixes are built from their collection ids plus an underscore, so
        /// ExaminationRecordsSearchResultsTag is "examinationRecordsSearchResults_". C# resolves
        /// these const references regardless of the order in which they are declared.
        /// </summary>
        public const string ExaminationRecordsSearchResultsTag = ExaminationRecordsSearchResultsCollectionId + "_";
        public const string ExchangeDocsSearchResultsTag = ExchangeDocsSearchResultsCollectionId + "_";
        public const string ReceiptsSearchResultsTag = ReceiptsSearchResultsGroup + "_";
        /// <summary>
        /// Appointment tags use the extId string and registration tags use the integer registration
        /// id. Both kinds of notification are shown in the appointments collection.
        /// </summary>
        public const string AppointmentNotificationTag = AppointmentsGroup + "_";
        public const string AppointmentsRegistrationNotificationTag = AppointmentsRegistrationGroup + "_";

        // zoznam kolekcii v akcnom centre - notifikacie v akcnom centre sa maju pri rozkliku zobrazit v adekvatnych kolekciach, preto kluc kolekcie

        public const string ExaminationRecordsCollectionId = ExaminationRecordsGroup;
        /// <summary>
        /// Each collection pairs a key with the Slovak caption shown in the action center, and
        /// AddNotificationCollections registers them under these keys. Several ids only alias a
        /// group key, so a notification's group and its collection share the same string.
        /// </summary>
        public const string ExaminationRecordsCollectionName = "eVyšetrenia";
        public const string ExchangeDocsCollectionId = ExchangeDocsGroup;
        public const string ExchangeDocsCollectionName = "Výmenné lístky";
        /// <summary>
        /// Search-result collections have their own ids. These are also the id= values written
        /// inside the *SearchResultsLaunchArgs patterns, so both must stay equal.
        /// </summary>
        public const string ExaminationRecordsSearchResultsCollectionId = "examinationRecordsSearchResults";
        public const string ExaminationRecordsSearchResultsCollectionName = "eVyšetrenia: výsledky hľadania";
        public const string ExchangeDocsSearchResultsCollectionId = "exchangeDocsSearchResults";
        public const string ExchangeDocsSearchResultsCollectionName = "Výmenné lístky: výsledky hľadania";
        public const string ReceiptsSearchResultsCollectionId = ReceiptsSearchResultsGroup;
        public const string ReceiptsSearchResultsCollectionName = "eRecepty: výsledky hľadania";
        public const string PatientSummaryCollectionId = PatientSummaryGroup;
        public const string PatientSummaryCollectionName = "Pacientsky sumár";
        public const string EHealthSettingsCollectionId = EHealthSettingsGroup;
        public const string EHealthSettingsCollectionName = "Nastavenia eZdravia";
        public const string AppointmentsCollectionId = AppointmentsGroup;
        public const string AppointmentsCollectionName = "eObjednania";
        /// <summary>
        /// Service collection key; AddNotificationCollections creates it with an empty launch
        /// string.
        /// </summary>
        public const string EHealthServiceCollectionId = "eHealthService";
        public const string EHealthServiceCollectionName = "Servis";
        public const string PendingRequestsCollectionId = PendingRequestsGroup;
        public const string PendingRequestsCollectionName = "Fronta volaní";
        /// <summary>
        /// Regress cases and spa proposals have no group constant; their collections open through
        /// RegressCasesLaunchArgs and SpaProposalsLaunchArgs.
        /// </summary>
        public const string RegressCasesCollectionId = "regressCases";
        public const string RegressCasesCollectionName = "Regresné prípady";
        public const string SpaProposalsCollectionId = "spaProposals";
        public const string SpaProposalsCollectionName = "Kúpeľné návrhy";
        public const string InsureeChecksCollectionId = InsureeChecksGroup;
        public const string InsureeChecksCollectionName = "Overenie poistenca";
        public const string ReceiptsCollectionId = ReceiptsGroup;
        public const string ReceiptsCollectionName = "Recepty";


        // zoznam skupin (groups) v akcnom centre - notifikacie v akcnom centre sa maju pri rozkliku zobrazit v adekvatnych skupinach, preto kluc skupiny

        public const string AppointmentsGroup = "appointments";
        public const string AppointmentsRegistrationGroup = "appointmentsRegistration";
        public const string ExaminationRecordsGroup = "examinationRecords";
        public const string ExchangeDocsGroup = "exchangeDocs";
        public const string ReceiptsSearchResultsGroup = "receiptsSearchResults";
        public const string PendingRequestsGroup = "pendingRequests";
        public const string ReceiptsGroup = "receipts";
        public const string PatientSummaryGroup = "patientSummary";
        public const string EHealthSettingsGroup = "eHealthSettings";
        public const string InsureeChecksGroup = "insureeChecks";

        // patterny pre generovanie argumentov pre spustenie akcie okna v programe (napr. zobrazenie - show)

        public const string ExaminationRecordsSearchResultsLaunchArgs = "action=view&type=collection&id=examinationRecordsSearchResults&target=host&requestId={0}&patientId={1}&patientBirthNumber={2}&info={3}";

        public const string ExchangeDocsSearchResultsLaunchArgs = "action=view&type=collection&id=exchangeDocsSearchResults&target=host&requestId={0}&patientId={1}&patientBirthNumber={2}&info={3}";

        public const string ReceiptsSearchResultsLaunchArgs = "action=view&type=collection&id=receiptsSearchResults&target=host&requestId={0}&patientId={1}&patientBirthNumber={2}&info={3}";

        /// <summary>
        /// Examination-record launch args carry only the record id and info. The exchange-document
        /// and receipt patterns also carry the patient id and birth number.
        /// </summary>
        public const string ExaminationRecordLaunchArgs = "action=view&type=item&group=examinationRecords&target=host&id={0}&info={1}";

        public const string ExchangeDocLaunchArgs = "action=view&type=item&group=exchangeDocs&target=host&id={0}&patientId={1}&patientBirthNumber={2}&info={3}";

        public const string ReceiptLaunchArgs = "action=view&type=item&group=receipts&target=host&id={0}&patientId={1}&patientBirthNumber={2}&info={3}";

        /// <summary>
        /// After-action values placed in the afterAction slot of AppointmentLaunchArgs;
        /// ProcessActionClickedMessage switches on the same strings. Example: formatting with
        /// "close" and "E-9" gives ...&amp;afterAction=close&amp;extId=E-9.
        /// </summary>
        public const string AppointmentActionChange = "change";
        public const string AppointmentActionClose = "close";
        public const string AppointmentActionCreate = "create";
        public const string AppointmentLaunchArgs = "action=view&type=item&group=appointments&target=host&afterAction={0}&extId={1}";
        /// <summary>
        /// Launch string for the appointments collection as a whole, passed as that collection's
        /// launch in AddNotificationCollections.
        /// </summary>
        public const string AppointmentsLaunchArgs = "action=view&type=group&group=appointments&target=host";

        public const string AppointmentsRegistrationSend = "sendAppointmentsRegistration";
        public const string AppointmentsRegistrationLaunchArgs = "action=view&type=item&group=appointmentsRegistration&target=host&id={0}";

        public const string RegressCasesLaunchArgs = "action=view&type=collection&id=regressCases";

        public const string SpaProposalsLaunchArgs = "action=view&type=collection&id=spaProposals";

        /// <summary>
        /// The pending-requests quick action is tagged with the collection id itself, so
        /// UpdateQuickActions finds it by PendingRequestsCollectionId.
        /// </summary>
        public const string PendingRequestsQuickActionTag = PendingRequestsCollectionId;
        /// <summary>
        /// ActionClickedMessageReceived compares launch strings to this constant exactly. It must
        /// therefore equal, character for character, the value set on the offline notification and
        /// on the pending-requests button.
        /// </summary>
        public const string ShowPendingRequestsLaunchArgs = "action=view&type=collection&id=pendingRequests&target=shell";


        /// <summary>
        /// Quick-action argument strings: search opens a search collection, view opens a group, and
        /// toggle flips one web service. Each is attached to a button added in AddQuickActions.
        /// </summary>
        public const string SearchExaminationRecordsQuickActionArgs = "action=search&type=collection&id=examinationRecordsSearchResults&target=host";

        public const string SearchReceiptsQuickActionArgs = "action=search&type=collection&id=receiptsSearchResults&target=host";

        public const string ShowPatientSummaryQuickActionArgs = "action=view&type=group&group=patientSummary&target=host";

        public const string ShowEHealthSettingsQuickActionArgs = "action=view&type=group&group=eHealthSettings&target=host";

        /// <summary>
        /// This string has no target parameter; ActionClickedMessageReceived matches it exactly to
        /// open the appointment list dialog.
        /// </summary>
        public const string ShowAppointmentsQuickActionArgs = "action=view&type=group&group=appointments";

        public const string ToggleEHealthWsQuickActionArgs = "action=toggle&id=ehealthWs&target=host";

        public const string ToggleDoveraWsQuickActionArgs = "action=toggle&id=doveraWs&target=host";

        public const string ToggleVszpWsQuickActionArgs = "action=toggle&id=vszpWs&target=host";

        public const string ToggleUnionWsQuickActionArgs = "action=toggle&id=unionWs&target=host";

        /// <summary>
        /// Quick-action tags are what UpdateQuickActionButton and UpdateQuickActionToggleButton use
        /// to find a button, so each must equal the Tag given in AddQuickActions.
        /// </summary>
        public const string SearchExaminationRecordsQuickActionTag = ExaminationRecordsSearchResultsCollectionId;
        public const string SearchReceiptsQuickActionTag = ReceiptsSearchResultsCollectionId;
        public const string ShowPatientSummaryQuickActionTag = PatientSummaryCollectionId;
        public const string ShowEHealthSettingsQuickActionTag = EHealthSettingsCollectionId;
        public const string ShowEHealthAppointmentsQuickActionTag = AppointmentsCollectionId;

        public const string ShowNewEHealthAppointmentQuickActionTag = "showNewEHealthAppointment";
        public const string ShowChangeEHealthAppointmentQuickActionTag = "showChangeEHealthAppointment";

        /// <summary>
        /// Each toggle tag equals the id= value of the matching Toggle*QuickActionArgs string, for
        /// example "ehealthWs".
        /// </summary>
        public const string ToggleEHealthWsQuickActionTag = "ehealthWs";
        public const string ToggleDoveraWsQuickActionTag = "doveraWs";
        public const string ToggleVszpWsQuickActionTag = "vszpWs";
        public const string ToggleUnionWsQuickActionTag = "unionWs";

        #endregion Commands, arguments and tags

        #region Private fields

        /// <summary>
        /// Records whether the queue should start again when authentication returns to
        /// Authenticated. It is set true when the scheduler is created, and overwritten with the
        /// scheduler's Running state each time authentication leaves Authenticated.
        /// </summary>
        private bool _shallAutoRunOnAuthenticated;
        /// <summary>
        /// Backing field for AuthenticationError; it is cleared on every authentication state
        /// change.
        /// </summary>
        private IMessage _authenticationError;
        /// <summary>
        /// Backing field of ActionCenter. Assigning through the property also sets the caption, the
        /// toast handler and the quick actions.
        /// </summary>
        private ActionCenter _actionCenterHandler;
        private EHealthClient _client;
        private EHealthState _eHealthState;
        private Settings _settings;
        /// <summary>
        /// Backing fields of ShallUseEHealth, IsSuspended and IsSuspendedPerUser, the three
        /// switches that UpdateEHealthState reads before any client state.
        /// </summary>
        private bool _shallUseEHealth;
        private bool _isSuspended;
        private bool _isSuspendedPerUser;
        /// <summary>
        /// Service name used in captions, titles and messages. ToggleServiceTitle is composed from
        /// it at compile time.
        /// </summary>
        private const string ServiceName = "eZdravie";
        private const string ToggleServiceTitle = "Zapnutie/vypnutie služieb " + ServiceName;
        /// <summary>
        /// Icon of the eZdravie toggle button, created once on first use by
        /// EZdravieQuickActionRectangle.
        /// </summary>
        private object _ezdravieQuickActionRectangle;

        #endregion Private fields

        #region Construction
        public EHealthConnector() { }

        public EHealthConnector(Shell shell) : base(shell) { }
        /// <summary>
        /// Forwards to the presenter's about box. The optional assembly predicate is passed through
        /// unchanged, including null.
        /// </summary>
        public void ShowAboutBox(Func<System.Reflection.Assembly, bool> assembliesPredicate = null)
        {
            Presenter.ShowAboutBox(assembliesPredicate);
        }
        #endregion Construction

        #region Locals
        /// <summary>
        /// Win32 call that the signing visualizer uses to bring the dialog's window, and later the
        /// matched window, to the front.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Setting a non-null error immediately broadcasts the current authentication state
        /// together with the card and profile codes. Setting null only clears the field and sends
        /// nothing.
        /// </summary>
        public IMessage AuthenticationError
        {
            get { return _authenticationError; }
            set
            {
                _authenticationError = value;
                if (value != null)
                {
                    EHealthAuthenticationStateChangedMessage.Send(Client.AuthenticationState, Client.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value, Client.HealthProfessionalInformations?.Department.Value, Client.HealthProfessionalInformations?.HealthProfessional.Value, Shell.Id, Logger);
                }
            }
        }

        /// <summary>
        /// Resolved from the IoC container on every access rather than cached, so the next call
        /// picks up a re-registered database service.
        /// </summary>
        public IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        /// <summary>
        /// The dialog service comes from the global locator on every access.
        /// </summary>
        public IDialogService DialogService
        {
            get
            {
                return LibClassBase.Locator.DialogService;
            }
        }

        public EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();
        /// <summary>
        /// No teardown happens here; this connector releases its resources in DeinitMessageReceived
        /// instead.
        /// </summary>
        public override void Disconnect() { }

        /// <summary>
        /// The setup order matters. The action center is created first so later steps can post to
        /// it, and the static configuration must be filled before the client exists. The presenter
        /// takes the new client in its constructor. InitSettings runs last because its setters call
        /// UpdateEHealthState, which needs IsClientCreated to be true to get past NotInstalled.
        /// </summary>
        protected override void Init(Shell shell)
        {
            base.Init(shell);
            Shell.EhConnector = this;
            // Assigning through the property runs InitializeActionCenter, which sets the caption
            // and toast handler and adds the quick-action buttons.
            ActionCenter = Shell.GetNewActionCenter("EHealthActionCenter", false);

            InitGlobalConfiguration();

            // The Client setter does most of the work: IoC registration, event hooks, smart card
            // start-up, data providers and the task scheduler.
            Client = new EHealthClient();

            Presenter = new Presenter(Client);
            AppointmentsManager = new AppointmentsManager(this);
            RegisterForMessages();

            InitSettings();

        }

        /// <summary>
        /// Fills the static EHealthClient.GlobalConfiguration shared by every client instance. It
        /// sets identifiers of this installation and system, the COVID service tokens and
        /// authentication switch, the program directory and the security type from settings.
        /// Reading Settings here creates the settings object if this is its first access.
        /// </summary>
        private void InitGlobalConfiguration()
        {
            EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenProd = "<COVID_BEARER_TOKEN_PROD>";
            EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenTest = "<COVID_BEARER_TOKEN_TEST>";
            EHealthClient.GlobalConfiguration.CovidConfiguration.ShouldAuthenticate = true;
            EHealthClient.GlobalConfiguration.EhClientId = "ezdravie";
            EHealthClient.GlobalConfiguration.EhSystemInstallationId = Settings.InstallationId;
            EHealthClient.GlobalConfiguration.EhSystemSourceId = "<EH_SYSTEM_SOURCE_ID>";
            EHealthClient.GlobalConfiguration.EhSystemUid = new JruzEntity("<EH_SYSTEM_UID_ROOT>", "<EH_SYSTEM_UID_EXTENSION>");
            // The program root is the directory that holds the executing assembly.
            string fullName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            EHealthClient.GlobalConfiguration.ProgramRootDirectory = System.IO.Path.GetDirectoryName(fullName);
            EHealthClient.GlobalConfiguration.SecurityType = Settings.SecurityType;
        }

        /// <summary>
        /// Copies the saved switches into the properties. The ShallUseEHealth setter writes the
        /// same value back to settings, and recomputes the state only when the value differs from
        /// the field, which starts out false.
        /// </summary>
        protected void InitSettings()
        {
            ShallUseEHealth = Settings.ShallUseEHealth;
            IsSuspendedPerUser = Settings.IsSuspendedPerUser;
        }
        #endregion Locals
        #region Interface
        public ActionCenter ActionCenter
        {
            get { return _actionCenterHandler; }
            set
            {
                _actionCenterHandler = value;
                // The setter does not compare old and new values, so assigning the same action
                // center again reruns InitializeActionCenter.
                InitializeActionCenter();
            }
        }

        /// <summary>
        /// Created in Init after the client. The appointment dialogs and the appointment completion
        /// handlers all go through it.
        /// </summary>
        public AppointmentsManager AppointmentsManager { get; private set; }
        private Presenter Presenter { get; set; }

        /// <summary>
        /// Replacing the client first tears down the old one: its scheduler is stopped, its events
        /// are unhooked and it is disposed. Setting null only tears down; the IoC registration is
        /// left in place and no change message is sent.
        /// </summary>
        public EHealthClient Client
        {
            get { return _client; }
            set
            {
                if (_client == value) { return; }
                // nove priradenie _client
                UninitalizeEHealthClient(_client);
                _client = value;
                if (_client != null)
                {
                    // The IoC factory returns the Client property on each resolve, so consumers
                    // get whichever client is current at that moment.
                    SimpleIoc.Default.Unregister<EHealthClient>();
                    SimpleIoc.Default.Register<EHealthClient>(() => Client);
                    // Unhooking before hooking keeps each handler subscribed only once, even if
                    // this client instance was assigned before.
                    UnregisterClientEventHandlers(_client);
                    RegisterClientEventHandlers(_client);
                    try
                    {
                        // Smart card start-up runs on the thread pool and is not awaited, so the
                        // setter returns before the card manager exists. The card handlers are
                        // attached only after initialization succeeds, and any failure is logged
                        // inside the task.
                        Task.Run(async () =>
                        {
                            try
                            {
                                await _client.InitializeSmartCardManagerAsync(this);
                                RegisterSmartCardManagerEventHandlers(_client);
                            }
                            catch (Exception e)
                            {
                                Logger?.Error(e, "Client_set: InitializeSmartCardManager, Task.Run");
                            }
                        });
                        // The data providers and the queue are set up right away; each helper
                        // guards its own preconditions and logs its own failures.
                        InitializeClientCodingSchemeSqliteDataProvider();
                        InitializeClientSqliteDataProvider();
                        InitializeClientTaskScheduler();
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, "Client_set");
                    }
                    // Broadcast after all setup, so receivers see a client with its providers
                    // attached; the smart card manager may still be starting.
                    EHealthClientChangedMessage.Send(value, Shell.Id, Logger);
                }
            }
        }

        public EHealthState EHealthState
        {
            get { return _eHealthState; }
            private set
            {
                // There is no equality check. Every assignment refreshes the toggle button and
                // broadcasts the state, even when the value is unchanged.
                _eHealthState = value;
                UpdateQuickActions();
                EHealthStateChangedMessage.Send(value, Shell.Id, Logger);
            }
        }

        /// <summary>
        /// These reads fall back to false when no client exists.
        /// </summary>
        public bool HasHealthProInfo => Client?.HasHealthProfessionalInformations ?? false;

        public bool IsOffline => Client?.IsSystemOffline ?? false;
        /// <summary>
        /// The coding-scheme pickers delegate to the presenter and return null when the presenter
        /// is null.
        /// </summary>
        public JruzCodingSchemeEntry? ChooseAlergen() => Presenter?.ChooseAlergen();
        public JruzCodingSchemeEntry? ChooseAtc() => Presenter?.ChooseAtc();

        public JruzCodingSchemeEntry? ChooseMedicalHelper() => Presenter?.ChooseMedicalHelper();

        public JruzCodingSchemeEntry? ChooseDisplayExamModality() => Presenter?.ChooseDisplayExamModality();

        /// <summary>
        /// This relies on the enum order: any state above LoginAndCardDoNotMatch means
        /// the card code matches the profile code.
        /// </summary>
        public bool DoZPrJruzCodesMatch => Client?.AuthenticationState > AuthenticationState.LoginAndCardDoNotMatch;

        public bool IsAuthenticated => Client?.IsAuthenticated ?? false;

        public bool IsClientCreated => Client != null;

        /// <summary>
        /// True only when the active card's professional code and the logged-in profile's code are
        /// both present and equal. For example, card "A1" with profile "A1" is ready, while card
        /// "A1" with profile "B2", or no card, is not.
        /// </summary>
        public bool IsHealthProCardReady => (Client?.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value != null) && (Client?.HealthProfessionalInformations?.HealthProfessional.Value != null) && (Client.ActiveHealthProfessionalCardInformations.HealthProfessional.Value == Client.HealthProfessionalInformations.HealthProfessional.Value);

        /// <summary>
        /// Writes go to the static global configuration and to saved settings; an equal value
        /// returns early without touching settings.
        /// </summary>
        public SecurityType SecurityType
        {
            get { return EHealthClient.GlobalConfiguration.SecurityType; }
            set
            {
                if (EHealthClient.GlobalConfiguration.SecurityType == value) { return; }

                EHealthClient.GlobalConfiguration.SecurityType = value;
                Settings.SecurityType = value;
            }
        }

        /// <summary>
        /// Created lazily on first read through the overridable CreateSettings, so subclasses can
        /// supply their own settings object.
        /// </summary>
        public Settings Settings => _settings ?? (_settings = CreateSettings());

        protected virtual Settings CreateSettings()
        {
            return new Settings();
        }
        #endregion Interface

        #region Public methods
        // Remove notifications

        public void RemoveSendExaminationNotification(String examinationId) => ActionCenter?.RemoveNotification(ExaminationRecordNotificationTag + examinationId, ExaminationRecordsCollectionId, ExaminationRecordsGroup);

        /// <summary>
        /// Each Remove* method builds the same tag as its matching Show* method and passes the
        /// collection and group to search in. Search-result removals pass no collection.
        /// </summary>
        public void RemoveSendExchangeDocNotification(String exchangeDocId) => ActionCenter?.RemoveNotification(ExchangeDocNotificationTag + exchangeDocId, ExchangeDocsCollectionId, ExchangeDocsGroup);

        public void RemoveExaminationRecordsSearchResultsNotification(String requestId) => ActionCenter?.RemoveNotification(ExaminationRecordsSearchResultsTag + requestId, null, "examinationRecordsSearchResults");

        public void RemoveExchangeDocsSearchResultsNotification(String requestId) => ActionCenter?.RemoveNotification(ExchangeDocsSearchResultsTag + requestId, null, ExchangeDocsSearchResultsCollectionId);

        public void RemoveMedicamentRecordsSearchResultsNotification(String requestId) => ActionCenter?.RemoveNotification(ReceiptsSearchResultsTag + requestId, null, ReceiptsSearchResultsGroup);

        public void RemoveReceiptsSearchResultsNotification(String requestId) => ActionCenter?.RemoveNotification(ReceiptsSearchResultsTag + requestId, null, ReceiptsSearchResultsCollectionId);

        /// <summary>
        /// The title is the term in short date-time format, followed by the patient's name and
        /// birth year. The launch string carries the after-action and extId, so a click reopens the
        /// right dialog. Example: action "close" and extId "E-9" give a launch ending in
        /// &amp;afterAction=close&amp;extId=E-9 and the tag "appointments_E-9".
        /// </summary>
        public void ShowSendAppointmentsNotification(String extId, String description, DateTime termDate, String patientFullName, String patientBirthYear, String action, String expirationTimeOffsetUnit = "s", double expirationTimeOffsetValue = 30, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Group = AppointmentsGroup,
                Launch = string.Format(AppointmentLaunchArgs, action, extId),
                SuppressPopup = suppressPopup,
                Tag = AppointmentNotificationTag + extId,
                Title = $@"{termDate:g} {patientFullName}, {patientBirthYear}"
            }, AppointmentsCollectionId);
        }

        /// <summary>
        /// Registration notifications go into the appointments collection but under their own
        /// registration group. Both tag and launch carry the integer id.
        /// </summary>
        public void ShowSendAppointmentsRegistrationNotification(Int32 id, String description, String oupzsCode, String expirationTimeOffsetUnit = "s", double expirationTimeOffsetValue = 30, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Group = AppointmentsRegistrationGroup,
                Launch = string.Format(AppointmentsRegistrationLaunchArgs, id),
                SuppressPopup = suppressPopup,
                Tag = AppointmentsRegistrationNotificationTag + id,
                Title = "Registrácia v ISOO, " + oupzsCode
            }, AppointmentsCollectionId);
        }

        /// <summary>
        /// The default expiry is 30 in unit "s"; the error paths pass "d" and 7 instead. Example:
        /// id 42 and info {"a":1} give the tag examinationRecord_42 and a launch ending in
        /// &amp;id=42&amp;info={"a":1}, after escaping any &amp; or = in the JSON.
        /// </summary>
        public void ShowSendExaminationNotification(Int32 examinationId, String description, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "s", double expirationTimeOffsetValue = 30, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Group = ExaminationRecordsGroup,
                Launch = string.Format(ExaminationRecordLaunchArgs, examinationId, EscapeQueryString(infoJson)),
                SuppressPopup = suppressPopup,
                Tag = ExaminationRecordNotificationTag + examinationId,
                Title = patientFullName + ", " + patientBirthNumber
            }, ExaminationRecordsCollectionId);
        }

        /// <summary>
        /// Exchange-document notifications add the patient id and birth number to the launch
        /// string, so the host can open the document for that patient.
        /// </summary>
        public void ShowSendExchangeDocNotification(Int32 exchangeDocId, String description, Int32 patientId, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "s", double expirationTimeOffsetValue = 30, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Group = ExchangeDocsGroup,
                Launch = string.Format(ExchangeDocLaunchArgs, exchangeDocId, patientId, patientBirthNumber, EscapeQueryString(infoJson)),
                SuppressPopup = suppressPopup,
                Tag = ExchangeDocNotificationTag + exchangeDocId,
                Title = $@"{patientFullName}, {patientBirthNumber}"
            }, ExchangeDocsCollectionId);
        }

        /// <summary>
        /// Search-result notifications default to 10 units of "n". They carry the request id in
        /// both tag and launch, so a later Remove call with the same request id finds them.
        /// </summary>
        public void ShowExaminationRecordsSearchResultsNotification(String requestId, String description, Int32 patientId, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "n", double expirationTimeOffsetValue = 10, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Launch = string.Format(ExaminationRecordsSearchResultsLaunchArgs, requestId, patientId, patientBirthNumber, EscapeQueryString(infoJson)),
                SuppressPopup = suppressPopup,
                Tag = ExaminationRecordsSearchResultsTag + requestId,
                Title = $@"{patientFullName}, {patientBirthNumber}"
            }, ExaminationRecordsSearchResultsCollectionId);
        }

        public void ShowExchangeDocsSearchResultsNotification(String requestId, String description, Int32 patientId, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "n", double expirationTimeOffsetValue = 10, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Launch = string.Format(ExchangeDocsSearchResultsLaunchArgs, requestId, patientId, patientBirthNumber, EscapeQueryString(infoJson)),
                SuppressPopup = suppressPopup,
                Tag = ExchangeDocsSearchResultsTag + requestId,
                Title = $@"{patientFullName}, {patientBirthNumber}"
            }, ExchangeDocsSearchResultsCollectionId);
        }

        /// <summary>
        /// Shares the receipts tag prefix and collection with
        /// ShowReceiptsSearchResultsNotification, so the same request id produces the same tag in
        /// both.
        /// </summary>
        public void ShowMedicamentRecordsSearchResultsNotification(String requestId, String description, Int32 patientId, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "n", double expirationTimeOffsetValue = 10, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Launch = string.Empty,
                SuppressPopup = suppressPopup,
                Tag = ReceiptsSearchResultsTag + requestId,
                Title = patientFullName + ", " + patientBirthNumber
            }, ReceiptsSearchResultsCollectionId);
        }

        public void ShowReceiptsSearchResultsNotification(String requestId, String description, Int32 patientId, String patientFullName, String patientBirthNumber, String infoJson, String expirationTimeOffsetUnit = "n", double expirationTimeOffsetValue = 10, Boolean suppressPopup = false)
        {
            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Description = description,
                Launch = string.Format(ReceiptsSearchResultsLaunchArgs, requestId, patientId, patientBirthNumber, EscapeQueryString(infoJson)),
                SuppressPopup = suppressPopup,
                Tag = ReceiptsSearchResultsTag + requestId,
                Title = $@"{patientFullName}, {patientBirthNumber}"
            }, ReceiptsSearchResultsCollectionId);
        }

        /// <summary>
        /// Asks the client for a new SAML token. Errors are logged and rethrown, and CanUseEHealth
        /// catches them to show them in a dialog.
        /// </summary>
        public void LoginToWebService()
        {
            Logger?.Trace("LoginToWebService BEGIN");
            try
            {
                Client.InitializeSamlToken(false);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "LoginToWebService THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("LoginToWebService END");
            }
        }

        /// <summary>
        /// Marks a queued request as handled; any exception is logged and turned into false.
        /// </summary>
        public async Task<Boolean> SetRequestHandledAsync(Guid requestId)
        {
            Logger?.Trace("SetRequestHandledAsync BEGIN");
            try
            {
                return await Client.SetRequestHandledAsync(requestId);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SetRequestHandledAsync");
                return false;
            }
            finally
            {
                Logger?.Trace("SetRequestHandledAsync END");
            }
        }

        /// <summary>
        /// Creates the action-center and user-info view models and hands them to the main view
        /// model. Until this runs, both properties are null, which DeinitMessageReceived tolerates
        /// through null-conditional calls.
        /// </summary>
        internal void InitMainViewModel(MainViewModel mainViewModel)
        {
            ActionCenterVm = new EHealthActionCenterViewModel(this);
            mainViewModel.EHealthActionCenterVm = ActionCenterVm;

            UserInfoVm = new UserInfoViewModel(this);
            mainViewModel.UserAccountInfoDataContext.ConnectorsVms.Add(UserInfoVm);
            mainViewModel.UserAccountInfoDataContext.EHealthUserInfoVm = UserInfoVm;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// After the database location changes, the providers are reinitialized from the current
        /// shell paths. InitializeClientTaskScheduler creates a scheduler only when none exists, so
        /// an existing scheduler keeps its earlier connection string. The shared database factory
        /// falls back to Sqlite when no dialect is available.
        /// </summary>
        private void DatabaseChangedMessageReceived(DatabaseChangedMessage msg)
        {
            InitializeClientCodingSchemeSqliteDataProvider();
            InitializeClientSqliteDataProvider();
            InitializeClientTaskScheduler();
            Database.InitializeIsPzsSharedDbFactory(LibClassBase.Locator?.DataService?.SharedDbConnectionString, LibClassBase.Locator?.DataService?.SharedDbDialect ?? DbConnectionType.Sqlite);
        }

        /// <summary>
        /// The profile data changed, so the appointment registration is read again and the
        /// authentication state is rebroadcast. Errors are logged and not rethrown.
        /// </summary>
        private void Client_HealthProfessionalInformationsChanged(Object sender, ValueChangedEventArgs<HealthProfessionalInformations> e)
        {
            Logger?.Trace("Client_HealthProfessionalInformationsChanged BEGIN");

            try
            {
                AppointmentsManager.ReadRegistration();
                EHealthAuthenticationStateChangedMessage.Send(Client.AuthenticationState, Client.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value, Client.HealthProfessionalInformations?.Department.Value, Client.HealthProfessionalInformations?.HealthProfessional.Value, Shell.Id, Logger);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Client_HealthProfessionalInformationsChanged");
            }

            Logger?.Trace("Client_HealthProfessionalInformationsChanged END");
        }

        /// <summary>
        /// Detaching order: the scheduler drops this client's id, schedules a synchronization, is
        /// stopped with false and is then detached. After that the client's events are unhooked and
        /// the client is disposed. A null client is ignored.
        /// </summary>
        private void UninitalizeEHealthClient(EHealthClient client)
        {
            if (client != null)
            {
                if (client.TaskScheduler != null)
                {
                    client.TaskScheduler.RemoveClient(EHealthClient.GlobalConfiguration.EhClientId);
                    client.TaskScheduler.ScheduleSynchronization();
                    client.TaskScheduler.StopScheduler(false);
                    client.TaskScheduler = null;
                }

                UnregisterClientEventHandlers(client);
                client.Dispose();
            }
        }

        /// <summary>
        /// Hooks every client event this connector reacts to. UnregisterClientEventHandlers must
        /// list the same set so that a replaced client stops calling into this object.
        /// </summary>
        private void RegisterClientEventHandlers(EHealthClient client)
        {
            client.DajZaznamOVysetreniCompleted += Client_DajZaznamOVysetreniCompleted;
            client.VyhladajZaznamyOVysetreniachCompleted += Client_VyhladajZaznamyOVysetreniachCompleted;
            client.VyhladajZaznamyOVysetreniPreZiadatelaCompleted += Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted;
            client.ZapisZaznamOVysetreniCompleted += Client_ZapisZaznamOVysetreniCompleted;
            client.StornujZaznamOVysetreniCompleted += Client_StornujZaznamOVysetreniCompleted;
            client.ZapisRegistraciuOupzsCompleted += Client_ZapisRegistraciuOupzsCompleted;
            client.VytvorObjednavkuCompleted += Client_VytvorObjednavkuCompleted;
            client.ZmenTerminObjednavkyCompleted += Client_ZmenTerminObjednavkyCompleted;
            client.UzatvorObjednavkuCompleted += Client_UzatvorObjednavkuCompleted;
            client.AuthenticationStateChanged += Client_AuthenticationStateChanged;
            client.HealthProfessionalInformationsChanged += Client_HealthProfessionalInformationsChanged;
            client.IsSystemOfflineChanged += Client_IsSystemOfflineChanged;
            client.SystemOfflineUntilChanged += Client_SystemOfflineUntilChanged;
        }

        /// <summary>
        /// Smart card events are hooked only when the manager exists. This is called after
        /// InitializeSmartCardManagerAsync finishes.
        /// </summary>
        private void RegisterSmartCardManagerEventHandlers(EHealthClient client)
        {
            if (client.EHealthSmartCardManager == null) { return; }
            client.EHealthSmartCardManager.PatientInformationsOnCardChanged += Client_PatientInformationsOnCardChanged;
            client.EHealthSmartCardManager.SmartCardStateChanged += Client_SmartCardStateChanged;
        }

        /// <summary>
        /// Only a professional-info change on the ePzp card is forwarded, with null event args and
        /// the card message as error text. The base hook ignores it because it needs a new patient
        /// value, so only overrides can act on it.
        /// </summary>
        private void Client_SmartCardStateChanged(IEHealthSmartCardManager sender, SmartCardEventArgs e)
        {
            if (e.Type == SmartCardType.ePzp && e.Status == SmartCardStatus.HealthProfessionalInfoChanged)
            {
                PatientInformationsOnCardChanged(null, e.Message);
            }
        }
        private void Client_PatientInformationsOnCardChanged(IEHealthSmartCardManager sender, ValueChangedEventArgs<PatientInformations> e)
        {
            PatientInformationsOnCardChanged(e, String.Empty);
        }

        /// <summary>
        /// The base behaviour refreshes patient state only when a new patient value is present;
        /// null args or a null new value do nothing.
        /// </summary>
        protected virtual void PatientInformationsOnCardChanged(ValueChangedEventArgs<PatientInformations> e, string errorMessage)
        {
            if (e?.NewValue != null)
            {
                UpdatePatientState();
            }
        }

        /// <summary>
        /// Mirror of the two register methods; smart card handlers are removed only when the
        /// manager exists.
        /// </summary>
        private void UnregisterClientEventHandlers(EHealthClient client)
        {
            client.DajZaznamOVysetreniCompleted -= Client_DajZaznamOVysetreniCompleted;
            client.VyhladajZaznamyOVysetreniachCompleted -= Client_VyhladajZaznamyOVysetreniachCompleted;
            client.VyhladajZaznamyOVysetreniPreZiadatelaCompleted -= Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted;
            client.ZapisZaznamOVysetreniCompleted -= Client_ZapisZaznamOVysetreniCompleted;
            client.StornujZaznamOVysetreniCompleted -= Client_StornujZaznamOVysetreniCompleted;
            client.ZapisRegistraciuOupzsCompleted -= Client_ZapisRegistraciuOupzsCompleted;
            client.VytvorObjednavkuCompleted -= Client_VytvorObjednavkuCompleted;
            client.ZmenTerminObjednavkyCompleted -= Client_ZmenTerminObjednavkyCompleted;
            client.UzatvorObjednavkuCompleted -= Client_UzatvorObjednavkuCompleted;
            client.AuthenticationStateChanged -= Client_AuthenticationStateChanged;
            client.HealthProfessionalInformationsChanged -= Client_HealthProfessionalInformationsChanged;
            client.IsSystemOfflineChanged -= Client_IsSystemOfflineChanged;
            client.SystemOfflineUntilChanged -= Client_SystemOfflineUntilChanged;
            if (client.EHealthSmartCardManager != null)
            {
                client.EHealthSmartCardManager.PatientInformationsOnCardChanged -= Client_PatientInformationsOnCardChanged;
                client.EHealthSmartCardManager.SmartCardStateChanged -= Client_SmartCardStateChanged;
            }

        }

        /// <summary>
        /// Clears any stale error without broadcasting, then sends the state once, recomputes
        /// EHealthState, starts or stops the queue, and asks the client to raise its unhandled
        /// events. That last task is not awaited and catches its own exceptions.
        /// </summary>
        private void Client_AuthenticationStateChanged(Object sender, ValueChangedEventArgs<AuthenticationState> e)
        {
            Logger?.Trace("Client_AuthenticationStateChanged BEGIN");

            AuthenticationError = null;
            EHealthAuthenticationStateChangedMessage.Send(Client.AuthenticationState, Client.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value, Client.HealthProfessionalInformations?.Department.Value, Client.HealthProfessionalInformations?.HealthProfessional.Value, Shell.Id, Logger);

            UpdateEHealthState();

            ManageTaskSchedulerState(e, nameof(Client_AuthenticationStateChanged));

            RaiseUnhandledClientEventsAsyncIfAuthenticated();

            Logger?.Trace("Client_AuthenticationStateChanged END");
        }

        /// <summary>
        /// Does nothing unless authenticated; exceptions from the client are only logged.
        /// </summary>
        private async Task RaiseUnhandledClientEventsAsyncIfAuthenticated()
        {
            Logger?.Trace("RaiseUnhandledClientEventsAsyncIfAuthenticated BEGIN");
            if (IsAuthenticated)
            {
                try
                {
                    await Client.RaiseUnhandledEventsAsync();
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "RaiseUnhandledClientEventsAsyncIfAuthenticated");
                }
            }
            Logger?.Trace("RaiseUnhandledClientEventsAsyncIfAuthenticated END");
        }

        /// <summary>
        /// Worked example: the scheduler is Running and the state moves from Authenticated to
        /// MissingOrInvalidCard, so the flag becomes true and the scheduler stops. On return to
        /// Authenticated it starts again. Had the user stopped it first, the flag would be false
        /// and it would stay stopped. With the queue setting off, every change stops the scheduler.
        /// </summary>
        private void ManageTaskSchedulerState(ValueChangedEventArgs<AuthenticationState> e, String procName)
        {
            try
            {
                if (e.NewValue == AuthenticationState.Authenticated && Settings.ShallUseEHealthQueue)
                {
                    if (_shallAutoRunOnAuthenticated)
                    {
                        Client?.TaskScheduler?.StartScheduler();
                    }
                }
                else
                {
                    if (Client?.TaskScheduler != null)
                    {
                        // Only a transition out of Authenticated records the running state; other
                        // non-authenticated transitions keep the previous flag.
                        if (e.OldValue == AuthenticationState.Authenticated)
                        {
                            _shallAutoRunOnAuthenticated = Client.TaskScheduler.SchedulerState == BackgroundTaskState.Running;
                        }
                        Client.TaskScheduler.StopScheduler(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, procName ?? "");
            }
        }

        /// <summary>
        /// Coding-scheme data lives under the local data path. Nothing happens without a client or
        /// a non-blank path.
        /// </summary>
        private void InitializeClientCodingSchemeSqliteDataProvider()
        {
            Logger?.Trace("InitializeClientCodingSchemeSqliteDataProvider BEGIN");
            if (IsClientCreated && !String.IsNullOrWhiteSpace(Shell.LocalDataPath))
            {
                try
                {
                    Client.InitializeCodingSchemeDataProvider(Shell.LocalDataPath, DbConnectionType.Sqlite);
                    Logger?.Trace("InitializeClientCodingSchemeSqliteDataProvider Inicializovane.");
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "InitializeClientCodingSchemeSqliteDataProvider");
                }
            }
            Logger?.Trace("InitializeClientCodingSchemeSqliteDataProvider END");
        }

        /// <summary>
        /// The main data provider uses the linked data path, with the same guards and error logging
        /// as the coding-scheme provider.
        /// </summary>
        private void InitializeClientSqliteDataProvider()
        {
            Logger?.Trace("InitializeClientSqliteDataProvider BEGIN");
            if (IsClientCreated && !String.IsNullOrWhiteSpace(Shell.LinkedDataPath))
            {
                try
                {
                    var fixedLocation = SelroLor.WinRecepcia.Data.DataService.FixSqliteNetLocationBug(Shell.LinkedDataPath);
                    Client.InitializeDataProvider(Shell.LinkedDataPath, DbConnectionType.Sqlite);
                    Logger?.Trace("InitializeClientSqliteDataProvider Inicializovane.");
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "InitializeClientSqliteDataProvider");
                }
            }
            Logger?.Trace("InitializeClientSqliteDataProvider END");
        }

        private String GetClientConnectionString()
        {
            if (String.IsNullOrWhiteSpace(Shell.LinkedDbPath))
            {
                return null;
            }
            var csb = new SQLiteConnectionStringBuilder()
            {
                DataSource = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Shell.LinkedDbPath), "eHealth.sqlite"),
                Version = 3
            };
            return csb.ToString();
        }

        /// <summary>
        /// Creates the queue only when the queue setting is on, a client exists, the linked
        /// database path is known and no scheduler is attached yet. The auto-run flag is set true
        /// first, so the next Authenticated state starts the queue.
        /// </summary>
        private void InitializeClientTaskScheduler()
        {
            Logger?.Trace("InitializeClientTaskScheduler BEGIN");
            if (Settings.ShallUseEHealthQueue && IsClientCreated)
            {
                try
                {
                    _shallAutoRunOnAuthenticated = true;
                    var csb = GetTaskSchedulerConnectionString();
                    if (!String.IsNullOrWhiteSpace(csb))
                    {
                        if (Client.TaskScheduler == null)
                        {
                            Client.TaskScheduler = new SelroLor.Utils.TaskScheduler(csb, DbConnectionType.Sqlite, null);
                            Logger?.Trace("InitializeClientTaskScheduler Inicializovane.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "InitializeClientTaskScheduler");
                }
            }
            Logger?.Trace("InitializeClientTaskScheduler END");
        }

        /// <summary>
        /// The queue database sits next to the linked database. Example: LinkedDbPath D:\w\main.db
        /// gives the data source D:\w\eHealth.fronta.sqlite with version 3. A blank path yields
        /// null, and no scheduler is created.
        /// </summary>
        private String GetTaskSchedulerConnectionString()
        {
            if (String.IsNullOrWhiteSpace(Shell.LinkedDbPath))
            {
                return null;
            }
            var csb = new SQLiteConnectionStringBuilder()
            {
                DataSource = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Shell.LinkedDbPath), "eHealth.fronta.sqlite"),
                Version = 3
            };
            return csb.ToString();
        }

        /// <summary>
        /// Login passes the working profile and the logged-in user to InitializeHealthProInfo.
        /// </summary>
        private void LoginMessageReceived(LoginMessage msg)
        {
            Logger?.Trace("LoginMessageReceived BEGIN");
            InitializeHealthProInfo(msg.WorkingProfile, msg.User);
            Logger?.Trace("LoginMessageReceived END");
        }

        /// <summary>
        /// Loads professional data for the profile codes in the background, and the continuation
        /// also runs on failure. On failure it logs, stores an AuthenticationError (which
        /// broadcasts) and clears the client's professional data. Either way it then sets the
        /// action-center user id and creates or updates the notification collections. With no
        /// client, the null-conditional skips the whole chain, including those last two steps.
        /// </summary>
        public void InitializeHealthProInfo(HealthProProfile profile, User user)
        {
            Client?.InitializeHealthProfessionalInformationsAsync(profile.ACode, profile.PCode)
            .ContinueWith(x =>
            {
                if (x.IsFaulted)
                {
                    var ex = x.Exception;
                    Logger?.Error(ex, "InitializeHealthProInfo");
                    AuthenticationError = GetErrorMessageFromException(ex, "Chyba prihlásenia do eZdravia", "Nepodarilo sa prihlásiť do služieb eZdravia.");
                    Client?.ClearHealthProfessionalInformations();
                }

                ActionCenter.SetUserId(user.Id.ToString());
                AddNotificationCollections();
            });
        }

        /// <summary>
        /// The current session user is used because the message supplies only the new profile; the
        /// appointments manager then processes the same message.
        /// </summary>
        private void ChangeWorkingProfileMessageReceived(ChangeWorkingProfileMessage msg)
        {
            Logger?.Trace("ChangeWorkingProfileMessageReceived BEGIN");
            InitializeHealthProInfo(msg.WorkingProfile, Shell.CurrentSession.User);
            AppointmentsManager.ProcessChangeWorkingProfileMessage(msg);
            Logger?.Trace("ChangeWorkingProfileMessageReceived END");
        }

        /// <summary>
        /// Order matters: the notification is decided before UpdateEHealthState runs, so
        /// EHealthState still holds the state from before this change. The notification is shown
        /// only while authenticated.
        /// </summary>
        private void Client_IsSystemOfflineChanged(Object sender, ValueChangedEventArgs<Boolean> e)
        {
            Logger?.Trace("Client_IsSystemOfflineChanged BEGIN");

            try
            {
                if (IsAuthenticated) { ShowEHealthOfflineModeChangedNotification(e); }

                UpdateEHealthState();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Client_IsSystemOfflineChanged");
            }

            Logger?.Trace("Client_IsSystemOfflineChanged END");
        }

        /// <summary>
        /// Only re-broadcasts the current state; the state is not recomputed here.
        /// </summary>
        private void Client_SystemOfflineUntilChanged(EHealthClient sender, ValueChangedEventArgs<DateTime?> e)
        {
            Logger?.Trace("Client_SystemOfflineUntilChanged BEGIN");
            EHealthStateChangedMessage.Send(EHealthState, Shell.Id, Logger);
            Logger?.Trace("Client_SystemOfflineUntilChanged END");
        }

        /// <summary>
        /// Going offline shows a high-priority notice kept for 7 "d" units. Going online shows a
        /// notice only if the previous state was Offline, kept for 10 "s" units. Both use the tag
        /// pendingRequests_offline and open the pending-requests list.
        /// </summary>
        private void ShowEHealthOfflineModeChangedNotification(ValueChangedEventArgs<Boolean> e)
        {
            // Navrat do online rezimu bez oznamenia, ak stav nebol offline
            if (!e.NewValue && EHealthState != EHealthState.Offline) { return; }

            var description = e.NewValue ? "Systém " + ServiceName + " nereaguje alebo neprijíma záznamy, alebo je problém s pripojením na internet." : "Systém " + ServiceName + " je dostupný.";
            var title = e.NewValue ? ServiceName + ": Offline režim zapnutý" : ServiceName + " je online";
            var expirationTimeOffsetUnit = e.NewValue ? "d" : "s";
            var expirationTimeOffsetValue = e.NewValue ? 7.0 : 10;

            ActionCenter?.ShowNotification(new ToastNotificationBasic
            {
                Attribution = EHealthClient.GlobalConfiguration.EhClientId,
                Description = description,
                ExpirationTime = Shell.GetExpirationTime(expirationTimeOffsetUnit, expirationTimeOffsetValue),
                Launch = ShowPendingRequestsLaunchArgs,
                Priority = ToastNotificationPriority.High,
                Tag = "pendingRequests_offline",
                Title = title
            }, PendingRequestsCollectionId);
        }

        /// <summary>
        /// Hook for subclasses; the base implementation does nothing.
        /// </summary>
        protected virtual void UpdatePatientState()
        {
        }

        /// <summary>
        /// This method is async void, so callers cannot await it or observe its failures.
        /// CanUseEHealth may ask about the card and log in first. A patient missing from the
        /// database produces an information dialog instead of the summary.
        /// </summary>
        public async void ShowPatientSummaryAsync(Int64 patientId)
        {
            Logger?.Trace("ShowPatientSummaryAsync BEGIN");
            if (!CanUseEHealth()) { Logger?.Trace("ShowPatientSummaryAsync END CanUseEHealth() == false"); return; }

            var patient = await LibClassBase.Locator?.DataService.GetPatientAsync(patientId);

            if (patient == null)
            {
                DialogService.ShowInformation($"Pacient s ID={patientId} nenájdený v databáze WinRec.", PatientSummaryCollectionName + " eZdravia");
                Logger?.Trace($"{nameof(ShowPatientSummaryAsync)} END Patient(ID={patientId}) == null");
                return;
            }

            Presenter?.ShowPacientskySumar(new PatientSummaryInput
            {
                DetailData = null,
                IsOwnPatient = patient.IsOwnPatient,
                PatientBirthNumber = patient.BirthNumber,
                PatientFullName = patient.FullName,
                PatientInsurerCode = patient.InsurerCode
            });
            Logger?.Trace("ShowPatientSummaryAsync END");
        }

        public void ShowRequestsManager()
        {
            Logger?.Trace("ShowRequestsManager BEGIN");
            Presenter?.ShowRequestsManager(Client);
            Logger?.Trace("ShowRequestsManager END");
        }

        /// <summary>
        /// Setting the value persists it and recomputes the state; an equal value returns before
        /// either step.
        /// </summary>
        public Boolean ShallUseEHealth
        {
            get { return _shallUseEHealth; }
            set
            {
                if (_shallUseEHealth == value) { return; }

                _shallUseEHealth = value;
                Settings.ShallUseEHealth = value;

                UpdateEHealthState();
            }
        }

        /// <summary>
        /// The checks run in priority order and the first match wins: no client gives NotInstalled,
        /// switched off gives Off, then per-user suspension, then suspension. Missing card
        /// readiness or professional data gives On, and invalid NCZI certificates give
        /// NotInstalled. Offline while authenticated gives Offline; otherwise the state is On.
        /// Example: suspended and offline gives Suspended, because suspension is tested first.
        /// </summary>
        private void UpdateEHealthState()
        {
            EHealthState = !IsClientCreated ? EHealthState.NotInstalled :
                           (!ShallUseEHealth  ? EHealthState.Off :
                           (IsSuspendedPerUser ? EHealthState.SuspendedPerUser :
                           (IsSuspended  ? EHealthState.Suspended :
                           (!IsHealthProCardReady || !HasHealthProInfo ? EHealthState.On : (!Client.HasValidNcziCertificates() ? EHealthState.NotInstalled :
                           (IsOffline && IsAuthenticated ? EHealthState.Offline :
                           EHealthState.On))))));
        }

        /// <summary>
        /// CanUseEHealth reads this before any card check.
        /// </summary>
        public Boolean ShallUseEHealthAndNotSuspended => ShallUseEHealth && !IsSuspended;

        /// <summary>
        /// Clearing also clears the per-user flag, whose setter recomputes the state only if that
        /// flag was set; setting true recomputes directly. There is no equality check here.
        /// </summary>
        public Boolean IsSuspended
        {
            get { return _isSuspended; }
            set
            {
                _isSuspended = value;
                if (!value) { IsSuspendedPerUser = false; }
                else
                {
                    UpdateEHealthState();
                }
            }
        }

        /// <summary>
        /// Setting true also sets IsSuspended, which recomputes once; this setter then persists the
        /// value and recomputes again. Setting false leaves IsSuspended alone. The early equality
        /// return stops the two setters from calling each other endlessly: clearing IsSuspended
        /// sets this flag false, which returns at once if it is already false.
        /// </summary>
        public Boolean IsSuspendedPerUser
        {
            get { return _isSuspendedPerUser; }
            set
            {
                if (_isSuspendedPerUser == value) { return; }
                _isSuspendedPerUser = value;
                if (value) { IsSuspended = true; }
                Settings.IsSuspendedPerUser = value;
                UpdateEHealthState();
            }
        }

        /// <summary>
        /// When eZdravie is off or suspended, this returns false without any prompt. Otherwise the
        /// card check may suspend per user, and a ready card without authentication triggers a
        /// login whose errors are shown in a dialog. The result is whatever IsAuthenticated reports
        /// afterwards.
        /// </summary>
        public Boolean CanUseEHealth()
        {
            var result = false;

            if (ShallUseEHealthAndNotSuspended)
            {
                // A true answer suspends permanently for this user, which also sets IsSuspended.
                if (ShallSuspendIfMissingCard()) { IsSuspendedPerUser = true; }
                // A login is tried only with a matching card; a mismatched card or no card leaves
                // IsAuthenticated false.
                if (IsHealthProCardReady && !IsAuthenticated)
                {
                    try
                    {
                        LoginToWebService();
                    }
                    catch (Exception ex)
                    {
                        DialogService.ShowError("Detail:\n" + ex.Message, "Neúspešné prihlásenie do služieb eZdravia.");
                    }
                }
                result = IsAuthenticated;
            }

            return result;
        }

        private Boolean ShallSuspendIfMissingCard()
        {
            var nl = Environment.NewLine;
            // Shared ending of both card warnings, separated from the specific message by a blank
            // line.
            var caption = $"{nl}{nl}" +
                          $"Vložte správnu kartu ePZP do čítačky a stlačte <Áno>.{nl}" +
                          "Stlačte <Nie>, ak teraz nepotrebujete používať služby eZdravia.";

            Boolean result, ask;

            // The loop repeats while the user answers Yes, so a card inserted after the prompt is
            // checked again. Only Authenticated, LoggedOut and MissingOrInvalidSamlToken (card
            // right, PIN still to be entered: CanUseEHealth asks for it) return false, meaning do
            // not suspend. Any other state, including states added to the enum later, returns
            // true.
            do
            {
                switch (Client.AuthenticationState)
                {
                    case AuthenticationState.NotAuthenticated:
                    case AuthenticationState.MissingLogin:
                    {
                        result = true;
                        ask = false;
                        break;
                    }
                    // The Yes/No warning defaults to Yes. Yes repeats the loop and re-reads the
                    // state; No ends the loop with true.
                    case AuthenticationState.MissingOrInvalidCard:
                    {
                        result = true;
                        ask = DialogService.ShowWarning("V čítačke nie je vložená karta ePZP alebo bol problém pri jej načítaní." + caption, "Kontrola karty ePZP", MessageBoxButton.YesNo,
                            MessageBoxResult.Yes) == MessageBoxResult.Yes;
                        break;
                    }
                    // Shows both codes so the user can compare the inserted card with the login;
                    // tab characters line up the two values.
                    case AuthenticationState.LoginAndCardDoNotMatch:
                    {
                        result = true;
                        ask = DialogService.ShowWarning("V čítačke je vložená karta ePZP iného používateľa ako je prihlásený." + $"{nl}{nl}" +
                                                        "Kód prihláseného používateľa:\t" + Client.HealthProfessionalInformations?.HealthProfessional.Value + $"{nl}" +
                                                        "Kód na karte ePZP:\t\t" + Client.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value + caption, "Kontrola karty ePZP", MessageBoxButton.YesNo,
                            MessageBoxResult.Yes) == MessageBoxResult.Yes;
                        break;
                    }
                    case AuthenticationState.LoggedOut:
                    case AuthenticationState.MissingOrInvalidSamlToken:
                    case AuthenticationState.Authenticated:
                    {
                        result = false;
                        ask = false;
                        break;
                    }
                    default:
                    {
                        result = true;
                        ask = false;
                        break;
                    }
                }
            } while (ask);

            return result;
        }

        /// <summary>
        /// Three outcomes: when not in use, it turns the service on with a notice; when suspended,
        /// it asks and clears the suspension on Yes. Otherwise it shows only an information dialog,
        /// so this method never turns the service off. The state is recomputed at the end in every
        /// branch.
        /// </summary>
        public void ToggleOnOff()
        {
            if (!ShallUseEHealth) { TurnOn(); }
            else if (IsSuspended)
            {
                if (DialogService.ShowQuestion("Chcete zrušiť pozastavenie používania služieb (znovu aktivovať služby) " + ServiceName + "?", ToggleServiceTitle,
                        MessageBoxButton.YesNoCancel, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    IsSuspended = false;
                }
            }
            else
            {
                DialogService.ShowInformation("Vypínanie služieb eZdravia je zakázané.\nPre viac informácií kontaktujte Národné centrum zdravotníckych informácií.", "Služby eZdravia");
            }

            UpdateEHealthState();
        }



        public void ToggleOnOffOriginal()
        {
            if (!ShallUseEHealth) { TurnOn(); }
            else if (IsSuspended)
            {
                if (DialogService.ShowQuestion("Chcete zrušiť pozastavenie používania služieb (znovu aktivovať služby) " + ServiceName + "?", ToggleServiceTitle,
                        MessageBoxButton.YesNoCancel, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    IsSuspended = false;
                }
            }
            else
            {
                var isSister = Shell.CurrentSession.Role.IsSister;
                var optionDialogResult = (OptionDialogResult)DialogService.ShowOptions("docasne@dočasne pozastaviť\u009D (do opätovného zapnutia programu)"
                                                                                + "\nperuser@trvalo pozastaviť\u009D pre prihláseného používateľa"
                                                                                + (isSister ? string.Empty : "\ntrvale@vypnúť\u009D pre všetkých používateľov"),
                    "Chystáte sa vypnúť služby " + ServiceName + ".", "Vypnutie služieb " + ServiceName, 0);
                switch (optionDialogResult.Value)
                {
                    case "docasne":
                        {
                            Suspend();
                            break;
                        }
                    case "peruser":
                        {
                            SuspendPerUser();
                            break;
                        }
                    case "trvale":
                        {
                            TurnOff();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            UpdateEHealthState();
        }

        private void AskToTurnOffOrSuspend()
        {
            var isSister = Shell.CurrentSession.Role.IsSister;
            var optionDialogResult = (OptionDialogResult)DialogService.ShowOptions("docasne@dočasne pozastaviť\u009D (do opätovného zapnutia programu)"
                                                                      + "\nperuser@trvalo pozastaviť\u009D pre prihláseného používateľa"
                                                                      + (isSister ? string.Empty : "\ntrvale@vypnúť\u009D pre všetkých používateľov"),
                "Chystáte sa vypnúť služby eZdravie.", "Vypnutie služieb " + ServiceName, 0);
            switch (optionDialogResult.Value)
            {
                case "docasne":
                    {
                        Suspend();
                        break;
                    }
                case "peruser":
                    {
                        SuspendPerUser();
                        break;
                    }
                case "trvale":
                    {
                        TurnOff();
                        break;
                    }
            }
        }

        /// <summary>
        /// Each switch changes its flag through the property, which recomputes the state, and then
        /// tells the user.
        /// </summary>
        private void Suspend()
        {
            IsSuspended = true;
            DialogService.ShowInformation($"Používanie služieb {ServiceName} bolo dočasne pozastavené.", ToggleServiceTitle);
        }

        private void SuspendPerUser()
        {
            IsSuspendedPerUser = true;
            DialogService.ShowInformation($"Používanie služieb {ServiceName} bolo trvalo pozastavené pre prihláseného používateľa.", ToggleServiceTitle);
        }

        private void TurnOn()
        {
            ShallUseEHealth = true;
            DialogService.ShowInformation(ServiceName + "boli zapnuté.", ToggleServiceTitle);
        }

        /// <summary>
        /// The final confirmation defaults to No. ShallUseEHealth is set false only after Yes, and
        /// a closing message is shown either way.
        /// </summary>
        private void TurnOff()
        {
            var turnedOff = false;
            if (DialogService.ShowWarning(string.Format("Ste si skutočne istý, že chcete vypnúť {0}?", ServiceName), $"Vypnúť {ServiceName} - posledné potvrdenie", MessageBoxButton.YesNoCancel, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                ShallUseEHealth = false;
                turnedOff = true;
            }

            DialogService.ShowInformation(string.Format("Služby {0}" + (turnedOff ? " " : "ne") + "boli vypnuté.", ServiceName), ToggleServiceTitle);
        }
        #endregion Private methods

        #region Private methods

        /// <summary>
        /// Opens the appointment list dialog for the current registration; the click message itself
        /// is not read.
        /// </summary>
        private void ShowEhAppointments(ActionClickedMessage msg)
        {
            DialogService.ShowDialog(new AppointmentListSectionViewModel(AppointmentsManager), new AppointmentsParams(AppointmentsManager.Registration), 640, 580);
        }

        /// <summary>
        /// A new item (Id 0) with an ExtId is looked up first, so an appointment already stored
        /// locally is opened instead of a duplicate. Only a dialog result of true returns true;
        /// null, false or any exception give false.
        /// </summary>
        public async Task<Boolean> ShowNewAppointmentAsync(Appointment item)
        {
            Logger?.Trace("ShowNewAppointmentAsync BEGIN");
            Boolean? result = null;

            try
            {
                Appointment existingItem = null;
                if (item.Id == 0 && !String.IsNullOrWhiteSpace(item.ExtId))
                {
                    existingItem = await Database.GetAppointmentWhereAsync(x => x.ExtId == item.ExtId);
                }

                if (existingItem != null)
                {
                    item = existingItem;
                }
                else
                {
                    // The department comes from the logged-in profile, so this throws when
                    // professional data is absent, and the catch below turns that into false.
                    if (item.OupzsJruzId == null) { item.OupzsJruzId = Client.HealthProfessionalInformations.Department.Value; }
                }

                result = (bool?)DialogService.ShowDialog(new AppointmentItemViewModel(AppointmentsManager, item, true), new AppointmentItemParams(AppointmentsManager.Registration, AppointmentAction.Create), 540, 580);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ShowNewAppointmentAsync");
            }

            Logger?.Trace("ShowNewAppointmentAsync END");
            return result != null && result.Value;
        }

        /// <summary>
        /// Loads an appointment by predicate and opens it in create mode; a notification click with
        /// the create after-action comes here.
        /// </summary>
        public async Task<Boolean> ShowNewAppointmentAsync(Expression<Func<Appointment, Boolean>> where)
        {
            Logger?.Trace("ShowNewAppointmentAsync BEGIN");
            Boolean? result = null;

            try
            {
                var item = await Database.GetAppointmentWhereAsync(where);
                var vm = new AppointmentItemViewModel(AppointmentsManager, item, false);
                result = (bool?)DialogService.ShowDialog(vm, new AppointmentItemParams(AppointmentsManager.Registration, AppointmentAction.Create), 420, 580);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ShowNewAppointmentAsync");
            }

            Logger?.Trace("ShowNewAppointmentAsync END");
            return result != null && result.Value;
        }

        /// <summary>
        /// Three cases: not found gives an information dialog and false. Status null, meaning not
        /// yet sent to eZdravie, applies the new term and opens the create dialog instead.
        /// Otherwise the change dialog opens with the new term preset.
        /// </summary>
        public async Task<Boolean> ShowChangeAppointmentAsync(Expression<Func<Appointment, Boolean>> where, DateTime newTermDate)
        {
            Logger?.Trace("ShowChangeAppointmentAsync BEGIN");
            Logger?.Info($"{nameof(ShowChangeAppointmentAsync)} " + $"where = {where}");
            Logger?.Info($"{nameof(ShowChangeAppointmentAsync)} " + $"where.ToString = {where}");

            Boolean? result = null;

            try
            {
                var oldItem = await Database.GetAppointmentWhereAsync(where);

                if (oldItem == null)
                {
                    Logger?.Info($"{nameof(ShowChangeAppointmentAsync)} eObjednanie {where} nebolo najdene.");
                    result = false;
                    DialogService.ShowInformation("Záznam už bol pravdepodobne zrušený.", "eObjednanie nenájdené.");
                }
                else if (oldItem.Status == null)
                {
                    Logger?.Debug("ShowChangeAppointmentAsync ExtId=" + oldItem.ExtId + ". Este nie je v EH, vytvorime novy.");
                    oldItem.TermDate = newTermDate;
                    await ShowNewAppointmentAsync(oldItem);
                }
                else
                {
                    var vm = new AppointmentItemViewModel(AppointmentsManager, oldItem, false);
                    // The term is preset on the view model's model so the change dialog opens
                    // already showing it.
                    vm.Model.TermDate = newTermDate;
                    result = (bool?)DialogService.ShowDialog(vm, new AppointmentItemParams(AppointmentsManager.Registration, AppointmentAction.Change), 420, 580);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ShowChangeAppointmentAsync");
            }

            Logger?.Trace("ShowChangeAppointmentAsync END");
            return result != null && result.Value;
        }

        /// <summary>
        /// Same pattern as the change method, except that an appointment never sent (Status null)
        /// is simply deleted locally with no dialog.
        /// </summary>
        public async Task<Boolean> ShowCloseAppointmentAsync(Expression<Func<Appointment, Boolean>> where)
        {
            Logger?.Trace("ShowCloseAppointmentAsync BEGIN");
            Boolean? result = null;

            try
            {
                var oldItem = await Database.GetAppointmentWhereAsync(where);

                if (oldItem == null)
                {
                    Logger?.Info("ShowCloseAppointmentAsync eObjednanie where nebolo najdene.");
                    result = false;
                    DialogService.ShowInformation("Záznam už bol pravdepodobne zrušený.", "eObjednanie nenájdené.");
                }
                else if (oldItem.Status == null)
                {
                    Logger?.Debug("ShowCloseAppointmentAsync ExtId=" + oldItem.ExtId + ". Este nie je v EH, staci ho u nas odstranit.");
                    await Database.DeleteAppointmentAsync(oldItem);
                }
                else
                {
                    var vm = new AppointmentItemViewModel(AppointmentsManager, oldItem, false);
                    result = (bool?)DialogService.ShowDialog(vm, new AppointmentItemParams(AppointmentsManager.Registration, AppointmentAction.Close), 420, 580);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ShowCloseAppointmentAsync");
            }

            Logger?.Trace("ShowCloseAppointmentAsync END");
            return result != null && result.Value;
        }

        /// <summary>
        /// Opens the registration dialog with no parameters object; failures are logged.
        /// </summary>
        public void ShowAppointmentsRegistration()
        {
            Logger?.Trace("ShowAppointmentsRegistration BEGIN");
            try
            {
                var vm = new AppointmentRegistrationViewModel(AppointmentsManager, AppointmentsManager.Registration);
                DialogService.ShowDialog(vm, null, 432, 580);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ShowAppointmentsRegistration");
            }

            Logger?.Trace("ShowAppointmentsRegistration END");
        }

        /// <summary>
        /// Public hooks that store the message id in info. The indexer overwrites any existing
        /// messageId, unlike Add in GetInfoAndFillLocals.
        /// </summary>
        public virtual void ProcessZapisRegistraciuOupzsCompleted(RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e, JsonObject info)
        {
            info["messageId"] = e.MessageId.ToString();
        }

        public virtual void ProcessVytvorObjednavkuCompleted(RequestCompletedEventArgs<VytvorObjednavkuVystup> e, JsonObject info)
        {
            info["messageId"] = e.MessageId.ToString();
        }

        public virtual void ProcessZmenTerminObjednavkyCompleted(RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e, JsonObject info)
        {
            info["messageId"] = e.MessageId.ToString();
        }

        public virtual void ProcessUzatvorObjednavkuCompleted(RequestCompletedEventArgs<UzatvorObjednavkuVystup> e, JsonObject info)
        {
            info["messageId"] = e.MessageId.ToString();
        }

        /// <summary>
        /// Appointment completion events are async void handlers that forward to the appointments
        /// manager.
        /// </summary>
        private async void Client_VytvorObjednavkuCompleted(EHealthClient sender, RequestCompletedEventArgs<VytvorObjednavkuVystup> e)
        {
            Logger?.Trace("Client_VytvorObjednavkuCompleted BEGIN");

            await AppointmentsManager.AfterCreateAppointmentAsync(e);

            Logger?.Trace("Client_VytvorObjednavkuCompleted END");
        }

        private async void Client_ZmenTerminObjednavkyCompleted(EHealthClient sender, RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e)
        {
            Logger?.Trace("Client_ZmenTerminObjednavkyCompleted BEGIN");

            await AppointmentsManager.AfterChangeAppointmentAsync(e);

            Logger?.Trace("Client_ZmenTerminObjednavkyCompleted END");
        }

        private async void Client_UzatvorObjednavkuCompleted(EHealthClient sender, RequestCompletedEventArgs<UzatvorObjednavkuVystup> e)
        {
            Logger?.Trace("Client_UzatvorObjednavkuCompleted BEGIN");

            await AppointmentsManager.AfterCloseAppointmentAsync(e);

            Logger?.Trace("Client_UzatvorObjednavkuCompleted END");
        }

        /// <summary>
        /// Registration results are forwarded only for requests that run from the queue.
        /// </summary>
        private async void Client_ZapisRegistraciuOupzsCompleted(EHealthClient sender, RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e)
        {
            Logger?.Trace("Client_ZapisRegistraciuOupzsCompleted BEGIN");

            if (e.RunsFromQueue)
            {
                await AppointmentsManager.AfterSendAppointmentsRegistrationAsync(e);
            }

            Logger?.Trace("Client_ZapisRegistraciuOupzsCompleted END");
        }

        /// <summary>
        /// Empty hooks called with the parsed info before its JSON is built, so any keys an
        /// override adds travel in the notification's launch string.
        /// </summary>
        protected virtual void ProcessDajZaznamOVysetreniCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessStornujZaznamOVysetreniCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessVyhladajEReceptyCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessVyhladajMedikacneZaznamyCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessVyhladajZaznamyOVysetreniachCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessVyhladajZaznamyOVysetreniPreZiadatelaCompleted(JsonObject info)
        {
        }

        protected virtual void ProcessZapisZaznamOVysetreniCompleted(JsonObject info)
        {
        }

        /// <summary>
        /// With shallThrowIfNullInfo false, a missing or non-string UserState makes this return
        /// silently. info is assigned only after parsing, so the catch shows its fallback
        /// notification only when the failure came later. Both success and error go to the
        /// examination search-results notification, keyed by the message id.
        /// </summary>
        private void Client_DajZaznamOVysetreniCompleted(EHealthClient sender, RequestCompletedEventArgs<DajZaznamOVysetreniVystup> e)
        {
            Logger?.Trace("Client_DajZaznamOVysetreniCompleted BEGIN");

            JsonObject info = null;
            try
            {
                var info1 = GetInfoAndFillLocals(e, false, out var patientFullName, out var patientId, out var patientBirthNumber, out var errorMessage);
                if (info1 == null)
                {
                    Logger?.Trace("Client_DajZaznamOVysetreniCompleted END info == null");
                    return;
                }

                ProcessDajZaznamOVysetreniCompleted(info = info1);
                var infoJson = info?.ToJson();
                if (e.HasError)
                {
                    Logger?.Error("Client_DajZaznamOVysetreniCompleted Request error: " + errorMessage);
                    ShowExaminationRecordsSearchResultsNotification(e.MessageId.ToString(),
                        "Nepodarilo sa načítať záznam o vyšetrení z NZIS. Chyba: " + errorMessage, patientId, patientFullName, patientBirthNumber, infoJson);
                }
                else
                {
                    Logger?.Debug("Client_DajZaznamOVysetreniCompleted Request OK.");
                    ShowExaminationRecordsSearchResultsNotification(e.MessageId.ToString(), "Záznam o vyšetrení vyhľadaný v NZIS.", patientId, patientFullName, patientBirthNumber, infoJson);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Client_DajZaznamOVysetreniCompleted");
                if (info != null)
                {
                    ShowExaminationRecordsSearchResultsNotification(string.Empty, "Nepodarilo sa načítať záznam o vyšetrení z NZIS. Chyba: " + ex.Message, -1, "Neznámy pacient", string.Empty, string.Empty, "d", 7, e.IsQueued);
                }
            }

            Logger?.Trace("Client_DajZaznamOVysetreniCompleted END");
        }

        private void Client_StornujZaznamOVysetreniCompleted(EHealthClient sender, RequestCompletedEventArgs<StornujZaznamOVysetreniVystup> e)
        {
            StornujZaznamOVysetreniCompleted(e);
        }

        /// <summary>
        /// Parsing must succeed here; otherwise it throws and the catch below handles it. An error
        /// is notified when the request was not queued, and when it is queued but not yet run from
        /// the queue, with "a čaká vo fronte" appended and the popup suppressed. A queued request
        /// run from the queue is not notified again. Success popups are suppressed for queue runs.
        /// </summary>
        protected void StornujZaznamOVysetreniCompleted(RequestCompletedEventArgs<StornujZaznamOVysetreniVystup> e)
        {
            Logger?.Trace("StornujZaznamOVysetreniCompleted BEGIN");
            try
            {
                var info = GetInfoAndFillLocals(e, true, out var patientFullName, out var patientId, out var patientBirthNumber, out var errorMessage);
                ProcessStornujZaznamOVysetreniCompleted(info);
                var infoJson = info?.ToJson();
                if (e.HasError)
                {
                    Logger?.Debug($"{nameof(StornujZaznamOVysetreniCompleted)} Request error (IsQueued={e.IsQueued}, FromQueue={e.RunsFromQueue}): {errorMessage}");
                    if (!e.IsQueued || !e.RunsFromQueue)
                    {
                        var appndx = String.Empty; if (e.IsQueued) { appndx = " a čaká vo fronte"; }
                        ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie sa nepodarilo stornovať zo systému " + ServiceName + appndx + ". Chyba: " + errorMessage, patientFullName, patientBirthNumber, infoJson, "d", 7, e.IsQueued);
                    }
                }
                else
                {
                    Logger?.Debug("StornujZaznamOVysetreniCompleted Request OK.");
                    ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie bolo stornované zo systému " + ServiceName + ".", patientFullName, patientBirthNumber, infoJson, "s", 30, e.RunsFromQueue);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "StornujZaznamOVysetreniCompleted");
                // The fallback uses id -1 and an unknown-patient title and is kept for 7 "d"
                // units.
                ShowSendExaminationNotification(-1, "Vyšetrenie sa nepodarilo stornovať v systéme " + ServiceName + ". Chyba: " + ex.Message, "Neznámy pacient", String.Empty, String.Empty, "d", 7, e.IsQueued);
            }
            Logger?.Trace("StornujZaznamOVysetreniCompleted END");
        }
        /// <summary>
        /// Same flow as Client_DajZaznamOVysetreniCompleted, for the examination-record search.
        /// </summary>
        private void Client_VyhladajZaznamyOVysetreniachCompleted(EHealthClient sender, RequestCompletedEventArgs<VyhladajZaznamyOVysetreniachVystup> e)
        {
            Logger?.Trace("Client_VyhladajZaznamyOVysetreniachCompleted BEGIN");

            JsonObject info = null;
            try
            {
                var info1 = GetInfoAndFillLocals(e, false, out var patientFullName, out var patientId, out var patientBirthNumber, out var errorMessage);
                if (info1 == null)
                {
                    Logger?.Trace("Client_VyhladajZaznamyOVysetreniachCompleted END info == null");
                    return;
                }

                ProcessVyhladajZaznamyOVysetreniachCompleted(info = info1);
                var infoJson = info?.ToJson();
                if (e.HasError)
                {
                    Logger?.Error("Client_VyhladajZaznamyOVysetreniachCompleted Request error: " + errorMessage);
                    ShowExaminationRecordsSearchResultsNotification(e.MessageId.ToString(),
                        "Nepodarilo sa načítať záznamy o vyšetrení z NZIS. Chyba: " + errorMessage, patientId, patientFullName, patientBirthNumber, infoJson);
                }
                else
                {
                    Logger?.Debug("Client_VyhladajZaznamyOVysetreniachCompleted Request OK.");
                    ShowExaminationRecordsSearchResultsNotification(e.MessageId.ToString(), "Záznamy o vyšetrení vyhľadané v NZIS.", patientId, patientFullName, patientBirthNumber, infoJson);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Client_VyhladajZaznamyOVysetreniachCompleted");
                if (info != null)
                {
                    ShowExaminationRecordsSearchResultsNotification(string.Empty, "Nepodarilo sa načítať záznamy o vyšetrení z NZIS. Chyba: " + ex.Message, -1, "Neznámy pacient", string.Empty, string.Empty, "d", 7, e.IsQueued);
                }
            }

            Logger?.Trace("Client_VyhladajZaznamyOVysetreniachCompleted END");
        }
        /// <summary>
        /// Same flow again, reported in the exchange-document search-results collection.
        /// </summary>
        private void Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted(EHealthClient sender, RequestCompletedEventArgs<VyhladajZaznamyOVysetreniPreZiadatelaVystup> e)
        {
            Logger?.Trace("Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted BEGIN");

            JsonObject info = null;
            try
            {
                var info1 = GetInfoAndFillLocals(e, false, out var patientFullName, out var patientId, out var patientBirthNumber, out var errorMessage);
                if (info1 == null)
                {
                    Logger?.Trace("Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted END info == null");
                    return;
                }

                ProcessVyhladajZaznamyOVysetreniPreZiadatelaCompleted(info = info1);
                var infoJson = info?.ToJson();
                if (e.HasError)
                {
                    Logger?.Error("Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted Request error: " + errorMessage);
                    ShowExchangeDocsSearchResultsNotification(e.MessageId.ToString(),
                        "Nepodarilo sa načítať výmenné lístky z NZIS. Chyba: " + errorMessage, patientId, patientFullName, patientBirthNumber, infoJson);
                }
                else
                {
                    Logger?.Debug("Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted Request OK.");
                    ShowExchangeDocsSearchResultsNotification(e.MessageId.ToString(), "Výmenné lístky vyhľadané v NZIS.", patientId, patientFullName, patientBirthNumber, infoJson);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted");
                if (info != null)
                {
                    ShowExchangeDocsSearchResultsNotification(string.Empty, "Nepodarilo sa načítať výmenné lístky z NZIS. Chyba: " + ex.Message, -1, "Neznámy pacient", string.Empty, string.Empty, "d", 7, e.IsQueued);
                }
            }

            Logger?.Trace("Client_VyhladajZaznamyOVysetreniPreZiadatelaCompleted END");
        }

        private void Client_ZapisZaznamOVysetreniCompleted(EHealthClient sender, RequestCompletedEventArgs<ZapisZaznamOVysetreniVystup> e)
        {
            ZapisZaznamOVysetreniCompleted(e);
        }

        /// <summary>
        /// Same queue rules as StornujZaznamOVysetreniCompleted. The info key "type" picks the
        /// notification: "examinationRecords" gives an examination notification and anything else
        /// an exchange-document one. Both use the examinationRecordId value as the id.
        /// </summary>
        protected void ZapisZaznamOVysetreniCompleted(RequestCompletedEventArgs<ZapisZaznamOVysetreniVystup> e)
        {
            Logger?.Trace("ZapisZaznamOVysetreniCompleted BEGIN");
            try
            {
                var info = GetInfoAndFillLocals(e, true, out var patientFullName, out var patientId, out var patientBirthNumber, out var errorMessage);
                ProcessZapisZaznamOVysetreniCompleted(info);
                var infoJson = info?.ToJson();
                if (e.HasError)
                {
                    Logger?.Error($"{nameof(ZapisZaznamOVysetreniCompleted)} Request error (IsQueued={e.IsQueued}, FromQueue={e.RunsFromQueue}): {errorMessage}");
                    if (!e.IsQueued || !e.RunsFromQueue)
                    {
                        var appndx = String.Empty; if (e.IsQueued) { appndx = " a čaká vo fronte"; }
                        if (info?.Get<String>("type") == ExaminationRecordsGroup)
                        {
                            ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie sa nepodarilo odoslať do systému " + ServiceName + appndx + ". Chyba: " + errorMessage, patientFullName, patientBirthNumber, infoJson, "d", 7, e.IsQueued);
                        }
                        else
                        {
                            ShowSendExchangeDocNotification(info.Get("examinationRecordId", 0), "Výmenné lístky sa nepodarilo odoslať do systému " + ServiceName + appndx + ". Chyba: " + errorMessage, patientId, patientFullName, patientBirthNumber, infoJson, "d", 7, e.IsQueued);
                        }
                    }

                }
                else
                {
                    Logger?.Debug("ZapisZaznamOVysetreniCompleted Request OK.");
                    if (info?.Get<String>("type") == ExaminationRecordsGroup)
                    {
                        ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie bolo prijaté v systéme " + ServiceName + ".", patientFullName, patientBirthNumber, infoJson, "s", 30, e.RunsFromQueue);
                    }
                    else
                    {
                        ShowSendExchangeDocNotification(info.Get("examinationRecordId", 0), "Výmenné lístky boli prijaté v systéme " + ServiceName + ".", patientId, patientFullName, patientBirthNumber, infoJson, "s", 30, e.RunsFromQueue);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisZaznamOVysetreniCompleted");
                ShowSendExaminationNotification(-1, "Vyšetrenie sa nepodarilo odoslať do systému " + ServiceName + ". Chyba: " + ex.Message, "Neznámy pacient", String.Empty, String.Empty, "d", 7, e.IsQueued);
            }
            Logger?.Trace("ZapisZaznamOVysetreniCompleted END");
        }

        /// <summary>
        /// Parses the request's UserState JSON and adds messageId, requestIsQueued and
        /// requestRunsFromQueue as strings ("True"/"False"), then the patient fields and error
        /// keys. Example: UserState {"patientId":"5"} with no error yields patientId 5 and hasError
        /// "False". JsonObject is a string dictionary, so JSON that already holds one of the added
        /// keys makes Add throw.
        /// </summary>
        private static JsonObject GetInfoAndFillLocals<T>(RequestCompletedEventArgs<T> e, Boolean shallThrowIfNullInfo, out String patientFullName, out Int32 patientId, out String patientBirthNumber, out String errorMessage)
        {
            // A null or non-string UserState either throws or returns null with empty outputs,
            // depending on shallThrowIfNullInfo.
            if (!(e.UserState is String)) // null alebo iny typ v UserState
            {
                if (shallThrowIfNullInfo) { throw new ArgumentException($"Parameter musí byť typu JSON reťazec.", nameof(e.UserState)); }
                patientBirthNumber = null; patientFullName = null; patientId = 0; errorMessage = null; return null;
            }

            var info = JsonObject.Parse(e.UserState as String);
            info.Add("messageId", e.MessageId.ToString());
            info.Add("requestIsQueued", e.IsQueued.ToString());
            info.Add("requestRunsFromQueue", e.RunsFromQueue.ToString());

            FillPatientInfo(info, out patientFullName, out patientId, out patientBirthNumber);
            errorMessage = AddPossibleErrorInfo(e.Error, info);
            return info;
        }

        /// <summary>
        /// The birth number falls back to the birth year when blank, so titles show whichever is
        /// present; the patient id defaults to 0.
        /// </summary>
        protected static void FillPatientInfo(JsonObject info, out String patientFullName, out Int32 patientId, out String patientBirthNumberOrYear)
        {
            patientFullName = info.Get<String>("patientFullName");
            patientId = info.Get("patientId", 0);
            patientBirthNumberOrYear = info.Get<string>("patientBirthNumber");
            if (String.IsNullOrWhiteSpace(patientBirthNumberOrYear))
            {
                patientBirthNumberOrYear = info.Get<string>("patientBirthYear");
            }
        }

        /// <summary>
        /// Always records hasError. For an EhException with an error object, it adds code, message
        /// and description and joins code, title, message and description with ": " after trimming.
        /// Example: code E1, title T, message M and an empty description give "E1\nT\nM\n", trimmed
        /// to "E1\nT\nM", then "E1: T: M". Other exceptions contribute only their message, and no
        /// exception gives an empty string.
        /// </summary>
        protected internal static string AddPossibleErrorInfo(Exception ex, JsonObject info)
        {
            var errorMessage = string.Empty;
            info.Add("hasError", (ex != null).ToString());
            if (ex != null)
            {
                var @ehEx = ex as EhException;
                var error = @ehEx?.EhError;
                if (error != null)
                {
                    info.Add("errorCode", error.Code);
                    info.Add("errorMessage", error.Message);
                    info.Add("errorDescription", error.Description);
                    errorMessage = (error.Code + "\n" + error.Title + "\n" + error.Message + "\n" + error.Description).Trim().Replace("\n", ": ");
                }
                else
                {
                    info.Add("errorMessage", ex.Message);
                    errorMessage = ex.Message;
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Only clicks from this connector's action center are handled. Exact launch strings open
        /// the pending-requests manager or the appointment list; anything else is parsed for an
        /// appointment after-action. The method is async void, so failures are not returned to the
        /// messenger.
        /// </summary>
        private async void ActionClickedMessageReceived(ActionClickedMessage msg)
        {
            if (msg.SourceId != ActionCenter.Id) { return; }

            switch (msg.LaunchArgs)
            {
                case ShowPendingRequestsLaunchArgs:
                    ShowRequestsManager(); break;
                case ShowAppointmentsQuickActionArgs:
                    ShowEhAppointments(msg); break;
                default:
                    await ProcessActionClickedMessage(msg);
                    break;
            }
        }

        private async Task ProcessActionClickedMessage(ActionClickedMessage msg)
        {
            var args = Shell.ParseQueryString(msg.LaunchArgs);
            // args["afterAction"] is matched against the appointment after-action values that are
            // placed in the afterAction slot of the launch arguments.
            switch (args["afterAction"])
            {
                // The extId from the same query string selects the appointment; the lambda reads
                // args whenever the query is evaluated.
                case AppointmentActionClose:
                    await ShowCloseAppointmentAsync(x => x.ExtId == args["extId"]);
                    break;
                case AppointmentActionCreate:
                    await ShowNewAppointmentAsync(x => x.ExtId == args["extId"]);
                    break;
                case AppointmentActionChange:
                    break;
            }
        }

        /// <summary>
        /// Every message is registered with this object as the recipient, which is what
        /// DeinitMessageReceived unregisters in a single call.
        /// </summary>
        private void RegisterForMessages()
        {
            Logger?.Trace("RegisterForMessages BEGIN");
            Messenger.Default.Register<ActionClickedMessage>(this, ActionClickedMessageReceived);
            Messenger.Default.Register<DeinitMessage>(this, DeinitMessageReceived);
            Messenger.Default.Register<LoginMessage>(this, LoginMessageReceived);
            Messenger.Default.Register<ChangeWorkingProfileMessage>(this, ChangeWorkingProfileMessageReceived);
            Messenger.Default.Register<DatabaseChangedMessage>(this, DatabaseChangedMessageReceived);
            Logger?.Trace("RegisterForMessages END");
        }

        /// <summary>
        /// Unsubscribes first so that no message arrives mid-teardown. It then deinitializes the
        /// view models, the action center, the client (queue stopped, events unhooked, disposed)
        /// and the presenter. The properties stay assigned after disposal.
        /// </summary>
        private void DeinitMessageReceived(DeinitMessage msg)
        {
            Messenger.Default.Unregister(this);
            ActionCenterVm?.Deinit();
            UninitializeActionCenter();
            UninitalizeEHealthClient(Client);
            UserInfoVm?.Deinit();
            Presenter?.Deinit();
        }

        /// <summary>
        /// Escapes the two characters that would split a query string. Example: "a=b&amp;c" becomes
        /// "a%3Db%26c". A null source throws.
        /// </summary>
        public static string EscapeQueryString(string source)
        {
            return source.Replace("&", "%26").Replace("=", "%3D");
        }

        /// <summary>
        /// Creates or updates every collection by id. Only regress cases, spa proposals, pending
        /// requests and appointments get a launch string for opening the collection itself. This
        /// runs after each profile load, so repeated calls rely on the create-or-update behaviour.
        /// </summary>
        private void AddNotificationCollections()
        {
            Logger?.Trace("AddNotificationCollections BEGIN");

            try
            {
                ActionCenter.CreateOrUpdateToastCollection(EHealthServiceCollectionId, EHealthServiceCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(EHealthSettingsCollectionId, EHealthSettingsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ExaminationRecordsCollectionId, ExaminationRecordsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ExchangeDocsCollectionId, ExchangeDocsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(InsureeChecksCollectionId, InsureeChecksCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ExaminationRecordsSearchResultsCollectionId, ExaminationRecordsSearchResultsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ExchangeDocsSearchResultsCollectionId, ExchangeDocsSearchResultsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ReceiptsSearchResultsCollectionId, ReceiptsSearchResultsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(PatientSummaryCollectionId, PatientSummaryCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(ReceiptsCollectionId, ReceiptsCollectionName, "");
                ActionCenter.CreateOrUpdateToastCollection(RegressCasesCollectionId, RegressCasesCollectionName, RegressCasesLaunchArgs);
                ActionCenter.CreateOrUpdateToastCollection(SpaProposalsCollectionId, SpaProposalsCollectionName, SpaProposalsLaunchArgs);
                ActionCenter.CreateOrUpdateToastCollection(PendingRequestsCollectionId, PendingRequestsCollectionName, ShowPendingRequestsLaunchArgs);
                ActionCenter.CreateOrUpdateToastCollection(AppointmentsCollectionId, AppointmentsCollectionName, AppointmentsLaunchArgs);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "AddNotificationCollections");
            }

            Logger?.Trace("AddNotificationCollections END");
        }

        /// <summary>
        /// Adds the eZdravie toggle with its drawn icon, three unchecked toggles for other
        /// services, then buttons for search, patient summary, optional pending requests, settings
        /// and development-only appointments. The pending-requests button depends on the queue
        /// setting at the moment the action center is assigned. Icons use symbol glyphs on Windows
        /// 10, and Wingdings or a drawn rectangle elsewhere.
        /// </summary>
        private void AddQuickActions()
        {
            ActionCenter.AddQuickActionButton(new QuickToggleAction
            {
                ActionArgs = ToggleEHealthWsQuickActionArgs,
                HideActionCenter = true,
                Icon = EZdravieQuickActionRectangle,
                Title = ServiceName,
                Tag = ToggleEHealthWsQuickActionTag
            });

            ActionCenter.AddQuickActionButton(new QuickToggleAction
            {
                ActionArgs = ToggleDoveraWsQuickActionArgs,
                HideActionCenter = true,
                IsChecked = false,
                Title = "Dôvera BLO",
                Tag = ToggleDoveraWsQuickActionTag
            });

            ActionCenter.AddQuickActionButton(new QuickToggleAction
            {
                ActionArgs = ToggleVszpWsQuickActionArgs,
                HideActionCenter = true,
                IsChecked = false,
                Title = "VšZP eRecept",
                Tag = ToggleVszpWsQuickActionTag
            });

            ActionCenter.AddQuickActionButton(new QuickToggleAction
            {
                ActionArgs = ToggleUnionWsQuickActionArgs,
                HideActionCenter = true,
                IsChecked = false,
                Title = "Union eRecept",
                Tag = ToggleUnionWsQuickActionTag
            });

            ActionCenter.AddQuickActionButton(new QuickAction
            {
                ActionArgs = SearchExaminationRecordsQuickActionArgs,
                HideActionCenter = true,
                Title = "Vyšetrenia, výmenné lístky",
                Tag = ExaminationRecordsSearchResultsCollectionId
            });

            ActionCenter.AddQuickActionButton(new QuickAction
            {
                ActionArgs = ShowPatientSummaryQuickActionArgs,
                HideActionCenter = true,
                Title = PatientSummaryCollectionName,
                Tag = PatientSummaryCollectionId
            });

            if (Settings.ShallUseEHealthQueue)
            {
                ActionCenter.AddQuickActionButton(new QuickAction
                {
                    ActionArgs = ShowPendingRequestsLaunchArgs,
                    HideActionCenter = true,
                    Icon = SymbolFonts.IsWindows10
                        ? SymbolIcon.Switch
                        : Wingdings.TinyArrowLeft + Wingdings.TinyArrowRight,
                    TextIconFontFamily = SymbolFonts.IsWindows10 ? SymbolIcon.FontFamily : Wingdings.FontFamily,
                    TextIconFontSize = SymbolFonts.IsWindows10 ? 16 : 12,
                    Title = PendingRequestsCollectionName,
                    Tag = PendingRequestsCollectionId
                });
            }

            ActionCenter.AddQuickActionButton(new QuickAction
            {
                ActionArgs = ShowEHealthSettingsQuickActionArgs,
                HideActionCenter = true,
                Icon = SymbolFonts.IsWindows10
                    ? SymbolIcon.Settings
                    : Shell.CreateSettingsQuickActionRectangle(),
                Title = EHealthSettingsCollectionName,
                Tag = EHealthSettingsCollectionId
            });

            if (Shell.Settings.IsDevelopment)
            {
                ActionCenter.AddQuickActionButton(new QuickAction
                {
                    ActionArgs = ShowAppointmentsQuickActionArgs,
                    HideActionCenter = true,
                    Icon = SymbolFonts.IsWindows10
                        ? SymbolIcon.Settings
                        : Shell.CreateSettingsQuickActionRectangle(),
                    Title = "Objednania",
                    Tag = AppointmentsCollectionId
                });
            }
        }

        /// <summary>
        /// Suspended states and Offline add a suffix to the title, for example "eZdravie v režime
        /// offline". The toggle is enabled for states ordered after NotInstalled. It is checked,
        /// and the feature buttons are enabled, for states ordered after Suspended, so these
        /// comparisons depend on the enum order.
        /// </summary>
        private void UpdateQuickActions()
        {
            if (ActionCenter == null) {return;}
            var title = ServiceName;
            switch (EHealthState)
            {
                case EHealthState.NotInstalled:
                    break;
                case EHealthState.Off:
                    break;
                case EHealthState.On:
                    break;
                case EHealthState.Suspended:
                case EHealthState.SuspendedPerUser:
                    title += " pozastavené";
                    break;
                case EHealthState.Offline:
                    title += " v režime offline";
                    break;
            }

            var isChecked = EHealthState > EHealthState.Suspended;
            ActionCenter.UpdateQuickActionToggleButton(ToggleEHealthWsQuickActionTag, null, null, EHealthState > EHealthState.NotInstalled, isChecked, null, title);
            ActionCenter.UpdateQuickActionButton(ExaminationRecordsSearchResultsCollectionId, isEnabled: isChecked);
            ActionCenter.UpdateQuickActionButton(ReceiptsSearchResultsCollectionId, isEnabled: isChecked);
            ActionCenter.UpdateQuickActionButton(PatientSummaryCollectionId, isEnabled: isChecked);
            ActionCenter.UpdateQuickActionButton(PendingRequestsCollectionId, isEnabled: isChecked);
            ActionCenter.UpdateQuickActionButton(AppointmentsCollectionId, isEnabled: isChecked);
        }

        /// <summary>
        /// Runs on every ActionCenter assignment; a null action center is skipped.
        /// </summary>
        private void InitializeActionCenter()
        {
            if (ActionCenter == null) {return;}

            ActionCenter.NotificationCenterCaption = "Systém " + ServiceName;
            ActionCenter.ToastCenterHandler = Shell.ToastCenterHandler;
            AddQuickActions();
        }

        private void UninitializeActionCenter()
        {
            if (ActionCenter == null) { return; };

            ActionCenter.Deinit();
        }

        /// <summary>
        /// Flattens every inner exception through Indent into the detail text; a null exception
        /// gives an empty detail.
        /// </summary>
        private static IMessage GetErrorMessageFromException(AggregateException ex, String title, String message)
        {
            var errorMessage = ex != null ? GetAllMessages(ex.InnerExceptions) : string.Empty;
            return new ErrorMessage(message, title, errorMessage);
        }

        /// <summary>
        /// Built on first read and then reused: a 20 by 18 black rectangle masked by the
        /// application resource ezdravie_fill, stretched to fill it.
        /// </summary>
        private object EZdravieQuickActionRectangle
        {
            get
            {
                if (_ezdravieQuickActionRectangle == null)
                {
                    _ezdravieQuickActionRectangle = new Rectangle
                    {
                        Height = 18,
                        Width = 20,
                        Fill = Brushes.Black,
                        OpacityMask = new VisualBrush(LibClassBase.CurrentApplication.TryFindResource("ezdravie_fill") as Visual)
                        {
                            Stretch = Stretch.Fill
                        }
                    };
                }

                return _ezdravieQuickActionRectangle;
            }
        }

        public EHealthActionCenterViewModel ActionCenterVm { get; private set; }

        public UserInfoViewModel UserInfoVm { get; private set; }

        private async Task TestOnlyCreateAndShowNewAppointmentAsync()
        {
            await ShowNewAppointmentAsync(new Appointment
            {
                IsPzsId = 1,
                TermDate = new DateTime(2019, 3, 31, 16, 15, 0),
                OupzsJruzId = Client.HealthProfessionalInformations.Department.Value,
                PatientIsPzsId = 1,
                PatientBirthYear = "1916",
                PatientFirstName = "Ján",
                PatientLastName = "Vzorový",
                PatientEmail = "jan.vzorovy@mail.example",
                PatientPhone = "0900000000",
                IntervalType = TypCasovehoIntervalu.OtvaracieHodiny,
                Note = "in memoriam"
            });
        }

        private async Task TestOnlyShowChangeAppointmentAsync()
        {
            await ShowChangeAppointmentAsync(x => x.IsPzsId == 1, new DateTime(2019, 4, 30, 15, 15, 0));
        }

        #endregion Private methods

        #region ISignXmlVisualizer implementation
        /// <summary>
        /// Brings the active dialog window forward, then shows the document in a 1024 by 768 dialog
        /// synchronously on the UI dispatcher, treating a null result as false. Afterwards it
        /// brings to the front a window whose title contains the given text, if one is found. The
        /// returned task is already completed with the result.
        /// </summary>
        async Task<Boolean> ISignXmlVisualizer.ShowDocumentAndGetResultAsync(String xmlDocument)
        {
            SetForegroundWindow(DialogService.ActiveWindowHandle);
            var result = Application.Current.Dispatcher.Invoke(() => (bool?)DialogService.ShowDialog(new HtmlDocumentAcceptViewModel(), new HtmlDocumentAcceptInput { HtmlDocumentString = xmlDocument }, 1024, 768)) ?? false;
            var browserHwnd = GetHandleOfTitledWindow("Portál lekárov");
            if (browserHwnd != IntPtr.Zero)
            {
                SetForegroundWindow(browserHwnd);
            }

            return await Task.FromResult(result);
        }

        /// <summary>
        /// Scans running processes in enumeration order and returns the main window handle of the
        /// first one whose title contains the text, using an ordinal, case-sensitive match. Returns
        /// IntPtr.Zero when none matches.
        /// </summary>
        private static IntPtr GetHandleOfTitledWindow(String titlePart)
        {
            var processes = Process.GetProcesses();
            foreach (var process in processes)
            {
                if (process.MainWindowTitle.Contains(titlePart))
                {
                    return process.MainWindowHandle;
                }
            }

            return IntPtr.Zero;
        }
        #endregion

        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine(nameof(EHealthConnector) + "." + nameof(CreateLogger) + $"(): Chyba pri vytvarani loggera.");
            }
        }
        /// <summary>
        /// Appends each inner exception's message on a new line, numbered by depth, up to maxLevel
        /// levels. Example: outer A with inner B and innermost C gives "A\n1: B\n2: C"; with
        /// maxLevel 1 it stops at "A\n1: B".
        /// </summary>
        internal static String Indent(Exception exception, Int32 maxLevel = Int32.MaxValue)
        {
            var result = exception.Message;
            for (int level = 0; exception.InnerException != null && level < maxLevel; exception = exception.InnerException, level++)
            {
                result += $"\n{(level + 1)}: " + exception.InnerException.Message;
            }

            return result;
        }

        /// <summary>
        /// Concatenates the Indent result for each exception with no separator between them; an
        /// empty collection gives an empty string.
        /// </summary>
        internal static String GetAllMessages(IReadOnlyCollection<Exception> exceptions)
        {
            var result = String.Empty;
            foreach (var exception in exceptions)
            {
                result += Indent(exception);
            }

            return result;
        }
    }
}
