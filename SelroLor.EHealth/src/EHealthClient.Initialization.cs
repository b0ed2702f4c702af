/*
 * Sets up and runs the client's infrastructure: environment selection, an in-memory consent cache,
 * database-backed data providers, mock responses and a background queue that sends requests one at
 * a time. The constructor marks the system offline, reads the environment from app settings,
 * creates the cache and service caller, and then starts the queue consumer, which awaits
 * SendRequestAsync for each queued request in the order the requests were added. Offline and
 * online mode share _canSendRequest, SystemOfflineCounter and _systemOfflineCts. Each offline
 * entry lengthens an exponential wait, after which sending is allowed again, and online mode
 * resets the counter. The initialization helpers fill HealthProfessionalInformations, whose
 * professional identifier starts every consent cache key, so InitializeHealthProfessional has to
 * run before consents are cached or checked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using EmbedIO;
using Newtonsoft.Json;
using NLog;
using ServiceStack.Caching;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Data;
using SelroLor.EHealth.Data.Providers;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.EHealth.Service;
using SelroLor.Utils;
using SelroLor.Utils.Database;

namespace SelroLor.EHealth
{
    public partial class EHealthClient : IClient
    {
        /// <summary>
        /// Gate for outgoing requests. It is cleared whenever offline mode is entered while
        /// scheduled tasks may run. It is set again either by the backoff task once its wait ends,
        /// or directly by SetSystemToOnlineMode after an authentication outage.
        /// </summary>
        private bool _canSendRequest = false;
        /// <summary>
        /// Unbounded queue backed by the default ConcurrentQueue, so requests are taken in the
        /// order they were added. After Dispose calls CompleteAdding, further adds throw
        /// InvalidOperationException.
        /// </summary>
        private readonly BlockingCollection<EhRequestCore> _waitingRequestQueue = new BlockingCollection<EhRequestCore>();
        /// <summary>
        /// Belongs to the current consumer loop. StartRequestEnumeration cancels and replaces it,
        /// so only the newest loop keeps taking items.
        /// </summary>
        private CancellationTokenSource _requestQueueCancellation = new CancellationTokenSource();

        /// <summary>
        /// Canned replies keyed by request type; adding a second reply for the same type replaces
        /// the first.
        /// </summary>
        public IDictionary<RequestType, eHtalkMessage> MockResponses { get; } = new Dictionary<RequestType, eHtalkMessage>();

        public EHealthClient()
        {
            // Starts offline before any environment, cache or caller exists.
            IsSystemOffline = true;
            // Called with no argument, so the environment comes from the
            // SelroLor.eHealth.Environment app setting. Logger calls there use ?. and tolerate a
            // missing logger.
            InitializeEnvironment();
            InitializeCache();
            ServiceCaller = new ServiceCaller();
            // Started last so that the consumer runs only after the cache and service caller
            // exist.
            StartRequestEnumeration();
        }

        /// <summary>
        /// Runs one background consumer that takes queued requests and awaits SendRequestAsync for
        /// each in turn, so this loop has at most one request in flight. If the token is cancelled
        /// while the loop waits, GetConsumingEnumerable throws OperationCanceledException and the
        /// task ends. After CompleteAdding, the loop ends once the queue is empty.
        /// </summary>
        public void StartRequestEnumeration()
        {
            // A previous consumer is told to stop before a new token is made. That consumer stops
            // waiting for items as soon as its token is cancelled.
            _requestQueueCancellation?.Cancel();
            _requestQueueCancellation = new CancellationTokenSource();
            var ct = _requestQueueCancellation.Token;
            // Passing the token to Task.Run as well means the loop never starts if a later call
            // cancels it before the task is scheduled.
            Task.Run(async () =>
            {
                foreach (var request in _waitingRequestQueue.GetConsumingEnumerable(ct))
                {
                    // An item already taken when cancellation is seen is still sent before the
                    // loop stops, since it is no longer in the queue.
                    if (ct.IsCancellationRequested)
                    {
                        await this.SendRequestAsync(request).ConfigureAwait(false);
                        break;
                    }
                    // Only items taken before cancellation are logged; the cancelled branch above
                    // sends without logging.
                    Logger?.Debug("Calling request " + request.ReadableName + " from ");
                    await this.SendRequestAsync(request).ConfigureAwait(false);
                }
            }, _requestQueueCancellation.Token);
        }
        /// <summary>
        /// Order matters. The client is first removed from the scheduler, then CompleteAdding
        /// rejects further Add calls, and Cancel makes a waiting consumer stop. The token source is
        /// disposed only after the consumer has been signalled.
        /// </summary>
        public void Dispose()
        {
            TaskScheduler?.RemoveClient(ClientId);
            _waitingRequestQueue.CompleteAdding();
            _requestQueueCancellation?.Cancel();
            _requestQueueCancellation?.Dispose();
        }

        #region public events

        public event EHealthDbUpdateStartedHandler EHealthDbUpdateStarted;
        public event EHealthDbUpdateCompletedHandler EHealthDbUpdateCompleted;
        public event HealthProfessionalInformationsChangedHandler HealthProfessionalInformationsChanged;
        /// <summary>
        /// Calls each subscriber separately from the invocation list, so a throwing handler does
        /// not stop later handlers from running. The exception is logged and swallowed and never
        /// reaches the code that raised the change.
        /// </summary>
        protected virtual void InvokeHealthProfessionalInformationsChanged(ValueChangedEventArgs<HealthProfessionalInformations> e)
        {
            // Returning on null covers the case with no subscribers, where calling
            // GetInvocationList would throw NullReferenceException.
            if (HealthProfessionalInformationsChanged == null) return;
            foreach (var d in HealthProfessionalInformationsChanged.GetInvocationList())
            {
                if (d is HealthProfessionalInformationsChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {HealthProfessionalInformationsChanged}.");
                    }
            }
        }

        public event AuthenticationStateChangedHandler AuthenticationStateChanged;
        /// <summary>
        /// Same per-handler isolation as the other invokers: a failing subscriber only produces a
        /// log entry.
        /// </summary>
        protected virtual void InvokeAuthenticationStateChanged(ValueChangedEventArgs<AuthenticationState> e)
        {
            if (AuthenticationStateChanged == null) return;
            foreach (var d in AuthenticationStateChanged.GetInvocationList())
            {
                if (d is AuthenticationStateChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {AuthenticationStateChanged}.");
                    }
            }
        }

        public event IsAuthenticatingChangedHandler IsAuthenticatingChanged;
        protected virtual void InvokeIsAuthenticatingChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsAuthenticatingChanged == null) return;
            foreach (var d in IsAuthenticatingChanged.GetInvocationList())
            {
                if (d is IsAuthenticatingChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsAuthenticatingChanged}.");
                    }
            }
        }
        public event IsCallingServiceChangedHandler IsCallingServiceChanged;
        protected virtual void InvokeIsCallingServiceChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsCallingServiceChanged == null) return;
            foreach (var d in IsCallingServiceChanged.GetInvocationList())
            {
                if (d is IsCallingServiceChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsCallingServiceChanged}.");
                    }
            }
        }
        public event IsGettingSamlTokenChangedHandler IsGettingSamlTokenChanged;
        protected virtual void InvokeIsGettingSamlTokenChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsGettingSamlTokenChanged == null) return;
            foreach (var d in IsGettingSamlTokenChanged.GetInvocationList())
            {
                if (d is IsGettingSamlTokenChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsGettingSamlTokenChanged}.");
                    }
            }
        }
        public event IsSystemOfflineChangedHandler IsSystemOfflineChanged;
        protected virtual void InvokeIsSystemOfflineChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsSystemOfflineChanged == null) return;
            foreach (var d in IsSystemOfflineChanged.GetInvocationList())
            {
                if (d is IsSystemOfflineChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsSystemOfflineChanged}.");
                    }
            }
        }
        public event SystemOfflineUntilChangedHandler SystemOfflineUntilChanged;
        /// <summary>
        /// The arguments use DateTime? because SystemOfflineUntil can be null;
        /// SetSystemToOnlineMode sets it to null.
        /// </summary>
        protected virtual void InvokeSystemOfflineUntilChanged(ValueChangedEventArgs<DateTime?> e)
        {
            if (SystemOfflineUntilChanged == null) return;
            foreach (var d in SystemOfflineUntilChanged.GetInvocationList())
            {
                if (d is SystemOfflineUntilChangedHandler handler)
                    try
                    {
                        handler(this, e);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {SystemOfflineUntilChanged}.");
                    }
            }
        }

        #endregion

        /// <summary>
        /// Parses the XML as one eHtalkMessage and stores it for the request type. Malformed XML,
        /// or a root element that does not match, makes XmlSerializer throw
        /// InvalidOperationException, and then nothing is stored.
        /// </summary>
        public void AddMockResponseXmlString(RequestType requestType, string xml)
        {
            var serializer = new XmlSerializer(typeof(eHtalkMessage));
            using (TextReader textReader = new StringReader(xml))
            {
                var result = (eHtalkMessage)serializer.Deserialize(textReader);
                MockResponses[requestType] = result;
            }
        }

        /// <summary>
        /// Opens the file through Uri.LocalPath, so it expects a file URI. A path that does not
        /// exist makes File.Open throw FileNotFoundException before anything is stored.
        /// </summary>
        public async Task AddMockResponseXmlFileAsync(RequestType requestType, Uri xmlFile)
        {
            using (var sourceStream = File.Open(xmlFile.LocalPath, FileMode.Open))
            {
                var result = new byte[sourceStream.Length];
                await sourceStream.ReadAsync(result, 0, (int)sourceStream.Length).ConfigureAwait(false);
                // The bytes are decoded as UTF-8 whatever the XML declaration says, then parsed by
                // AddMockResponseXmlString.
                AddMockResponseXmlString(requestType, Encoding.UTF8.GetString(result));
            }
        }

        #region offline mode

        /// <summary>
        /// Marks the system offline and, when scheduled tasks may run, blocks sending. An
        /// authentication outage starts no timer, so sending stays blocked until
        /// SetSystemToOnlineMode reopens it. Other outages get an exponential backoff timer.
        /// </summary>
        private void SetSystemToOfflineMode(bool isAuthenticationOffline = false)
        {
            IsSystemOffline = true;
            // When scheduled tasks are not allowed, only the offline flag changes; the counter,
            // deadline and send gate keep their values.
            if (!CanRunScheduledTask) { return; }
            _canSendRequest = false;

            if (isAuthenticationOffline)
            {
                this.DisposeSystemOfflineCts();
                _canSendRequest = false;
            }
            else
            {
                TimeSpan waitTime;
                // The wait doubles with each consecutive offline entry: counter 0 waits 1× the
                // base, counter 3 waits 8× and counter 5 waits 32×. From counter 6 onward the
                // fixed maximum is used instead.
                if (this.SystemOfflineCounter > 5)
                {
                    waitTime = TimeSpan.FromMilliseconds(MaxOfflineModeWaitTimeInMilliseconds);
                }
                else
                {
                    waitTime = TimeSpan.FromMilliseconds(Math.Pow(2, this.SystemOfflineCounter) * BaseOfflineModeWaitTimeInMilliseconds);
                }
                // Incremented after the wait is computed, so the first outage uses 2^0 times the
                // base.
                this.SystemOfflineCounter += 1;
                // The deadline is local wall-clock time, taken from DateTime.Now.
                this.SystemOfflineUntil = DateTime.Now.Add(waitTime);
                // Any earlier timer is cancelled first, so two backoff tasks cannot both reopen
                // the gate.
                DisposeSystemOfflineCts();
                _systemOfflineCts = new CancellationTokenSource();
                // When the delay completes, the gate reopens. If DisposeSystemOfflineCts cancels
                // the token first, Task.Delay throws TaskCanceledException and the flag is left
                // unchanged.
                Task.Run(async () =>
                {
                    await Task.Delay(waitTime, this._systemOfflineCts.Token).ConfigureAwait(false);
                    this._canSendRequest = true;
                });
            }
        }

        /// <summary>
        /// Cancels and releases the backoff timer, then clears the field so a later call does
        /// nothing. Any exception is logged instead of thrown, so the mode switch that called it
        /// carries on.
        /// </summary>
        private void DisposeSystemOfflineCts()
        {
            try
            {
                _systemOfflineCts?.Cancel();
                _systemOfflineCts?.Dispose();
                _systemOfflineCts = null;
            }
            catch (Exception e)
            {
                Logger?.Error(e);
            }
        }

        /// <summary>
        /// After an authentication outage the gate is opened directly, because that mode started no
        /// timer; otherwise the pending backoff timer is cancelled. In both cases the flag,
        /// deadline and counter are reset, so the next outage starts again at the base wait.
        /// </summary>
        private void SetSystemToOnlineMode(bool isAuthenticationOffline = false)
        {
            if (isAuthenticationOffline)
            {
                this._canSendRequest = true;
            }
            else
            {
                DisposeSystemOfflineCts();
            }

            this.IsSystemOffline = false;
            this.SystemOfflineUntil = null;
            this.SystemOfflineCounter = 0;
        }

        #endregion

        #region authentication
        /// <summary>
        /// Refreshes the authentication state first, then returns at once when already
        /// authenticated or when responses are mocked. Otherwise a present card leads to a SAML
        /// token request. Without a card, the offline authentication state is updated and EHC-30205
        /// is thrown.
        /// </summary>
        private void Authenticate()
        {
            UpdateAuthenticationState();
            if (IsAuthenticated || GlobalConfiguration.ShouldMockResponses) return;

            if (HasCard)
            {
                // A failed token request throws, so it surfaces to the caller instead of being
                // treated as success.
                InitializeSamlToken();
                return;
            }

            // Updated before throwing, so the client's offline state reflects the missing card
            // even though the caller gets an exception.
            UpdateAuthenticationOfflineState();

            var error = EhErrorManager.GetErrorFromCode("EHC-30205", null);
            Logger?.Error(error.Message);
            throw new EhException(error);
        }

        #endregion authentication


        #region cache

        /// <summary>
        /// Created by InitializeCache during construction. The ?. calls below treat a null client
        /// as holding no consent and skip writes to it.
        /// </summary>
        private ICacheClient CacheClient { get; set; }

        /// <summary>
        /// Caches each consent type the request granted, for 25 minutes, under a key made of the
        /// professional identifier, the IdPrZs value and the type name joined together. For
        /// example, professional P1, IdPrZs X9 and OsobnyUcetPoistenca give
        /// P1X9OsobnyUcetPoistenca. A request with an error writes nothing. Types that were not
        /// granted are not written, so an earlier true entry for them stays until it expires.
        /// </summary>
        private void SetPatientConsentCache(ZapisSuhlasOsobyPrePzsRequest request)
        {
            if (request.HasError) return;

            var typySuhlasu = request.RequestParams.PrideleneTypySuhlasu;
            // Depends on HealthProfessionalInformations having been filled by
            // InitializeHealthProfessional, because its professional identifier starts every key.
            string cacheKey = this.HealthProfessionalInformations.HealthProfessional.Value + request.RequestParams.IdPrZs.Value;
            if (typySuhlasu.KontaktneIceUdaje)
            {
                // The :G format writes the enum member name, so these keys match the ones built in
                // HasCachedConsent.
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.KontaktneIceUdaje:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.OsobnyUcetPoistenca)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.OsobnyUcetPoistenca:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.PoznamkyPacienta)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.PoznamkyPacienta:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.VolnopredajneLieky)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.VolnopredajneLieky:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.MedikacnaHistoria)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.MedikacnaHistoria:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.LekarskePredpisyPoukazy)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.LekarskePredpisyPoukazy:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.PacientskySumar)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.PacientskySumar:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.Ockovania)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.Ockovania:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.LaboratorneZiadankyVysledky)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.LaboratorneZiadankyVysledky:G}", true, TimeSpan.FromMinutes(25));
            }
            if (typySuhlasu.VysetreniaLekarskeSpravy)
            {
                CacheClient?.Set($"{cacheKey}{TypSuhlasu.VysetreniaLekarskeSpravy:G}", true, TimeSpan.FromMinutes(25));
            }
        }

        /// <summary>
        /// Builds the same key as SetPatientConsentCache. A missing or expired entry reads as false
        /// through Get&lt;bool&gt;, and a null cache client also gives false.
        /// </summary>
        public bool HasCachedConsent(string patientJruzId, TypSuhlasu typSuhlasu)
        {
            string cacheKey = this.HealthProfessionalInformations.HealthProfessional.Value + patientJruzId;
            return CacheClient?.Get<bool>($"{cacheKey}{typSuhlasu:G}") ?? false;
        }

        /// <summary>
        /// Uses the entity's Value as the patient identifier, so it matches entries written with
        /// the same identifier string.
        /// </summary>
        public bool HasCachedConsent(JruzEntity patient, TypSuhlasu typSuhlasu)
        {
            return this.HasCachedConsent(patient.Value, typSuhlasu);
        }

        /// <summary>
        /// Returns true only if every type flagged in typySuhlasuOsoby has a cached true entry,
        /// stopping at the first miss. For example, requesting MedikacnaHistoria and Ockovania with
        /// only Ockovania cached gives false. With no type flagged, the method returns true.
        /// </summary>
        public bool HasCachedConsent(string patientJruzId, TypySuhlasuOsoby typySuhlasuOsoby)
        {
            string cacheKey = this.HealthProfessionalInformations.HealthProfessional.Value + patientJruzId;

            if (typySuhlasuOsoby.KontaktneIceUdaje && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.KontaktneIceUdaje:G}") ?? false)) return false;
            if (typySuhlasuOsoby.OsobnyUcetPoistenca && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.OsobnyUcetPoistenca:G}") ?? false)) return false;
            if (typySuhlasuOsoby.PoznamkyPacienta && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.PoznamkyPacienta:G}") ?? false)) return false;
            if (typySuhlasuOsoby.VolnopredajneLieky && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.VolnopredajneLieky:G}") ?? false)) return false;
            if (typySuhlasuOsoby.MedikacnaHistoria && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.MedikacnaHistoria:G}") ?? false)) return false;
            if (typySuhlasuOsoby.LekarskePredpisyPoukazy && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.LekarskePredpisyPoukazy:G}") ?? false)) return false;
            if (typySuhlasuOsoby.PacientskySumar && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.PacientskySumar:G}") ?? false)) return false;
            if (typySuhlasuOsoby.Ockovania && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.Ockovania:G}") ?? false)) return false;
            if (typySuhlasuOsoby.LaboratorneZiadankyVysledky && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.LaboratorneZiadankyVysledky:G}") ?? false)) return false;
            if (typySuhlasuOsoby.VysetreniaLekarskeSpravy && !(CacheClient?.Get<bool>($"{cacheKey}{TypSuhlasu.VysetreniaLekarskeSpravy:G}") ?? false)) return false;
            return true;
        }

        public bool HasCachedConsent(JruzEntity patient, TypySuhlasuOsoby typySuhlasuOsoby)
        {
            return this.HasCachedConsent(patient.Value, typySuhlasuOsoby);
        }

        /// <summary>
        /// Only these two lookup requests can be answered locally, and both need DataProvider,
        /// which stays null until InitializeDataProvider assigns it.
        /// </summary>
        private bool CanCheckCache(EhRequestCore request)
        {
            return DataProvider != null &&
                (request is DajJruzIdentifikatorRequest || request is DajRodneCisloPrZsRequest);
        }

        /// <summary>
        /// On a cache hit, writes the cached value into the request's response, raises the finished
        /// event marked as not coming from the server, and returns true. A miss, an unsupported
        /// request or a missing provider returns false and leaves the request untouched.
        /// </summary>
        private async Task<bool> CheckCachedValuesAndRaiseEventAsync(EhRequestCore requestCore)
        {

            if (!CanCheckCache(requestCore)) return false;

            switch (requestCore)
            {
                case DajJruzIdentifikatorRequest request:
                    {
                        var cachedEntry = await this.DataProvider.GetJruzEntityFromCacheAsync(request.RequestParams.TypHladanehoIdentifikatora, request.RequestParams.ZadanyIdentifikator).ConfigureAwait(false);
                        if (cachedEntry != null)
                        {
                            request.SetResponseParams(new DajJruzIdentifikatorVystup() { Identifikator = cachedEntry });
                            await this.RaiseRequestFinishedEventAsync(request, isFromServer: false).ConfigureAwait(false);
                            return true;
                        }
                    }
                    break;
                case DajRodneCisloPrZsRequest request:
                    {
                        var cachedEntry = await this.DataProvider.GetIsPzsIdFromCacheAsync(request.RequestParams.IdPrZs).ConfigureAwait(false);
                        if (cachedEntry != null)
                        {
                            // With checkValidity false, the stored string is wrapped as a
                            // BirthNumber without being validated.
                            request.SetResponseParams(new DajRodneCisloPrZsVystup() { RodneCisloPrZs = new BirthNumber(cachedEntry, checkValidity: false) });
                            await this.RaiseRequestFinishedEventAsync(request, isFromServer: false).ConfigureAwait(false);
                            return true;
                        }
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// The cache lives in this process and belongs to this instance, so cached consents are not
        /// shared with other client instances.
        /// </summary>
        private void InitializeCache()
        {
            CacheClient = new MemoryCacheClient();
        }

        #endregion cache
        #region inicializacia

        /// <summary>
        /// Pokiaľ se nechá prázdne, používa se na evničení nastavení App.config sekcie "SelroLor.eHealth.Environment", inak prod
        /// </summary>
        public void InitializeEnvironment(EnvironmentConfiguration.EnvironmentType? environmentType = null)
        {
            // An explicit environment takes priority and skips both the app-setting read and the
            // debug log. The switch matches PREPROD case-sensitively, so a setting of "preprod" or
            // a missing setting selects Prod.
            if (environmentType.HasValue)
            {
                EnvironmentConfiguration.Environment = environmentType.Value;
            }
            else
            {
                var environmentString = ConfigurationManager.AppSettings.Get("SelroLor.eHealth.Environment");

                switch (environmentString)
                {
                    case "PREPROD":
                        EnvironmentConfiguration.Environment = EnvironmentConfiguration.EnvironmentType.Preprod;
                        break;
                    default:
                        EnvironmentConfiguration.Environment = EnvironmentConfiguration.EnvironmentType.Prod;
                        break;
                }

                // Each logged value is read from a per-environment dictionary indexed by the
                // chosen environment.
                Logger?.Debug($"Environment={EnvironmentConfiguration.Environment}");
                Logger?.Debug($"ServiceAddress={EnvironmentConfiguration.ServiceAddress[EnvironmentConfiguration.Environment]}");
                Logger?.Debug($"ServiceIdentifier={EnvironmentConfiguration.ServiceIdentifier[EnvironmentConfiguration.Environment]}");
                Logger?.Debug($"IssuerName={EnvironmentConfiguration.IssuerName[EnvironmentConfiguration.Environment]}");
                Logger?.Debug($"SslViaBehaviorUri={EnvironmentConfiguration.SslViaBehaviorUri[EnvironmentConfiguration.Environment]}");
                Logger?.Debug($"EsbExtCertificateName={EnvironmentConfiguration.EsbExtCertificateName[EnvironmentConfiguration.Environment]}");
            }
        }

        /// <summary>
        /// Pre offline cache číselníkov
        /// </summary>
        public void InitializeCodingSchemeDataProvider(string connectionString, DbConnectionType dbConnectionType)
        {
            // Any failure, including an unsupported connection type, is logged and rethrown with
            // throw; so the stack trace is kept, and the previously assigned provider stays in
            // place.
            try
            {
                switch (dbConnectionType)
                {
                    case DbConnectionType.MySql:
                        this.CodingSchemeDataProvider = new EHealthCodingSchemeDataProviderMySql(connectionString);
                        break;
                    case DbConnectionType.Sqlite:
                        this.CodingSchemeDataProvider = new EHealthCodingSchemeDataProviderSqlite(connectionString);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(dbConnectionType), dbConnectionType, null);
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, "Nepodarilo sa vytvoriť EHealth data provider pre číselníky.");
                throw;
            }
        }

        /// <summary>
        /// Pre offline cache dát z EH
        /// </summary>
        public void InitializeDataProvider(string connectionString, DbConnectionType dbConnectionType)
        {
            try
            {
                switch (dbConnectionType)
                {
                    case DbConnectionType.MySql:
                        // The event fields are passed as their current delegate values, so only
                        // handlers subscribed before this call reach the provider; later
                        // subscriptions are not seen by it.
                        this.DataProvider = new EHealthDataProviderMySql(connectionString, EHealthDbUpdateStarted, EHealthDbUpdateCompleted);
                        break;
                    case DbConnectionType.Sqlite:
                        this.DataProvider = new EHealthDataProviderSqlite(connectionString, EHealthDbUpdateStarted, EHealthDbUpdateCompleted);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(dbConnectionType), dbConnectionType, null);
                }
                // Runs right after creation so the schema is upgraded before any cache read or
                // write. If it throws, DataProvider has already been assigned, but the exception
                // still propagates to the caller.
                this.DataProvider.UpgradeDatabase();

            }
            catch (Exception e)
            {
                Logger?.Error(e, "Nepodarilo sa vytvoriť EHealth data provider pre EH dáta.");
                throw;
            }
        }

        /// <summary>
        /// Stores the mapping from the provider code to its Jruz entity in the data provider's
        /// cache. Without a provider it does nothing and returns false.
        /// </summary>
        public async Task<bool> InitializeOupzsAsync(string oupzsPCode, string oupzsJruzId, string oupzsName = null)
        {
            if (this.DataProvider == null) return false;

            var oupzsEntity = JruzEntity.Oupzs(oupzsJruzId);
            return await this.DataProvider.SetJruzEntityToCacheAsync(oupzsEntity, oupzsPCode).ConfigureAwait(false);
        }


        /// <summary>
        /// Same as InitializeOupzsAsync, except that the entity is built through JruzEntity.ZPr.
        /// </summary>
        public async Task<bool> InitializeZPrAsync(string zprACode, string zprJruzId, string zprName = null)
        {
            if (this.DataProvider == null) return false;

            var zprEntity = JruzEntity.ZPr(zprJruzId);
            return await this.DataProvider.SetJruzEntityToCacheAsync(zprEntity, zprACode).ConfigureAwait(false);
        }

        /// <summary>
        /// Holds IsAuthenticating true while the new professional data is installed. The change
        /// event is raised with the old and new values before UpdateAuthenticationState recomputes
        /// the state from them.
        /// </summary>
        public void InitializeHealthProfessional(JruzEntity healthProfessional, JruzEntity department,
            JruzCodingSchemeEntry healthProfessionalSpecialization, JruzCodingSchemeEntry departmentSpecialization)
        {
            this.IsAuthenticating = true;

            // Captured before replacement so that handlers receive both the old and the new
            // values.
            var previousInformations = this.HealthProfessionalInformations;

            this.HealthProfessionalInformations = new HealthProfessionalInformations(healthProfessional, department,
                healthProfessionalSpecialization, departmentSpecialization);
            InvokeHealthProfessionalInformationsChanged(new ValueChangedEventArgs<HealthProfessionalInformations>(previousInformations, HealthProfessionalInformations));

            this.UpdateAuthenticationState();

            this.IsAuthenticating = false;
        }

        /// <summary>
        /// Získa JruzEntity pre daný PCode. Pokiaľ nie je za daným Pcode nič nájdené v číselníkoch, 
        /// vyhodí EhException.
        /// </summary>
        /// <exception cref="EhException">Ak nie je nič nájdené pre dané parametre alebo pri ostatných vyhodených exceptions.</exception>
        private async Task<JruzEntity> InitializeDepartmentAsync(string departmentCode)
        {
            // Lookup order is the coding scheme provider first, then the data provider cache under
            // a fixed identifier type. A hit in the cache is stored again through
            // InitializeOupzsAsync under the same code.
            try
            {
                var department = await this.CodingSchemeDataProvider.GetOupzsJruzEntityAsync(departmentCode).ConfigureAwait(false);
                if (department == null && this.DataProvider != null)
                {
                    department = await this.DataProvider.GetJruzEntityFromCacheAsync("1.3.158.00165387.100.40.70", departmentCode).ConfigureAwait(false);
                    if (department != null)
                    {
                        await this.InitializeOupzsAsync(departmentCode, department.Value.Value).ConfigureAwait(false);
                    }
                }

                // A null result after both lookups, or after the cache fallback was skipped
                // because DataProvider is null, ends in EHC-10404 with the code in the message.
                if (department == null)
                {
                    var error = EhErrorManager.GetErrorFromCode("EHC-10404", departmentCode);
                    Logger?.Error(error.Message);
                    throw new EhException(error);
                }

                return department.Value;
            }
            catch (EhException)
            {
                // Both failure paths clear IsAuthenticating, so a caller that set it is not left
                // in the authenticating state. An EhException passes through unchanged. Any other
                // exception is wrapped in EHC-10404 with the original as the inner exception, for
                // example a NullReferenceException when CodingSchemeDataProvider was never
                // initialized.
                this.IsAuthenticating = false;
                throw;
            }
            catch (Exception exception)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10404", departmentCode);
                Logger?.Error(exception, error.Message);
                this.IsAuthenticating = false;
                throw new EhException(error, exception);
            }
        }

        /// <summary>
        /// Získa JruzCodingSchemeEntry pre daný PCode v čísleníku ZdravotnickaOdbornost. 
        /// Pokiaľ nie je za daným Pcode nič nájdené v číselníkoch, 
        /// vyhodí EhException.
        /// </summary>
        /// <exception cref="EhException">Ak nie je nič nájdené pre dané parametre alebo pri ostatných vyhodených exceptions.</exception>
        private async Task<JruzCodingSchemeEntry> InitializeHealthProfessionalSpecializationAsync(string healthProfessionalSpecializationCode, int? overridenSpecializationVersion = null)
        {
            // The optional version override is passed straight to the provider. Every failure
            // clears IsAuthenticating before it propagates, as in InitializeDepartmentAsync.
            try
            {
                var specialization = await this.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync(JruzType.ZdravotnickaOdbornost, healthProfessionalSpecializationCode, overridenSpecializationVersion).ConfigureAwait(false);

                if (specialization == null)
                {
                    var error = EhErrorManager.GetErrorFromCode("EHC-10405", healthProfessionalSpecializationCode);
                    Logger?.Error(error.Message);
                    throw new EhException(error);
                }

                return specialization.Value;
            }
            catch (EhException)
            {
                this.IsAuthenticating = false;
                throw;
            }
            catch (Exception exception)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10405", healthProfessionalSpecializationCode);
                Logger?.Error(exception, error.Message);
                this.IsAuthenticating = false;
                throw new EhException(error, exception);
            }
        }

        /// <summary>
        /// Získa JruzCodingSchemeEntry pre daný PCode v čísleníku OdborneZameranieVZariadeni. 
        /// Pokiaľ nie je za daným Pcode nič nájdené v číselníkoch, 
        /// vyhodí EhException.
        /// </summary>
        /// <exception cref="EhException">Ak nie je nič nájdené pre dané parametre alebo pri ostatných vyhodených exceptions.</exception>
        private async Task<JruzCodingSchemeEntry> InitializeDepartmentSpecializationAsync(string departmentSpecializationCode, int? overridenSpecializationVersion = null)
        {

            // Error EHC-10403 takes two arguments, a fixed description and the code, unlike the
            // single-argument codes used by the other lookups.
            try
            {
                var departmentSpecialization = await this.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync(JruzType.OdborneZameranieVZariadeni, departmentSpecializationCode, overridenSpecializationVersion).ConfigureAwait(false);

                if (departmentSpecialization == null)
                {
                    var error = EhErrorManager.GetErrorFromCode("EHC-10403", "zdravotnícku odbornosť",
                        departmentSpecializationCode);
                    Logger?.Error(error.Message);
                    throw new EhException(error);
                }

                return departmentSpecialization.Value;
            }
            catch (EhException)
            {
                this.IsAuthenticating = false;
                throw;
            }
            catch (Exception exception)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10403", "zdravotnícku odbornosť",
                    departmentSpecializationCode);
                Logger?.Error(exception, error.Message);
                this.IsAuthenticating = false;
                throw new EhException(error, exception);
            }
        }
        #endregion
    }
}
