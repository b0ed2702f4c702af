/*
 * Makes an eHealth connector usable from COM clients. It subclasses the shared connector, gives
 * base members the types this layer uses, and converts between the client's JruzCodingSchemeEntry
 * values and JruzCsEntry objects. Synchronous public methods run async client work through
 * AsyncHelpers.RunSync. Depending on the method, a failure is logged and turned into false, an
 * empty string or a JruzCodesState, or it is logged and rethrown. Completion callbacks from the
 * base class become JSON payloads in EventWrapper objects and go to the Shell's event monitor,
 * paired with OnRequestCompleted or OnPatientInfoOnCardChanged, which raise the public events.
 * Init stores the host that CreateSettings reads, then initializes the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ServiceStack;
using ServiceStack.Text;
using SelroLor.EHealth;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Ax;
using SelroLor.Wpf.Dialogs;
using ActionCenter = SelroLor.Wpf.Ax.ActionCenter;

namespace SelroLor.WinRecepcia.Ax
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach members
    /// through IAxEHealthConnector, and ComSourceInterfaces exposes IAxEHealthConnectorEvents as
    /// the event source. The ProgId and Guid identify the class in COM registration, so changing
    /// them changes how clients find it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IAxEHealthConnectorEvents))]
    [ProgId("SpWinRecAxEHealthConnector")]
    [Guid("87816B2C-6F17-4233-B898-E796BD5729F7")]
    public class EHealthConnector : WinRecepcia.Connectors.EHealth.EHealthConnector, IAxEHealthConnector
    {
        /// <summary>
        /// Set only by Init, and read by CreateSettings when it builds EHealthSettings.
        /// </summary>
        private IAxEHealthHost EHealthHost { get; set; }

        /// <summary>
        /// Hides the base Shell with the Ax Shell type; the getter yields null when the base holds
        /// a Shell of another type.
        /// </summary>
        internal new Shell Shell { get => base.Shell as Shell; set => base.Shell = value; }
        /// <summary>
        /// The `as` cast yields null when the base action center is not the Ax ActionCenter, and
        /// ShowActionCenter and HideActionCenter then fail with a NullReferenceException.
        /// </summary>
        public new ActionCenter ActionCenter => base.ActionCenter as ActionCenter;

        private IAxEHealthCryptoController _cryptoController;

        /// <summary>
        /// Created lazily on first read and cached in _cryptoController, so later reads return the
        /// same instance.
        /// </summary>
        public IAxEHealthCryptoController CryptoController => _cryptoController ?? (_cryptoController = new EHealthCryptoController());

        /// <summary>
        /// Converts between two different SecurityType enums by numeric value in both directions,
        /// so their members must keep matching underlying values.
        /// </summary>
        public new SecurityType SecurityType { get => (SecurityType)base.SecurityType; set => base.SecurityType = (SelroLor.EHealth.SecurityType)value; }

        /// <summary>
        /// Null when Client or its HealthProfessionalInformations is null.
        /// </summary>
        public string ZPrJruzId => Client?.HealthProfessionalInformations?.HealthProfessional.Value;

        /// <summary>
        /// Same lookup as ZPrJruzId, but read from the active health professional card information;
        /// comparing the two is what a mismatch check would need.
        /// </summary>
        public string ZPrJruzIdOnCard => Client?.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value;

        public string GetAuthenticationStateMessage()
        {
            // Returns null when UserInfoVm is not set.
            return UserInfoVm?.GetUserAccountInfoSummary();
        }

        public new JruzCsEntry ChooseAlergen()
        {
            // The base returns a nullable JruzCodingSchemeEntry; the conversion turns "no value"
            // into a null JruzCsEntry for the COM caller.
            var jruz = base.ChooseAlergen();
            var jcse = ConvertJruzCodingSchemeEntryToJruzCsEntry(jruz);
            return jcse;
        }

        public new JruzCsEntry ChooseAtc()
        {
            var jruz = base.ChooseAtc();
            var jcse = ConvertJruzCodingSchemeEntryToJruzCsEntry(jruz);
            return jcse;
        }

        public new JruzCsEntry ChooseMedicalHelper()
        {
            var jruz = base.ChooseMedicalHelper();
            var jcse = ConvertJruzCodingSchemeEntryToJruzCsEntry(jruz);
            return jcse;
        }

        protected override WinRecepcia.Connectors.EHealth.Settings CreateSettings()
        {
            // Reads EHealthHost, so Init must have stored the host before settings are created.
            return new EHealthSettings(EHealthHost);
        }

        public string LoadOupzsJruzId(string aDepartmentCode)
        {
            Logger?.Trace("LoadOupzsJruzId BEGIN");

            // There are three outcomes: the id when found, null when the lookup returns no value,
            // and an empty string when the call throws. Callers can tell "not found" (null) apart
            // from "failed" ("").
            var result = string.Empty;
            try
            {
                // RunSync blocks the calling thread until the async provider call completes.
                var jruz = AsyncHelpers.RunSync(() => Client.CodingSchemeDataProvider.GetOupzsJruzEntityAsync(aDepartmentCode));
                result = jruz.HasValue ? jruz.Value.Value : null;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadOupzsJruzId));
            }

            Logger?.Trace("LoadOupzsJruzId END");

            return result;
        }

        public string QueryZPrJruzId(string aHealthProCode)
        {
            Logger?.Trace("QueryZPrJruzId BEGIN");

            // Same three-way result as LoadOupzsJruzId: a found id, null when the service returns
            // no value, or an empty string when the call throws.
            var result = string.Empty;
            try
            {
                var jruz = AsyncHelpers.RunSync(() => Service.DajJruzIdentifikatorZPrAsync(aHealthProCode));
                result = jruz.HasValue ? jruz.Value.Value : null;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(QueryZPrJruzId));
            }

            Logger?.Trace("QueryZPrJruzId END");

            return result;
        }

        private PatientConsentCriteriaViewModel _consentCriteriaVm;

        public PatientConsentCriteriaViewModel ConsentCriteriaVm
        {
            get
            {
                // Built once with PIN entry requested and only the VysetreniaLekarskeSpravy
                // consent type preselected. Because the instance is cached, edits made in one
                // dialog carry into the next.
                if (_consentCriteriaVm == null)
                    _consentCriteriaVm =
                        new PatientConsentCriteriaViewModel(new ZapisSuhlasOsobyPrePzsVstup { AskForPin = true, PrideleneTypySuhlasu = new TypySuhlasuOsoby { VysetreniaLekarskeSpravy = true } });
                return _consentCriteriaVm;
            }
        }

        private async Task<bool> ShowAndAskForPatientConsentCriteriaAsync(JruzEntity patientJruz)
        {
            var ds = new DialogService();
            // Shows the cached criteria view model in a 1024 by 768 dialog with no owner. Any
            // result that is not a ZapisSuhlasOsobyPrePzsVstup, such as a cancelled dialog, ends
            // in false without calling the service.
            var result = ds.ShowDialog(ConsentCriteriaVm, null, 1024, 768);
            if (result is ZapisSuhlasOsobyPrePzsVstup consentCriteria)
            {
                // The patient identity from the dialog wins; patientJruz fills IdPrZs only when
                // the dialog left its Value blank or whitespace.
                if (string.IsNullOrWhiteSpace(consentCriteria.IdPrZs.Value))
                    consentCriteria.IdPrZs = patientJruz;
                return await AskForPatientConsentAsync(consentCriteria);
            }
            return false;
        }

        private async Task<bool> AskForPatientConsentAsync(ZapisSuhlasOsobyPrePzsVstup consentCriteria)
        {
            Logger?.Trace("AskForPatientConsentAsync BEGIN");

            try
            {
                // Exceptions are logged and rethrown, so the caller must handle a failed consent
                // write; a false result comes only from the service's own answer.
                var result = await Service.ZapisSuhlasOsobyPrePzsAsync(consentCriteria);
                return result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "AskForPatientConsentAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("AskForPatientConsentAsync END");
            }
        }

        public bool HasValidNcziCertificates()
        {
            // False both when the client is missing and when the client reports no valid
            // certificates.
            return Client?.HasValidNcziCertificates() ?? false;
        }

        public void HideActionCenter()
        {
            ActionCenter.Hide();
        }

        public void Init(Shell shell, IAxEHealthHost eHealthHost)
        {
            Logger?.Trace("Init BEGIN");
            try
            {
                // Assigned before the null check, so a null host is stored and then rejected with
                // ArgumentNullException.
                EHealthHost = eHealthHost;
                if (EHealthHost == null)
                    throw new ArgumentNullException(nameof(eHealthHost));

                // Runs after EHealthHost is set, so settings created during base initialization
                // can see the host. Exceptions are logged and rethrown to the COM caller.
                base.Init(shell);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Init THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("Init END");
            }
        }
        public void SaveUnknownOupzsJruzId(string aJruzId, string aDepartmentCode, string aName)
        {
            Logger?.Trace("SaveUnknownOupzsJruzId BEGIN");

            try
            {
                // The client call takes the department code first and the id second, which is the
                // reverse of this method's parameter order.
                AsyncHelpers.RunSync(() => Client?.InitializeOupzsAsync(aDepartmentCode, aJruzId, aName));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SaveUnknownOupzsJruzId THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("SaveUnknownOupzsJruzId END");
            }
        }
        public void SaveUnknownZPrJruzId(string aJruzId, string aHealthProCode, string aName)
        {
            Logger?.Trace("SaveUnknownZPrJruzId BEGIN");

            try
            {
                // As in SaveUnknownOupzsJruzId, the health professional code comes before the id
                // in the client call.
                AsyncHelpers.RunSync(() => Client?.InitializeZPrAsync(aHealthProCode, aJruzId, aName));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SaveUnknownZPrJruzId THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("SaveUnknownZPrJruzId END");
            }
        }

        public bool SetRequestHandled(string aMessageGuid)
        {
            Logger?.Trace("SetRequestHandled BEGIN");
            try
            {
                // new Guid throws for a null or malformed string; that exception is logged and
                // rethrown like a failure of the client call.
                return AsyncHelpers.RunSync(() => Client?.SetRequestHandledAsync(new Guid(aMessageGuid)));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SetRequestHandled THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("SetRequestHandled END");
            }
        }

        public JruzCodesState TryInitializeHealthProInformations(string aHealthProCode, string aDepartmentCode, out string outErrorMessage)
        {
            Logger?.Trace("TryInitializeHealthProInformations BEGIN");

            // Unknown remains the result when Client is null and when an AggregateException
            // without an EhException inner exception is caught.
            var result = JruzCodesState.Unknown;

            if (Client == null)
            {
                outErrorMessage = "Neinicializovaný klient eZdravia.";
                return result;
            }

            try
            {
                // Success sets Ok and an empty message. Failures are sorted by the three catch
                // blocks below, which are tried in order.
                AsyncHelpers.RunSync(() =>
                    Client.InitializeHealthProfessionalInformationsAsync(aHealthProCode, aDepartmentCode));
                result = JruzCodesState.Ok;
                outErrorMessage = string.Empty;
            }
            catch (AggregateException ae) when (ae.InnerException is EhException ehException)
            {
                Logger?.Error(ehException, nameof(TryInitializeHealthProInformations));
                outErrorMessage = ehException.Message;

                switch (ehException.EhError.Code)
                {
                    case "EHC-10404":
                        result = JruzCodesState.UnableToFindOupzsJruzId;
                        break;
                    case "EHC-10405":
                        result = JruzCodesState.UnableToFindSpecializationJruzId;
                        break;
                    case "EHC-10406":
                        result = JruzCodesState.UnableToFindZPrJruzId;
                        break;
                    default:
                        result = JruzCodesState.OtherError;
                        break;
                }
            }
            catch (AggregateException ae)
            {
                outErrorMessage = string.Empty;
                // Joins every inner message, each followed by a newline; inner messages "A" and
                // "B" give "A\nB\n". The result stays Unknown in this case.
                foreach (var exception in ae.InnerExceptions) outErrorMessage = outErrorMessage + exception.Message + "\n";
                Logger?.Error(ae, nameof(TryInitializeHealthProInformations));
            }
            catch (Exception ex)
            {
                // Exceptions that are not AggregateException map to OtherError with their own
                // message.
                result = JruzCodesState.OtherError;
                outErrorMessage = ex.Message;
                Logger?.Error(ex, nameof(TryInitializeHealthProInformations));
            }

            Logger?.Trace("TryInitializeHealthProInformations END");

            return result;
        }

        public void InitializeHealthProInfo(string aHealthProCode, string aDepartmentCode)
        {
            Logger?.Trace("InitializeHealthProInfo BEGIN");
            try
            {
                // Unlike TryInitializeHealthProInformations, this variant logs and rethrows
                // instead of returning a state.
                AsyncHelpers.RunSync(() => Client?.InitializeHealthProfessionalInformationsAsync(aHealthProCode, aDepartmentCode));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "InitializeHealthProInfo THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("InitializeHealthProInfo END");
            }
        }

        public void ShowActionCenter()
        {
            ActionCenter.Show();
        }

        public bool ShowNewAppointment(int aObjednanieId, string aDateTime, string aNote, int aPatientId, string aPatientBirthYear, string aPatientLastName, string aPatientFirstName, string aPatientPhone, string aPatientEmail, ref string refExtId, EHealthTypCasovehoIntervalu aIntervalType = EHealthTypCasovehoIntervalu.DoplnkoveOrdinacneHodiny, bool aShellSendNotification = false, int aOwnerHwnd = 0)
        {
            Logger?.Trace("ShowNewAppointment BEGIN");

            // Parsing uses the current culture. An unparseable date returns false right away,
            // before the END trace and without touching refExtId.
            if (!DateTime.TryParse(aDateTime, out var term))
                return false;

            var result = false;
            try
            {
                // The interval type is cast by numeric value to TypCasovehoIntervalu, so the two
                // enums must stay aligned.
                var appointment = new Appointment
                {
                    IsPzsId = aObjednanieId,
                    ExtId = refExtId,
                    TermDate = term,
                    Note = aNote,
                    IntervalType = (TypCasovehoIntervalu)aIntervalType,
                    ShallSendNotification = aShellSendNotification,
                    PatientIsPzsId = aPatientId,
                    PatientBirthYear = aPatientBirthYear,
                    PatientFirstName = aPatientFirstName,
                    PatientLastName = aPatientLastName,
                    PatientEmail = aPatientEmail,
                    PatientPhone = aPatientPhone
                };

                result = AsyncHelpers.RunSync(() => ShowNewAppointmentAsync(appointment));

                // Whatever ExtId the appointment holds after the async call is copied back to the
                // caller. On an exception this line is skipped, so refExtId keeps its input value
                // and the method returns false.
                refExtId = appointment.ExtId;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ShowNewAppointment));
            }

            Logger?.Trace("ShowNewAppointment END");

            return result;
        }

        public bool ShowChangeAppointment(int aObjednanieId, string aDateTime, string aExtId, int aOwnerHwnd = 0)
        {
            Logger?.Trace("ShowChangeAppointment BEGIN");

            if (!DateTime.TryParse(aDateTime, out var dateTime))
                return false;

            var result = false;

            try
            {
                // Matches by IsPzsId unless a non-blank aExtId is given; then only ExtId is
                // compared. Example: id 5 with "" matches IsPzsId == 5, while id 5 with "X"
                // matches ExtId == "X" and ignores the id.
                Expression<Func<Appointment, bool>> where = x => x.IsPzsId == aObjednanieId;
                if (!string.IsNullOrWhiteSpace(aExtId))
                {
                    where = x => x.ExtId == aExtId;
                }
                // The predicate and the parsed date go to the base dialog; any exception is logged
                // and reported as false.
                result = AsyncHelpers.RunSync(() => ShowChangeAppointmentAsync(where, dateTime));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ShowChangeAppointment));
            }

            Logger?.Trace("ShowChangeAppointment END");

            return result;
        }

        public bool ShowCloseAppointment(int aObjednanieId, string aExtId, int aOwnerHwnd = 0)
        {
            Logger?.Trace("ShowCloseAppointment BEGIN");

            // Same selection rule as ShowChangeAppointment: a non-blank external id replaces the
            // IsPzsId match.
            Expression<Func<Appointment, bool>> where = x => x.IsPzsId == aObjednanieId;
            if (!string.IsNullOrWhiteSpace(aExtId))
            {
                where = x => x.ExtId == aExtId;
            }

            var result = false;

            try
            {
                result = AsyncHelpers.RunSync(() => ShowCloseAppointmentAsync(where));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ShowCloseAppointment));
            }

            Logger?.Trace("ShowCloseAppointment END");

            return result;
        }

        private void ShowNotificationForSendExamination(JsonObject info)
        {
            FillPatientInfo(info, out var patientFullName, out var birthYear, out var insurancePlace);

            // Only the exact "type" value "exchangeDocs" selects the exchange-document
            // notification, which is also the only path that passes birthYear.
            var isExchangeDoc = info.Get<string>("type") == "exchangeDocs";

            if (isExchangeDoc)
            {
                // examinationRecordId defaults to 0 when missing, and the whole info object goes
                // along as JSON.
                ShowSendExchangeDocNotification(info.Get("examinationRecordId", 0), "Výmenné lístky sa odosielajú do systému eZdravie.", birthYear, patientFullName, insurancePlace, info.ToJson(), "s", 30, false);
            }
            else
            {
                ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie sa odosiela do systému eZdravie.", patientFullName, insurancePlace, info.ToJson(), "s", 30, false);
            }
        }

        private void ShowNotificationForCancelExamination(JsonObject info)
        {
            FillPatientInfo(info, out var patientFullName, out var birthYear, out var insurancePlace);
            // Uses the same examination notification as sending, with the cancel message and the
            // same trailing arguments.
            ShowSendExaminationNotification(info.Get("examinationRecordId", 0), "Vyšetrenie sa stornuje zo systému eZdravie.", patientFullName, insurancePlace, info.ToJson(), "s", 30, false);
        }

        #region Conversion methods

        private static JruzCsEntries ConvertJruzCodingSchemeEntriesToJruzCsEntries(ICollection<JruzCodingSchemeEntry> aJruzCodingSchemeEntries)
        {
            // Null input stays null while an empty collection gives an empty JruzCsEntries, so
            // callers can tell "no list" from "empty list".
            if (aJruzCodingSchemeEntries == null)
                return null;

            var jcses = new JruzCsEntries();

            if (aJruzCodingSchemeEntries.Count == 0)
                return jcses;

            foreach (var jruz in aJruzCodingSchemeEntries)
            {
                var jcse = ConvertJruzCodingSchemeEntryToJruzCsEntry(jruz);
                if (jcse != null) jcses.Add(jcse);
            }

            return jcses;
        }

        /// <summary>
        /// Copies the seven shared fields one to one; a missing value gives null.
        /// </summary>
        private static JruzCsEntry ConvertJruzCodingSchemeEntryToJruzCsEntry(JruzCodingSchemeEntry? aJruzCodingSchemeEntry)
        {
            if (aJruzCodingSchemeEntry == null)
                return null;

            var jcse = aJruzCodingSchemeEntry.Value;

            var ccse = new JruzCsEntry
            {
                Abbreviation = jcse.Abbreviation,
                Description = jcse.Description,
                DisplayName = jcse.DisplayName,
                Oid = jcse.Oid,
                SchemeName = jcse.SchemeName,
                Value = jcse.Value,
                Version = jcse.Version
            };

            return ccse;
        }

        /// <summary>
        /// Null maps to null and empty to an empty list. JruzCsEntries holds loosely typed items,
        /// so only items that are JruzCsEntry are converted and any others are skipped.
        /// </summary>
        private static IList<JruzCodingSchemeEntry> ConvertJruzCsEntriesToJruzCodingSchemeEntryList(JruzCsEntries aJruzCsEntries)
        {
            if (aJruzCsEntries == null)
                return null;

            var jcses = new List<JruzCodingSchemeEntry>();

            if (aJruzCsEntries.Count == 0)
                return jcses;

            foreach (var jo in aJruzCsEntries)
            {
                if (jo is JruzCsEntry jcs)
                {
                    var jruz = ConvertJruzCsEntryToJruzCodingSchemeEntry(jcs);
                    if (jruz != null) jcses.Add(jruz.Value);
                }
            }

            return jcses;
        }

        private static JruzCodingSchemeEntry? ConvertJruzCsEntryToJruzCodingSchemeEntry(JruzCsEntry aJruzCsEntry)
        {
            if (aJruzCsEntry == null)
                return null;

            var abbr = aJruzCsEntry.Abbreviation;
            var desc = aJruzCsEntry.Description;
            var disp = aJruzCsEntry.DisplayName;
            var oid = aJruzCsEntry.Oid;
            var scheme = aJruzCsEntry.SchemeName;
            // The constructor order is oid, value, display name, version, description,
            // abbreviation, scheme; swapping arguments would silently mix fields up.
            var jruz = new JruzCodingSchemeEntry(oid, aJruzCsEntry.Value, disp, aJruzCsEntry.Version, desc, abbr, scheme);

            return jruz;
        }

        #endregion Conversion methods

        #region GetJruz methods

        private async Task<ZdravotnickyPracovnikOdbornehoUtvaru> GetHealthProfessionalAsync(string aSenderDoctor, string aSenderDepartment, string aSenderSpecialization)
        {
            // Returns null unless all three codes are non-blank.
            if (string.IsNullOrWhiteSpace(aSenderDoctor) || string.IsNullOrWhiteSpace(aSenderDepartment) ||
                string.IsNullOrWhiteSpace(aSenderSpecialization))
                return null;

            // All three lookups start before any is awaited, so they can overlap. The health
            // professional result is checked first because a missing one aborts with EHC-10403.
            var jruzOupzsTask = Client.CodingSchemeDataProvider.GetOupzsJruzEntityAsync(aSenderDepartment);
            var jruzZPrTask = Client.CodingSchemeDataProvider.GetZPrJruzEntityAsync(aSenderDoctor);
            var jruzSpecializationTask = GetHealthProSpecializationAsync(aSenderSpecialization);

            var jruzZPr = await jruzZPrTask;
            if (jruzZPr == null)
                throw new EhException(EhErrorManager.GetErrorFromCode("EHC-10403", "zdravotníckeho pracovníka", aSenderDoctor), false);

            // GetHealthProSpecializationAsync throws its own EHC-10403 error when the
            // specialization code is unknown.
            var jruzSpecialization = await jruzSpecializationTask;

            var result = new ZdravotnickyPracovnikOdbornehoUtvaru
            {
                IdentifikaciaOupzs = await jruzOupzsTask,
                IdentifikaciaZPr = jruzZPr.Value,
                SpecializaciaLekara = jruzSpecialization
            };

            return result;
        }

        private async Task<JruzCodingSchemeEntry> GetUrgencyByAbbreviationAsync(JruzCsEntry urgencyJruzCsEntry)
        {
            if (urgencyJruzCsEntry == null)
                throw new ArgumentNullException(nameof(urgencyJruzCsEntry));

            // Looks up the urgency entry by abbreviation in a fixed coding scheme. Not found
            // raises EHC-10403 with a text naming urgency and the abbreviation.
            var result = await Client.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync("1.3.158.00165387.100.10.123", urgencyJruzCsEntry.Abbreviation);

            if (result != null)
                return result.Value;

            throw new EhException(EhErrorManager.GetErrorFromCode("EHC-10403", "urgentnosť", urgencyJruzCsEntry.Abbreviation), false);
        }

        private async Task<JruzCodingSchemeEntry> GetSpecializedDepartmentAsync(string aExchangeDocTypZar)
        {
            // This and the two methods below share one pattern: look up a code in a fixed coding
            // scheme, return the value, or throw EHC-10403 with a text naming the kind of code.
            var result = await Client.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync("1.3.158.00165387.100.10.37", aExchangeDocTypZar);
            if (result != null)
                return result.Value;
            throw new EhException(EhErrorManager.GetErrorFromCode("EHC-10403", "druh útvaru", aExchangeDocTypZar), false);
        }

        private async Task<JruzCodingSchemeEntry> GetDepartmentSpecializationAsync(string aDepartmentSpecializationCode)
        {
            var result = await Client.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync("1.3.158.00165387.100.10.39", aDepartmentSpecializationCode);
            if (result != null)
                return result.Value;
            throw new EhException(EhErrorManager.GetErrorFromCode("EHC-10403", "odborné zameranie", aDepartmentSpecializationCode), false);
        }

        private async Task<JruzCodingSchemeEntry> GetHealthProSpecializationAsync(string aHealthProSpecializationCode)
        {
            var result = await Client.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync("1.3.158.00165387.100.10.34", aHealthProSpecializationCode);
            if (result != null)
                return result.Value;
            throw new EhException(EhErrorManager.GetErrorFromCode("EHC-10403", "zdravotnícku odbornosť", aHealthProSpecializationCode), false);
        }

        private async Task<IList<JruzCodingSchemeEntry>> GetDiagnosisCseListByAbbrAsync(JruzCsEntries aDiagnoses)
        {
            // Null input gives null and an empty collection gives an empty list, matching the
            // conversion helpers.
            if (aDiagnoses == null)
                return null;

            var jruzes = new List<JruzCodingSchemeEntry>();
            if (aDiagnoses.Count == 0)
                return jruzes;

            foreach (var item in aDiagnoses)
                if (item is JruzCsEntry jcse)
                {
                    // Modifies the caller's entry: a blank Oid is replaced with the same fixed
                    // scheme identifier that GetDiagnosisCseListByValueAsync loads.
                    jcse.Oid = string.IsNullOrWhiteSpace(jcse.Oid) ? "1.3.158.00165387.100.10.25" : jcse.Oid;
                    // Lookups by Oid and abbreviation run one at a time; entries not found are
                    // dropped without an error, so the result can be shorter than the input.
                    var jruzDiagnose = await GetJruzCodingSchemeEntryByAbbrAsync(jcse);
                    if (jruzDiagnose.HasValue)
                        jruzes.Add(jruzDiagnose.Value);
                }

            return jruzes;
        }

        private async Task<IList<JruzCodingSchemeEntry>> GetDiagnosisCseListByValueAsync(JruzCsEntries aDiagnoses)
        {
            if (aDiagnoses == null)
                return null;

            var jruzes = new List<JruzCodingSchemeEntry>();
            if (aDiagnoses.Count == 0)
                return jruzes;

            // Loads the whole scheme once and matches every input against it in memory, instead of
            // querying once per entry.
            var diagnoseList = await Database.GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.25", 0);
            if (diagnoseList != null)
            {
                foreach (var item in aDiagnoses)
                    if (item is JruzCsEntry jcse)
                    {
                        jcse.Oid = string.IsNullOrWhiteSpace(jcse.Oid) ? "1.3.158.00165387.100.10.25" : jcse.Oid;
                        // Matches by Value only. SingleOrDefault throws InvalidOperationException
                        // if the scheme holds duplicate values, and a missing value yields the
                        // default struct, which the next line skips.
                        var jruzDiagnose = diagnoseList.SingleOrDefault(x => x.Value == jcse.Value);
                        if (jruzDiagnose != default(JruzCodingSchemeEntry))
                            jruzes.Add(jruzDiagnose);
                    }
            }
            else
            {
                // A missing scheme is logged, and the method still returns the empty list instead
                // of null.
                Logger?.Error("GetDiagnosisCseListByValueAsync Nepodarilo sa nacitat ciselnik diagnoz.");
            }
            return jruzes;
        }

        private async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByAbbrAsync(JruzCsEntry item)
        {
            if (item != null)
            {
                // Looks up in Database by the entry's Oid and Abbreviation; a null item gives null
                // rather than an exception.
                return await Database.GetJruzCodingSchemeEntryAsync(item.Oid, item.Abbreviation);
            }
            return null;
        }

        private async Task<IList<Diagnoza>> ConvertSentDiagnosesAsync(JruzCsEntries aDiagnoses)
        {
            // Null input gives null. Non-JruzCsEntry items are dropped by the conversion before
            // wrapping.
            var jcseDiagnoses = ConvertJruzCsEntriesToJruzCodingSchemeEntryList(aDiagnoses);

            if (jcseDiagnoses == null)
                return null;

            var diagnoses = new List<Diagnoza>();
            foreach (var d in jcseDiagnoses)
            {
                // Each coding entry becomes the Kod of a new Diagnoza, with no other fields set.
                diagnoses.Add(new Diagnoza() { Kod = d });
            }

            // The work is synchronous; Task.FromResult only fits the result to the async
            // signature.
            return await Task.FromResult(diagnoses);
        }

        #endregion GetJruz methods

        public event RequestCompletedEventHandler RequestCompleted = null;

        /// <summary>
        /// Kept out of COM so that only the event itself is exposed, not the delegate type.
        /// </summary>
        [ComVisible(false)]
        public delegate void RequestCompletedEventHandler(EventWrapper eventWrapper);

        public event PatientInfoOnCardChangedEventHandler PatientInfoOnCardChanged = null;

        [ComVisible(false)]
        public delegate void PatientInfoOnCardChangedEventHandler(EventWrapper eventWrapper);

        private void OnRequestCompleted(EventWrapper eventWrapper)
        {
            Logger?.Trace("OnRequestCompleted BEGIN");

            // Copying the delegate to a local first keeps a handler removed between the null check
            // and the call from causing a NullReferenceException.
            var eventToInvoke = RequestCompleted;
            if (eventToInvoke != null)
            {
                Logger?.Debug("OnRequestCompleted Invoking.");
                eventToInvoke(eventWrapper);
            }
            else
            {
                Logger?.Debug("OnRequestCompleted Event is NULL.");
            }

            Logger?.Trace("OnRequestCompleted END");
        }

        private void OnPatientInfoOnCardChanged(EventWrapper eventWrapper)
        {
            Logger?.Trace("OnPatientInfoOnCardChanged BEGIN");

            var eventToInvoke = PatientInfoOnCardChanged;
            if (eventToInvoke != null)
            {
                Logger?.Debug("OnPatientInfoOnCardChanged Invoking.");
                eventToInvoke(eventWrapper);
            }
            else
            {
                Logger?.Debug("OnPatientInfoOnCardChanged Event is NULL.");
            }

            Logger?.Trace("OnPatientInfoOnCardChanged END");
        }

        private void WrapAndRaiseRequestCompleted(JsonObject info)
        {
            // The event is not raised here. The wrapper pairs OnRequestCompleted with info's JSON
            // text and is passed to Shell.AddEventToMonitor.
            var ew = new EventWrapper(OnRequestCompleted, info.ToJson());
            Shell.AddEventToMonitor(ew, true);
        }

        public override void ProcessZapisRegistraciuOupzsCompleted(RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e, JsonObject info)
        {
            // The base runs first, then "type" is added. JsonObject is a string dictionary, so Add
            // throws if the base already put a "type" key into info.
            base.ProcessZapisRegistraciuOupzsCompleted(e, info);
            info.Add("type", "sendAppointmentsRegistration");
            WrapAndRaiseRequestCompleted(info);
        }

        public override void ProcessVytvorObjednavkuCompleted(RequestCompletedEventArgs<VytvorObjednavkuVystup> e, JsonObject info)
        {
            base.ProcessVytvorObjednavkuCompleted(e, info);
            info.Add("type", "createappointments");
            WrapAndRaiseRequestCompleted(info);
        }

        public override void ProcessZmenTerminObjednavkyCompleted(RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e, JsonObject info)
        {
            base.ProcessZmenTerminObjednavkyCompleted(e, info);
            info.Add("type", "changeappointments");
            WrapAndRaiseRequestCompleted(info);
        }

        public override void ProcessUzatvorObjednavkuCompleted(RequestCompletedEventArgs<UzatvorObjednavkuVystup> e, JsonObject info)
        {
            base.ProcessUzatvorObjednavkuCompleted(e, info);
            info.Add("type", "closeappointments");
            WrapAndRaiseRequestCompleted(info);
        }

        /// <summary>
        /// Unlike the appointment overrides, no "type" is added here; info is forwarded with
        /// whatever keys the base set.
        /// </summary>
        protected override void ProcessDajZaznamOVysetreniCompleted(JsonObject info)
        {
            base.ProcessDajZaznamOVysetreniCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessStornujZaznamOVysetreniCompleted(JsonObject info)
        {
            base.ProcessStornujZaznamOVysetreniCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessVyhladajEReceptyCompleted(JsonObject info)
        {
            base.ProcessVyhladajEReceptyCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessVyhladajMedikacneZaznamyCompleted(JsonObject info)
        {
            base.ProcessVyhladajMedikacneZaznamyCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessVyhladajZaznamyOVysetreniachCompleted(JsonObject info)
        {
            base.ProcessVyhladajZaznamyOVysetreniachCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessVyhladajZaznamyOVysetreniPreZiadatelaCompleted(JsonObject info)
        {
            base.ProcessVyhladajZaznamyOVysetreniPreZiadatelaCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void ProcessZapisZaznamOVysetreniCompleted(JsonObject info)
        {
            base.ProcessZapisZaznamOVysetreniCompleted(info);
            WrapAndRaiseRequestCompleted(info);
        }

        protected override void PatientInformationsOnCardChanged(ValueChangedEventArgs<PatientInformations> e, string errorMessage)
        {
            base.PatientInformationsOnCardChanged(e, errorMessage);

            // Data is filled in below; the payload always has the same five keys so the receiver
            // can read them without checking which case happened.
            var ew = new EventWrapper(OnPatientInfoOnCardChanged, null);
            // With no patient on the card, every identifier is null and only errorMessage carries
            // information.
            if (e?.NewValue == null)
            {
                ew.Data = new Dictionary<string, string>
                {
                    { "birthNumber", null },
                    { "computerNumber", null },
                    { "jruzId", null },
                    { "meaninglessIdentifier", null },
                    { "errorMessage", errorMessage }
                }.ToJson();
            }
            else
            {
                ew.Data = new Dictionary<string, string>
                {
                    { "birthNumber", e.NewValue.BirthNumber.Value },
                    { "computerNumber", e.NewValue.ComputerNumber },
                    { "jruzId", e.NewValue.Identifier.Value },
                    { "meaninglessIdentifier", e.NewValue.MeaninglessIdentifier },
                    { "errorMessage", errorMessage }
                }.ToJson();
            }

            // Handed to the shell's monitor, like request completions, rather than raising
            // PatientInfoOnCardChanged here.
            Shell.AddEventToMonitor(ew, true);
        }

        /// <summary>
        /// These explicit IAxEHealthConnector members forward straight to the base, so COM clients
        /// read and write the same state as .NET callers.
        /// </summary>
        bool IAxEHealthConnector.DoZPrJruzCodesMatch => base.DoZPrJruzCodesMatch;

        bool IAxEHealthConnector.HasHealthProInfo => base.HasHealthProInfo;

        bool IAxEHealthConnector.IsAuthenticated => base.IsAuthenticated;

        bool IAxEHealthConnector.IsClientCreated => base.IsClientCreated;

        bool IAxEHealthConnector.IsHealthProCardReady => base.IsHealthProCardReady;

        /// <summary>
        /// The setter writes through to the base, so changes made over COM affect IsSuspended for
        /// every caller of this connector.
        /// </summary>
        bool IAxEHealthConnector.IsSuspended { get => base.IsSuspended; set => base.IsSuspended = value; }

        bool IAxEHealthConnector.IsSuspendedPerUser { get => base.IsSuspendedPerUser; set => base.IsSuspendedPerUser = value; }

        bool IAxEHealthConnector.ShallUseEHealth { get => base.ShallUseEHealth; set => base.ShallUseEHealth = value; }

        bool IAxEHealthConnector.ShallUseEHealthAndNotSuspended => base.ShallUseEHealthAndNotSuspended;

        bool IAxEHealthConnector.CanUseEHealth()
        {
            return base.CanUseEHealth();
        }

        void IAxEHealthConnector.LoginToWebService()
        {
            base.LoginToWebService();
        }

        void IAxEHealthConnector.ToggleOnOff()
        {
            base.ToggleOnOff();
        }

        void IAxEHealthConnector.ShowAppointmentsRegistration()
        {
            base.ShowAppointmentsRegistration();
        }
    }
}
