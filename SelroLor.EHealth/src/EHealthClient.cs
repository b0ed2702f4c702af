/*
 * Keeps the eHealth client's session state and local bookkeeping: it writes each outgoing and
 * incoming message as a timestamped XML, JSON or text file in the communication log folder, stores
 * queueable requests per author through DataProvider, replays them from the task scheduler or as
 * finished events, and picks coding-scheme conversion rows for a health professional. Request
 * storage and replay do nothing unless DataProvider is set and AuthenticationState is
 * Authenticated. The state properties raise their change events only when the value actually
 * changes. Card information and the instance certificate check stay empty or false until
 * InitializeSmartCardManagerAsync has set a smart-card manager.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

using Newtonsoft.Json;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Data.Providers;
using SelroLor.EHealth.Factories;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;

using SelroLor.EHealth.Service;
using SelroLor.Utils;
using SelroLor.Utils.Cryptography;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth
{
// ReSharper disable InconsistentNaming

    public partial class EHealthClient : IClient, IDisposable
// ReSharper restore InconsistentNaming
    {
        private const int MaxOfflineModeWaitTimeInMilliseconds = 7200000; // 2 hodiny
        private const int BaseOfflineModeWaitTimeInMilliseconds = 300000; // 5 minut

        private CancellationTokenSource _systemOfflineCts;

        private int _numberOfSendingRequests;
        private bool _isSystemOffline;
        private DateTime? _systemOfflineUntil;
        private ITaskScheduler _taskScheduler;
        private bool _isAuthenticating;
        private bool _isCallingService;
        private bool _isGettingSamlToken;

        /// <summary>
        /// Rebuilt on every read from GlobalConfiguration.ProgramRootDirectory and resolves to
        /// &lt;root&gt;/EHealth/Communication, so a changed root takes effect at the next log
        /// write.
        /// </summary>
        internal static string CommunicationLogPath => Path.Combine(GlobalConfiguration.ProgramRootDirectory, "EHealth", "Communication");

        internal async Task<string> GetPatientPresenceConfirmationAsync(HealthProfessionalInformations healthProfessionalInformations, bool askForPin, string challenge)
        {
            // Delegates to EidManager and hands back only the PresenceConfirmation string from its
            // result.
            var patientPresenceConfirmation =
                await EidManager.GetPatientPresenceConfirmationAsync(askForPin, challenge).ConfigureAwait(false);
            return patientPresenceConfirmation.PresenceConfirmation;
        }

        // ReSharper disable once InconsistentNaming
        internal static async Task WriteRequestToFileAsync(EhRequestCore request)
        {
            // File names carry the message id, so two requests of the same class in the same
            // second do not overwrite each other, and a response file pairs with its request.
            var fileName = string.Format("Request.{0:yyyy-MM-dd.HH-mm-ss}.{1}.{2:D}.xml", DateTime.Now, request.MessageClassName, request.MessageId);
            // Failures inside this block, from creating the folder to serializing or writing, are
            // logged and swallowed, so a failed log write does not fail the call being logged.
            try
            {
                // CreateDirectory returns without error when the folder exists, so calling it
                // before every write is cheap and also recreates a folder deleted while the
                // program runs.
                Directory.CreateDirectory(CommunicationLogPath);
                var fullFilePath = Path.Combine(CommunicationLogPath, fileName);
                var xmlString = SerializerHelper.SerializeObjectToXml(request.RequestEhTalkMessage, true);
                // File.CreateText writes UTF-8 and replaces any existing file with the same name.
                using (var sw = File.CreateText(fullFilePath))
                {
                    await sw.WriteAsync(xmlString).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Chyba pri vytváraní zápisu odchádzajúcej komunikácie " + fileName + ".");
            }
        }

        // ReSharper disable once InconsistentNaming
        internal static async Task WriteResponseToFileAsync(EhRequestCore request)
        {
            // Same naming as the request file but with the Response prefix; the shared MessageId
            // ties the pair together, while the timestamp is taken when the response is written
            // and can differ from the request's.
            var fileName = string.Format("Response.{0:yyyy-MM-dd.HH-mm-ss}.{1}.{2:D}.xml", DateTime.Now, request.MessageClassName, request.MessageId);
            try
            {
                Directory.CreateDirectory(CommunicationLogPath);
                var fullFilePath = Path.Combine(CommunicationLogPath, fileName);
                var xmlString = SerializerHelper.SerializeObjectToXml(request.ResponseEhTalkMessage, true);
                using (var sw = File.CreateText(fullFilePath))
                {
                    await sw.WriteAsync(xmlString).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Chyba pri vytváraní zápisu prichádzajúcej komunikáciue " + fileName + ".");
            }
        }

        internal static async Task WriteRawXmlToFileAsync(String xmlName, String utf8Xml)
        {
            // The name holds only the given prefix and the time to the second, so two writes with
            // the same xmlName within one second target the same file and the later one replaces
            // the earlier.
            var fileName = string.Format("{0}.{1:yyyy-MM-dd.HH-mm-ss}.xml", xmlName, DateTime.Now);
            try
            {
                Directory.CreateDirectory(CommunicationLogPath);
                var fullFilePath = Path.Combine(CommunicationLogPath, fileName);
                using (var sw = File.CreateText(fullFilePath))
                {
                    await sw.WriteAsync(utf8Xml).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Chyba pri vytváraní zápisu prichádzajúcej komunikáciue " + fileName + ".");
            }
        }

        /// <summary>
        /// Copies the JSON value token by token to an indented writer, so only whitespace changes;
        /// for example {"a":1} becomes three lines, with "a": 1 indented by two spaces. Malformed
        /// JSON makes WriteToken throw, and a null string makes the StringReader constructor throw.
        /// </summary>
        public static string JsonPrettify(string json)
        {
            using (var stringReader = new StringReader(json))
            using (var stringWriter = new StringWriter())
            {
                var jsonReader = new JsonTextReader(stringReader);
                var jsonWriter = new JsonTextWriter(stringWriter) { Formatting = Newtonsoft.Json.Formatting.Indented };
                // With the reader still before its first token, WriteToken reads and writes the
                // whole value, including nested objects and arrays.
                jsonWriter.WriteToken(jsonReader);
                return stringWriter.ToString();
            }
        }

        internal static async Task WriteCovidRequestToFileAsync<TReq, TRes>(CovidRequestBase<TReq, TRes> request) where TReq : CovidRequestParamsBase where TRes : CovidResponseParamsBase, new()
        {
            // Covid messages are keyed by RequestId instead of MessageId and stored as .json.
            var fileName = string.Format("Request.{0:yyyy-MM-dd.HH-mm-ss}.{1}.{2:D}.json", DateTime.Now, request.MessageClassName, request.RequestId);
            try
            {
                Directory.CreateDirectory(CommunicationLogPath);
                var fullFilePath = Path.Combine(CommunicationLogPath, fileName);

                using (var sw = File.CreateText(fullFilePath))
                {
                    // Pretty-printing runs inside the try, so request JSON that fails to parse is
                    // logged and no request file is written.
                    await sw.WriteAsync(JsonPrettify(request.RequestJson)).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Chyba pri vytváraní zápisu odchádzajúcej komunikácie " + fileName + ".");
            }
        }

        internal static async Task WriteCovidResponseToFileAsync<TReq, TRes>(CovidRequestBase<TReq, TRes> request) where TReq : CovidRequestParamsBase where TRes : CovidResponseParamsBase, new()
        {

            var fileName = string.Format("Response.{0:yyyy-MM-dd.HH-mm-ss}.{1}.{2:D}.json", DateTime.Now, request.MessageClassName, request.RequestId);
            // Formatting and writing use separate try blocks so that a reply that cannot be
            // pretty-printed is still written.
            var responseToWrite = "";
            try
            {
                responseToWrite = JsonPrettify(request.ResponseJson);
            }
            catch (Exception ex)
            {
                // Fallback path: both the extension (.txt) and the content (the unformatted
                // ResponseJson) switch, so a reply that is not JSON is kept as received.
                Logger?.Error(ex, "Nepodarilo sa sformátovať JSON. Zrejme prišiel response iného typu, zapisujem raw.");
                fileName = string.Format("Response.{0:yyyy-MM-dd.HH-mm-ss}.{1}.{2:D}.txt", DateTime.Now, request.MessageClassName, request.RequestId);
                responseToWrite = request.ResponseJson;
            }

            try
            {
                Directory.CreateDirectory(CommunicationLogPath);
                var fullFilePath = Path.Combine(CommunicationLogPath, fileName);

                using (var sw = File.CreateText(fullFilePath))
                {
                    await sw.WriteAsync(responseToWrite).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Chyba pri vytváraní zápisu prichádzajúcej komunikáciue " + fileName + ".");
            }
        }

        public static void WriteCovidCertificateToFile(string base64Document, Uri filePath)
        {
            // Decodes the base64 text, decrypts it for the health professional through
            // CryptoController.Instance and writes the plain bytes; unlike the log writers,
            // nothing is caught, so bad base64, a decryption failure or a file error reaches the
            // caller.
            var encryptedContent = Convert.FromBase64String(base64Document);
            var decryptedContent = CryptoController.Instance.DecryptDataForHealthProfessional(encryptedContent);
 
            // File.Create truncates an existing file; LocalPath turns a file URI into an
            // operating-system path with escapes decoded and throws for a relative Uri.
            using (var fileStream = File.Create(filePath.LocalPath))
            {
                fileStream.Write(decryptedContent, 0, decryptedContent.Length);
            } 
        }

        /// <summary>
        /// Same as WriteCovidCertificateToFile, but only the file write is awaited; decoding and
        /// decryption still run synchronously on the calling thread.
        /// </summary>
        public static async Task WriteCovidCertificateToFileAsync(string base64Document, Uri filePath)
        {
            var encryptedContent = Convert.FromBase64String(base64Document);
            var decryptedContent = CryptoController.Instance.DecryptDataForHealthProfessional(encryptedContent);

            using (var sw = File.Create(filePath.LocalPath))
            {
                await sw.WriteAsync(decryptedContent, 0, decryptedContent.Length).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns everything after the first six characters of the trimmed code, e.g. "ABCDEF123"
        /// gives "123". Null, empty or whitespace input and codes shorter than six characters raise
        /// EhException with EHC-10602; a code of exactly six characters yields an empty string.
        /// </summary>
        private string GetSpecializationFromHealthProCode(string healthProfessionalCode)
        {
            healthProfessionalCode = healthProfessionalCode?.Trim();
            if (string.IsNullOrWhiteSpace(healthProfessionalCode))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10602");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // Substring throws ArgumentOutOfRangeException for codes shorter than six characters;
            // the catch turns it into the same EhException, with the original as inner exception.
            try
            {
                return healthProfessionalCode.Substring(6);
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10602");
                Logger?.Error(error.Message);
                throw new EhException(error, ex);
            }
        }

        /// <summary>
        /// Takes the three characters at positions 6 to 8 of the trimmed code, e.g. "ABCDEF123XYZ"
        /// gives "123". Null or empty input and codes shorter than nine characters raise
        /// EhException with EHC-10603.
        /// </summary>
        private string GetSpecializationFromDepartmentCode(string departmentCode)
        {
            departmentCode = departmentCode?.Trim();
            if (string.IsNullOrEmpty(departmentCode))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10603");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            try
            {
                return departmentCode.Substring(6, 3);
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10603");
                Logger?.Error(error.Message);
                throw new EhException(error, ex);
            }
        }

        /// <summary>
        /// Returns the coding-scheme conversion row for a health professional, or null when none
        /// fits. With one row and forceSpecialization false, that row is returned without looking
        /// at the specialization; otherwise a row is chosen by comparing its IsPzsId tail with the
        /// specialization's id.
        /// </summary>
        public async Task<CodingSchemeConversion> FindHealthProfessionalConversionRowAsync(JruzEntity healthProfessional, JruzCodingSchemeEntry specialization, bool forceSpecialization = true, bool ignoreSpecializationVersion = true)
        {
            // A non-professional entry never has a row; with forceSpecialization the
            // specialization must be of type ZdravotnickaOdbornost as well.
            if (healthProfessional.JruzType != JruzType.ZdravotnickyPracovnik ||
                (forceSpecialization && specialization.JruzType != JruzType.ZdravotnickaOdbornost))
            {
                return null;
            }

            if (CodingSchemeDataProvider == null)
            {
                return null;
            }

            var conversionRows = await CodingSchemeDataProvider.GetConversionRowsAsync(healthProfessional)
                .ConfigureAwait(false);
            // Example: three rows and forceSpecialization false fall through to matching by
            // specialization; one row and forceSpecialization true also falls through, so that
            // single row must still match.
            switch (conversionRows.Count)
            {
                case 0:
                    return null;
                case 1 when forceSpecialization == false:
                    return conversionRows[0];
            }

            // With forceSpecialization true this was already checked at the top; it matters only
            // for several rows without forced specialization, where matching is impossible without
            // a specialization of this type.
            if (specialization.JruzType != JruzType.ZdravotnickaOdbornost)
            {
                return null;
            }

            // ignoreSpecializationVersion is passed through to the provider's id lookup.
            var specializationIsPzsId = await CodingSchemeDataProvider.GetIsPzsIdAsync(specialization, ignoreSpecializationVersion)
                .ConfigureAwait(false);
            // A row whose IsPzsId minus its first six characters equals the specialization id
            // wins, e.g. "ABCDEF123" matches "123". FirstOrDefault stops at the first match and
            // gives null if none match; a row with an IsPzsId shorter than six characters that is
            // reached before a match throws EhException and ends the search.
            return conversionRows.FirstOrDefault(
                conversionRow =>
                    GetSpecializationFromHealthProCode(conversionRow.IsPzsId) == specializationIsPzsId);
        }

        /// <summary>
        /// Persists a queueable request and its current results, encrypted per author, and reports
        /// whether the writes succeeded. Rows are keyed by the message id in "D" format
        /// (hyphenated, e.g. 3f2504e0-4f89-11d3-9a0c-0305e82c3301) together with the author.
        /// </summary>
        private async Task<bool> SaveRequestAsync(EhRequestCore request)
        {
            if (request == null || DataProvider == null || !IsAuthenticated)
            {
                return false;
            }

            // Non-queueable requests are never stored, so they cannot be restored or replayed
            // later.
            if (!request.IsQueueable)
            {
                return false;
            }

            var saved = true;
            var requestId = request.MessageId.ToString("D");
            var author = HealthProfessionalInformations.HealthProfessional.Value;
            var hasRequest = await DataProvider.HasRequestAsync(requestId, author).ConfigureAwait(false);
            // Encrypted before the insert check because the same value is used by the insert and
            // by the final update.
            var optionalParams = request.GetEncryptedOptionalParams(author);
            // The row is inserted only the first time, in state Created; later calls update it,
            // and the final step writes the request's actual state.
            if (!hasRequest)
            {
                var requestParams = request.GetEncryptedRequestParams(author);
                var callerParams = request.GetEncryptedCallerParams(author);
                var requestDto = new EhRequestDbPoco
                {
                    RequestId = requestId,
                    Author = author,
                    RequestType = request.RequestType,
                    RequestState = RequestState.Created,
                    CallerParams = callerParams,
                    RequestParams = requestParams,
                    OptionalParams = optionalParams
                };
                saved = await DataProvider.SaveRequestAsync(requestDto).ConfigureAwait(false);
            }

            // Error and response are not exclusive; when both are present, both columns are
            // updated.
            if (request.HasError)
            {
                var errorParams = request.GetEncryptedErrorParams(author);
                saved = await DataProvider.UpdateRequestErrorParamsAsync(requestId, author, errorParams)
                        .ConfigureAwait(false);
            }

            if (request.HasResponse)
            {
                var responseParams = request.GetEncryptedResponseParams(author);
                saved = await DataProvider.UpdateRequestResponseParamsAsync(requestId, author, responseParams)
                        .ConfigureAwait(false);
            }

            // saved holds the result of the most recent write; when it is false, the &&
            // short-circuit skips the optional-params and state updates.
            return saved && await DataProvider.UpdateRequestOptionalParamsAsync(requestId, author, optionalParams)
                       .ConfigureAwait(false) &&
                   await DataProvider.UpdateRequestStateAsync(requestId, author, request.RequestState)
                       .ConfigureAwait(false);
        }

        /// <summary>
        /// Writes only the state of an existing row; unlike SaveRequestAsync it never inserts, and
        /// it returns false when no row exists.
        /// </summary>
        private async Task<bool> UpdateRequestStateAsync(EhRequestCore request)
        {
            if (request == null || DataProvider == null || !IsAuthenticated)
            {
                return false;
            }

            var requestId = request.MessageId.ToString("D");
            var requestState = request.RequestState;
            var author = HealthProfessionalInformations.HealthProfessional.Value;
            var hasRequest = await DataProvider.HasRequestAsync(requestId, author).ConfigureAwait(false);
            if (!hasRequest)
            {
                return false;
            }

            return await DataProvider.UpdateRequestStateAsync(requestId, author, requestState).ConfigureAwait(false);
        }

        /// <summary>
        /// Applies DataProvider.UpdateUnhandledRequestsAsync to the current author's rows; returns
        /// false without a provider or authentication.
        /// </summary>
        public async Task<bool> RestoreUnfinishedRequestsAsync()
        {
            if (DataProvider == null || !IsAuthenticated)
            {
                return false;
            }

            var author = HealthProfessionalInformations.HealthProfessional.Value;
            return await DataProvider
                        .UpdateUnhandledRequestsAsync(author)
                        .ConfigureAwait(false);
        }

        /// <summary>
        /// Marks a request as handled by deleting its stored row; a missing row is logged and gives
        /// false.
        /// </summary>
        public async Task<bool> SetRequestHandledAsync(Guid requestId)
        {
            if (DataProvider == null || !IsAuthenticated)
            {
                return false;
            }

            var messageId = requestId.ToString("D");
            var author = HealthProfessionalInformations.HealthProfessional.Value;
            var hasRequest = await DataProvider.HasRequestAsync(messageId, author).ConfigureAwait(false);
            if (!hasRequest)
            {
                Logger?.Error($"SetRequestHandledAsync: Request s ID {messageId} od authora {author} neexistuje.");
                return false;
            }

            return await DataProvider.DeleteRequestAsync(messageId, author).ConfigureAwait(false);
        }

        /// <summary>
        /// Raises a finished event for each request stored for the current author, on a thread-pool
        /// thread via Task.Run so the caller's context is not used for the database and decryption
        /// work.
        /// </summary>
        public async Task RaiseUnhandledEventsAsync()
        {
            await Task.Run(async () =>
            {
                if (DataProvider == null || !IsAuthenticated)
                {
                    return;
                }

                var author = HealthProfessionalInformations.HealthProfessional.Value;
                var requestDtos = await DataProvider.LoadRequestsAsync(author).ConfigureAwait(false);
                if (requestDtos == null || requestDtos.Count == 0)
                {
                    return;
                }

                // Each row has its own try/catch, so one row that cannot be rebuilt or decrypted
                // is logged and the remaining rows are still raised.
                foreach (var requestDto in requestDtos)
                {
                    try
                    {
                        var request = EhRequestFactory.CreateRequest(HealthProfessionalInformations, requestDto);
                        // A stored response takes precedence over a stored error; a row with
                        // neither gets the synthetic EHC-99995 error.
                        if (!string.IsNullOrWhiteSpace(requestDto.ResponseParams))
                        {
                            var response = CryptoManager.DecryptObject(requestDto.ResponseParams, author);
                            request.SetResponseParams(response);
                        }
                        else if (!string.IsNullOrWhiteSpace(requestDto.ErrorParams))
                        {
                            var error = CryptoManager.DecryptObject<EhException>(requestDto.ErrorParams, author);
                            request.Error = error;
                        }
                        else
                        {
                            // aby sme nezostali visief bez odpovede, tak dame vediet o chybe
                            var ehError = EhErrorManager.GetErrorFromCode("EHC-99995");
                            request.Error = new EhException(ehError);
                        }

                        // The true argument is passed for every replayed request, in each of the
                        // three cases.
                        await RaiseRequestFinishedEventAsync(request, true).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, "Chyba pri vytváraní requestu z fronty.");
                    }
                }
            }).ConfigureAwait(false);
        }

        public string ClientId => "ezdravie";

        public string Name => "ezdravie";

        /// <summary>
        /// Null when no health professional information is set; otherwise the same author value
        /// used to key stored requests.
        /// </summary>
        public string Author => HealthProfessionalInformations?.HealthProfessional.Value;

        public IEHealthCodingSchemeDataProvider CodingSchemeDataProvider { get; private set; }

        public IEHealthSmartCardManager EHealthSmartCardManager { get; private set; }

        public IEHealthDataProvider DataProvider { get; internal set; }

        private ServiceCaller ServiceCaller { get; }

        public HealthProfessionalInformations HealthProfessionalInformations { get; private set; }

        public bool HasHealthProfessionalInformations => HealthProfessionalInformations != null;

        public SamlToken SamlToken { get; private set; }

        /// <summary>
        /// Checks against the given information, not HealthProfessionalInformations, so a caller
        /// can test the token for a different professional.
        /// </summary>
        public bool IsSamlTokenValid(HealthProfessionalInformations currentHealthProfessionalInformations) =>
            SamlToken != null && SamlToken.IsValid(currentHealthProfessionalInformations);

        public AuthenticationState AuthenticationState { get; set; }

        public bool IsAuthenticated => AuthenticationState == AuthenticationState.Authenticated;

        /// <summary>
        /// True for the two states in which a card is present: fully authenticated, or card present
        /// but SAML token missing or invalid.
        /// </summary>
        public bool HasCard => AuthenticationState == AuthenticationState.Authenticated ||
                               AuthenticationState == AuthenticationState.MissingOrInvalidSamlToken;

        /// <summary>
        /// Also counts MissingOrInvalidCard, so a user can be logged in without a usable card.
        /// </summary>
        public bool IsLoggedIn => (AuthenticationState == AuthenticationState.Authenticated ||
                                   AuthenticationState == AuthenticationState.MissingOrInvalidSamlToken ||
                                   AuthenticationState == AuthenticationState.MissingOrInvalidCard);

        /// <summary>
        /// The setter returns early on an equal value, so the change event fires only on a real
        /// transition and carries both the old and the new value; the other state properties below
        /// follow the same pattern.
        /// </summary>
        public bool IsSystemOffline
        {
            get => _isSystemOffline;
            private set
            {
                if (_isSystemOffline == value)
                {
                    return;
                }

                var oldValue = _isSystemOffline;
                _isSystemOffline = value;
                InvokeIsSystemOfflineChanged(new ValueChangedEventArgs<bool>(oldValue, value));
            }
        }

        public int SystemOfflineCounter { get; private set; }

        public DateTime? SystemOfflineUntil
        {
            get => _systemOfflineUntil;
            private set
            {
                if (_systemOfflineUntil == value)
                {
                    return;
                }

                var oldValue = _systemOfflineUntil;
                _systemOfflineUntil = value;
                InvokeSystemOfflineUntilChanged(new ValueChangedEventArgs<DateTime?>(oldValue, value));
            }
        }

        /// <summary>
        /// Setting a different scheduler calls UpdateTaskSchedulerState; assigning the same
        /// instance again does nothing, and no change event is raised.
        /// </summary>
        public ITaskScheduler TaskScheduler
        {
            get => _taskScheduler;
            set
            {
                if (_taskScheduler == value)
                {
                    return;
                }

                _taskScheduler = value;
                UpdateTaskSchedulerState();
            }
        }

        public bool IsAuthenticating
        {
            get => _isAuthenticating;
            private set
            {
                if (_isAuthenticating == value)
                {
                    return;
                }

                var oldValue = _isAuthenticating;
                _isAuthenticating = value;
                InvokeIsAuthenticatingChanged(new ValueChangedEventArgs<bool>(oldValue, value));
            }
        }

        public bool IsCallingService
        {
            get => _isCallingService;
            private set
            {
                if (_isCallingService == value)
                {
                    return;
                }

                var oldValue = _isCallingService;
                _isCallingService = value;
                InvokeIsCallingServiceChanged(new ValueChangedEventArgs<bool>(oldValue, value));
            }
        }

        /// <summary>
        /// A negative value is stored as zero; otherwise IsCallingService becomes true while the
        /// count is above zero and false when it reaches zero.
        /// </summary>
        private int NumberOfSendingRequests
        {
            get => _numberOfSendingRequests;
            set
            {
                if (value < 0)
                {
                    _numberOfSendingRequests = 0;
                }
                else
                {
                    _numberOfSendingRequests = value;
                    IsCallingService = _numberOfSendingRequests > 0;
                }
            }
        }

        public bool IsGettingSamlToken
        {
            get => _isGettingSamlToken;
            private set
            {
                if (_isGettingSamlToken == value)
                {
                    return;
                }

                var oldValue = _isGettingSamlToken;
                _isGettingSamlToken = value;
                InvokeIsGettingSamlTokenChanged(new ValueChangedEventArgs<bool>(oldValue, value));
            }
        }

        /// <summary>
        /// Mirrors _canSendRequest, so scheduled tasks run only when requests may be sent.
        /// </summary>
        public bool CanRunScheduledTask => _canSendRequest;

        /// <summary>
        /// Runs one queued request from the scheduler. Without a scheduler nothing happens; a task
        /// without UserData is removed; otherwise the stored row is rebuilt, saved and sent.
        /// </summary>
        public async Task RunScheduledTaskAsync(IScheduledTask scheduledTask)
        {
            if (TaskScheduler == null)
            {
                return;
            }

            // A task without payload cannot be rebuilt, so it is dropped; a failure while removing
            // it is only logged.
            if (scheduledTask.UserData == null)
            {
                try
                {
                    await TaskScheduler.RemoveTaskAsync(scheduledTask.TaskId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "Nepodarilo sa odstrániť task.");
                }

                return;
            }

            try
            {
                // UserData holds an EhRequestDbPoco serialized as JSON; the request is rebuilt for
                // the current health professional.
                var request =
                    EhRequestFactory.CreateRequest(HealthProfessionalInformations,
                        JsonConvert.DeserializeObject<EhRequestDbPoco>(scheduledTask.UserData));
                // Set before saving and sending so both steps see that the request comes from the
                // queue.
                request.RunsFromQueue = true;
                await SaveRequestAsync(request).ConfigureAwait(false);
                await SendRequestAsync(request).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any failure while rebuilding, saving or sending removes the task so it is not
                // retried. This removal is not guarded, so an exception from it reaches the caller
                // and the log line after it is skipped.
                await TaskScheduler.RemoveTaskAsync(scheduledTask.TaskId).ConfigureAwait(false);
                Logger?.Error(ex, "Chyba pri vytváraní requestu z fronty.");
            }
        }

        /// <summary>
        /// Removes both the scheduled task and the stored row for a request. A part that does not
        /// exist counts as removed, so the result is false only when an existing task or row fails
        /// to be removed; e.g. a task removed and no row gives true.
        /// </summary>
        public async Task<bool> UnscheduleRequestAsync(Guid requestId)
        {
            var author = HealthProfessionalInformations.HealthProfessional.Value;
            var messageId = requestId.ToString("D");
            var hasRequest = await DataProvider.HasRequestAsync(messageId, author).ConfigureAwait(false);

            var task = await TaskScheduler.GetTaskAsync(messageId, author).ConfigureAwait(false);

            var taskRemoved = true;
            var requestRemoved = true;
            if (task != null)
            {
                taskRemoved = await TaskScheduler.RemoveTaskAsync(messageId).ConfigureAwait(false);
            }

            if (hasRequest)
            {
                requestRemoved = await DataProvider.DeleteRequestAsync(messageId, author).ConfigureAwait(false);
            }

            return taskRemoved && requestRemoved;
        }

        /// <summary>
        /// Null until a smart-card manager is set; the same holds for
        /// ActivePatientCardInformations.
        /// </summary>
        public HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations =>
            EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations;

        public PatientInformations ActivePatientCardInformations =>
            EHealthSmartCardManager?.ActivePatientCardInformations;

        /// <summary>
        /// Reads two optional app settings and builds the default smart-card manager from them; a
        /// missing or unparsable value is passed as null.
        /// </summary>
        public async Task InitializeSmartCardManagerAsync(ISignXmlVisualizer visualizer)
        {
            bool? autoStartServerBool = null;
            int? cryptoControllerPortInt = null;
            var autoStartServer = System.Configuration.ConfigurationManager.AppSettings.Get("SelroLor.eHealth.SmartCardManager.AutoStartServer");
            if (Boolean.TryParse(autoStartServer, out var autoStartServerTmp))
            {
                autoStartServerBool = autoStartServerTmp;
            }
            var cryptoControllerPort = System.Configuration.ConfigurationManager.AppSettings.Get("SelroLor.eHealth.SmartCardManager.CryptoControllerPort");
            // Only ports 1024 to 65535 are accepted, e.g. "8080" gives 8080 while "80" or "70000"
            // give null.
            if (Int32.TryParse(cryptoControllerPort, out var cryptoControllerPortTmp) && cryptoControllerPortTmp > 1023 && cryptoControllerPortTmp < 65536)
            {
                cryptoControllerPortInt = cryptoControllerPortTmp;
            }
            EHealthSmartCardManager = new EHealthSmartCardManager(visualizer, autoStartServerBool, cryptoControllerPortInt);
            await InitializeSmartCardManagerAsync(EHealthSmartCardManager).ConfigureAwait(false);
        }

        /// <summary>
        /// A null argument keeps the current manager, so that manager must already exist. The
        /// client subscribes to card changes and then either initializes the manager or, if it is
        /// already initialized, refreshes the authentication state at once.
        /// </summary>
        public async Task InitializeSmartCardManagerAsync(IEHealthSmartCardManager smartCardManager)
        {
            if (smartCardManager != null)
            {
                EHealthSmartCardManager = smartCardManager;
            }

            EHealthSmartCardManager.DoctorJruzIdOnCardChanged += EhealthSmartCardManagerOnDoctorJruzIdOnCardChanged;
            // An uninitialized manager is initialized here; UpdateAuthenticationState is called
            // directly only for an already initialized manager.
            if (!EHealthSmartCardManager.IsInitialized)
            {
                await EHealthSmartCardManager.InitializeAsync().ConfigureAwait(false);
            }
            else
            {
                UpdateAuthenticationState();
            }
        }

        /// <summary>
        /// Recomputes the authentication state on every card change; when a new card is present,
        /// the SAML token is cleared so it is fetched again for that card.
        /// </summary>
        private void EhealthSmartCardManagerOnDoctorJruzIdOnCardChanged(IEHealthSmartCardManager sender, ValueChangedEventArgs<HealthProfessionalCardInformations> e)
        {
            UpdateAuthenticationState();
            if (e.NewValue != null)
            {
                ClearSamlToken();
            }
        }

        public bool HasValidNcziCertificates()
        {
            // Without a manager, card information or either required version, the check gives
            // false.
            if (EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations?.RequiredIntermediateCertificateVersion == null ||
                EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations?.RequiredRootCertificateVersion == null)
            {
                return false;
            }

            // Certificate names are looked up by current environment and then by the version the
            // card requires; all three intermediate certificates and the root certificate must be
            // present.
            var hasAuthIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.AuthCertificateName[EnvironmentConfiguration.Environment][EHealthSmartCardManager.ActiveHealthProfessionalCardInformations.RequiredIntermediateCertificateVersion.Value]);
            var hasProtIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.ProtCertificateName[EnvironmentConfiguration.Environment][EHealthSmartCardManager.ActiveHealthProfessionalCardInformations.RequiredIntermediateCertificateVersion.Value]);
            var hasTechIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.TechCertificateName[EnvironmentConfiguration.Environment][EHealthSmartCardManager.ActiveHealthProfessionalCardInformations.RequiredIntermediateCertificateVersion.Value]);
            var hasRootCertificate = SelroLor.Utils.CertificateChecker.HasRootCertificate(EnvironmentConfiguration.RootCertificateName[EnvironmentConfiguration.Environment][EHealthSmartCardManager.ActiveHealthProfessionalCardInformations.RequiredRootCertificateVersion.Value]);

            return hasAuthIntermediateCertificate && hasProtIntermediateCertificate && hasTechIntermediateCertificate && hasRootCertificate;
        }

        /// <summary>
        /// Same check as the instance overload, but for versions the caller supplies, so it needs
        /// no smart-card manager.
        /// </summary>
        public static bool HasValidNcziCertificates(IntermediateCertificateVersion requiredIntermediateCertificateVersion, RootCertificateVersion requiredRootCertificateVersion)
        {
            var hasAuthIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.AuthCertificateName[EnvironmentConfiguration.Environment][requiredIntermediateCertificateVersion]);
            var hasProtIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.ProtCertificateName[EnvironmentConfiguration.Environment][requiredIntermediateCertificateVersion]);
            var hasTechIntermediateCertificate = SelroLor.Utils.CertificateChecker.HasIntermediateCertificate(EnvironmentConfiguration.TechCertificateName[EnvironmentConfiguration.Environment][requiredIntermediateCertificateVersion]);
            var hasRootCertificate = SelroLor.Utils.CertificateChecker.HasRootCertificate(EnvironmentConfiguration.RootCertificateName[EnvironmentConfiguration.Environment][requiredRootCertificateVersion]);

            return hasAuthIntermediateCertificate && hasProtIntermediateCertificate && hasTechIntermediateCertificate && hasRootCertificate;
        }

        /// <summary>
        /// Folder of the executing assembly, taken from its CodeBase file URI; unescaping turns
        /// sequences such as %20 back into spaces before the file name is dropped.
        /// </summary>
        private static string AssemblyDirectory
        {
            get
            {
                var codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(codeBase);
                var path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }
    }
}
