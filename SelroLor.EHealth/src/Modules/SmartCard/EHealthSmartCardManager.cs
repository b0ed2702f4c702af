/*
 * Tracks the smart cards in the attached readers, tells patient eID cards apart from health
 * professional cards, reads their identity data and publishes every change through events.
 * InitializeAsync gets the card manager, subscribes to reader insertions and registers the cards
 * already present. Later insertions arrive through SmartCardReaderStateChangedHandler, which feeds
 * the same RegisterSmartCard path. A card that is read successfully is stored under its reader
 * with an Ejected handler, and ejecting it runs UnregisterSmartCard, which clears the matching
 * active card and raises the ejection event. Reading a health professional card can start a local
 * EmbedIO web server that hosts EncryptionController, and ejecting that card stops the server
 * again.
 */
using BspConsulting.Security.SmartCards;
using EmbedIO;
using SelroLor.EHealth.Api;
using SelroLor.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Modules.SmartCard
{
    using SmartCard = BspConsulting.Security.SmartCards.SmartCard;

    /// <summary>
    /// Holds at most one active patient card and one active health professional card, each paired
    /// with the information read from it. Their setters are private, so state changes only through
    /// initialization, registration and unregistration, and the change-notifying properties raise
    /// their events on each change.
    /// </summary>
    public class EHealthSmartCardManager : IEHealthSmartCardManager, IDisposable
    {
        #region Constants

        /// <summary>
        /// Card ATR in the dashed hex form that card.ATR is compared with exactly. A card whose ATR
        /// equals this string is handled as a patient eID card; every other card goes through the
        /// certificate-based health professional branch.
        /// </summary>
        private const string EidAttribute = "3B-DF-18-00-81-31-FE-58-00-31-B9-64-05-0E-01-00-73-B4-01-D3-00-00-00-22";
        /// <summary>
        /// Substrings searched for in the CN of the professional certificate's issuer. R1-1 is
        /// tested before R1-2, and whichever matches selects the intermediate certificate version
        /// stored in the card information.
        /// </summary>
        private const string DoctorCardIssuerNameR11 = "R1-1";
        private const string DoctorCardIssuerNameR12 = "R1-2";

        #endregion Constants

        #region Private members

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        private SmartCardManager _smartCardManager;
        /// <summary>
        /// Maps a reader name to the card registered from it, so each reader holds at most one
        /// tracked card. Only cards read successfully as patient or professional cards are added,
        /// and UnregisterSmartCard ignores readers that are missing from here.
        /// </summary>
        private readonly IDictionary<string, SmartCard> _smartCardReaders = new Dictionary<string, SmartCard>();
        /// <summary>
        /// Handed to every EncryptionController that the web server creates.
        /// </summary>
        private ISignXmlVisualizer _signXmlVisualizer;
        /// <summary>
        /// Backing fields for the change-notifying properties below; write through the properties
        /// so that the events fire.
        /// </summary>
        private bool _isServerRunning;
        private bool _isInitialized;
        private bool _isInitializing;
        private HealthProfessionalCardInformations _activeHealthProfessionalCardInformations;
        private PatientInformations _activePatientCardInformations;

        #endregion Private members

        #region Event definitions

        public event EHealthSmartCardManagerDelegates.SmartCardStateChangedHandler SmartCardStateChanged;
        public event EHealthSmartCardManagerDelegates.IsInitializedChangedHandler IsInitializedChanged;
        public event EHealthSmartCardManagerDelegates.IsInitializingChangedHandler IsInitializingChanged;
        public event EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler PatientInformationsOnCardChanged;
        /// <summary>
        /// Raised for changes of ActiveHealthProfessionalCardInformations, with the old and new
        /// information objects.
        /// </summary>
        public event EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler DoctorJruzIdOnCardChanged;
        public event EHealthSmartCardManagerDelegates.IsServerRunningChangedHandler IsServerRunningChanged;

        #region Event invokers

        /// <summary>
        /// Calls each subscriber separately from the invocation list, so a handler that throws is
        /// logged and the remaining handlers still run; the other invokers below follow the same
        /// pattern. Handlers run on the thread that made the change, which can be the web server
        /// task or the async reader handler.
        /// </summary>
        protected virtual void InvokeSmartCardStateChanged(SmartCardEventArgs e)
        {
            if (SmartCardStateChanged == null)
            {
                return;
            }

            foreach (var item in SmartCardStateChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.SmartCardStateChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {SmartCardStateChanged}.");
                }
            }
        }

        protected virtual void InvokeIsInitializedChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsInitializedChanged == null)
            {
                return;
            }

            foreach (var item in IsInitializedChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.IsInitializedChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsInitializedChanged}.");
                }
            }
        }

        protected virtual void InvokeIsInitializingChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsInitializingChanged == null)
            {
                return;
            }

            foreach (var item in IsInitializingChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.IsInitializingChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsInitializingChanged}.");
                }
            }
        }

        protected virtual void InvokePatientInformationsOnCardChanged(ValueChangedEventArgs<PatientInformations> e)
        {
            if (PatientInformationsOnCardChanged == null)
            {
                return;
            }

            foreach (var item in PatientInformationsOnCardChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {PatientInformationsOnCardChanged}.");
                }
            }
        }

        protected virtual void InvokeHealthProfessionalCardInformationsChanged(ValueChangedEventArgs<HealthProfessionalCardInformations> e)
        {
            if (DoctorJruzIdOnCardChanged == null)
            {
                return;
            }

            foreach (var item in DoctorJruzIdOnCardChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {DoctorJruzIdOnCardChanged}.");
                }
            }
        }

        protected virtual void InvokeIsServerRunningChanged(ValueChangedEventArgs<bool> e)
        {
            if (IsServerRunningChanged == null)
            {
                return;
            }

            foreach (var item in IsServerRunningChanged.GetInvocationList())
            {
                if (!(item is EHealthSmartCardManagerDelegates.IsServerRunningChangedHandler handler))
                {
                    continue;
                }

                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {IsServerRunningChanged}.");
                }
            }
        }

        #endregion Event invokers

        #endregion Event definitions

        #region Public properties

        /// <summary>
        /// The setter raises IsServerRunningChanged only when the value actually changes, passing
        /// the old and new values. The web server task sets it to true and StopServer sets it to
        /// false. The setter is public, but setting it only changes the flag and fires the event;
        /// it does not start or stop the server.
        /// </summary>
        public bool IsServerRunning
        {
            get => _isServerRunning;
            set
            {
                if (value == _isServerRunning)
                {
                    return;
                }

                var valueOld = _isServerRunning;
                _isServerRunning = value;
                InvokeIsServerRunningChanged(new ValueChangedEventArgs<bool>(valueOld, value));
            }
        }

        /// <summary>
        /// Set only after a professional card has passed both certificate and identifier reading.
        /// StartServer refuses to run while this is null.
        /// </summary>
        public SmartCard ActiveDoctorCard { get; private set; }
        /// <summary>
        /// Set only after patient data were read for an eID card.
        /// HasMultiplePatientSmartCardsInserted uses this card's reader to block a second patient
        /// card.
        /// </summary>
        public SmartCard ActivePatientCard { get; private set; }

        /// <summary>
        /// Becomes true only at the end of a successful InitializeAsync; any failure leaves it
        /// false.
        /// </summary>
        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (_isInitialized == value)
                {
                    return;
                }

                var valueOld = _isInitialized;
                _isInitialized = value;
                InvokeIsInitializedChanged(new ValueChangedEventArgs<bool>(valueOld, value));
            }
        }

        /// <summary>
        /// True while InitializeAsync runs; each failure path resets it to false before throwing.
        /// </summary>
        public bool IsInitializing
        {
            get => _isInitializing;
            private set
            {
                if (_isInitializing == value)
                {
                    return;
                }

                var valueOld = _isInitializing;
                _isInitializing = value;
                InvokeIsInitializingChanged(new ValueChangedEventArgs<bool>(valueOld, value));
            }
        }

        /// <summary>
        /// The value is compared with == before assignment, so assigning the same object again
        /// raises nothing.
        /// </summary>
        public HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations
        {
            get => _activeHealthProfessionalCardInformations;
            private set
            {
                if (_activeHealthProfessionalCardInformations == value)
                {
                    return;
                }

                var valueOld = _activeHealthProfessionalCardInformations;
                _activeHealthProfessionalCardInformations = value;
                InvokeHealthProfessionalCardInformationsChanged(new ValueChangedEventArgs<HealthProfessionalCardInformations>(valueOld, value));
            }
        }

        /// <summary>
        /// Same change check as above; assigning null after a value raises the patient event with
        /// null as the new value.
        /// </summary>
        public PatientInformations ActivePatientCardInformations
        {
            get => _activePatientCardInformations;
            private set
            {
                if (_activePatientCardInformations == value)
                {
                    return;
                }

                var valueOld = _activePatientCardInformations;
                _activePatientCardInformations = value;
                InvokePatientInformationsOnCardChanged(new ValueChangedEventArgs<PatientInformations>(valueOld, value));
            }
        }

        #endregion Public properties

        #region Private properties

        /// <summary>
        /// When true, reading a professional card starts the web server immediately. It defaults to
        /// true unless the constructor receives a value.
        /// </summary>
        private bool AutoStartServer { get; set; } = true;
        private WebServer WebServer { get; set; }
        /// <summary>
        /// A new source is created on each StartServer call. Its token goes to WebServer.RunAsync,
        /// and StopServer cancels and disposes it.
        /// </summary>
        private CancellationTokenSource WebServerCancellationTokenSource { get; set; }
        private int CryptoControllerPort { get; set; } = 55000;

        #endregion Private properties

        #region Constructor

        /// <summary>
        /// Null arguments keep the defaults of AutoStartServer and CryptoControllerPort. Setting
        /// the three flags to false raises no events, because the backing fields already hold
        /// false. No card access happens here, so InitializeAsync must be called before any card is
        /// tracked.
        /// </summary>
        public EHealthSmartCardManager(
            ISignXmlVisualizer visualizer,
            bool? autoStartServer = default,
            int? cryptoControllerPort = default)
        {
            IsInitialized = false;
            IsInitializing = false;
            IsServerRunning = false;

            _signXmlVisualizer = visualizer;

            if (autoStartServer.HasValue)
            {
                AutoStartServer = autoStartServer.Value;
            }

            if (cryptoControllerPort.HasValue)
            {
                CryptoControllerPort = cryptoControllerPort.Value;
            }
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        ///     Inicializuje objekt <see cref="EHealthSmartCardManager" />.
        /// </summary>
        public async Task InitializeAsync()
        {
            // This order announces a new run: subscribers first see IsInitialized drop, if it was
            // true, and then see IsInitializing rise.
            IsInitialized = false;
            IsInitializing = true;

            try
            {
                // A failure here is reported as the EHC-10501 error wrapped in EhException. Both
                // flags are reset first, so the manager looks uninitialized.
                _smartCardManager = SmartCardManager.GetManager();
            }
            catch (Exception e)
            {
                IsInitialized = false;
                IsInitializing = false;

                var error = EhErrorManager.GetErrorFromCode("EHC-10501");

                Logger?.Error(e, error.Message);

                throw new EhException(error, e);
            }

            // Removing before adding keeps exactly one subscription when InitializeAsync runs more
            // than once. Removing a handler that was never added does nothing.
            _smartCardManager.ReaderStateChanged -= SmartCardReaderStateChangedHandler;
            _smartCardManager.ReaderStateChanged += SmartCardReaderStateChangedHandler;

            // Clears the active cards so the scan can rebuild them. The two information properties
            // raise their change events if they held a value.
            ActiveDoctorCard = null;
            ActiveHealthProfessionalCardInformations = null;
            ActivePatientCard = null;
            ActivePatientCardInformations = null;

            // If the scan throws, the exception propagates from here and IsInitialized stays
            // false.
            await InitializeExistingSmartCards().ConfigureAwait(false);

            IsInitializing = false;
            IsInitialized = true;
        }

        #endregion Public methods

        #region Private methods

        private async Task InitializeExistingSmartCards()
        {
            // Starts the reader map empty, so only cards found in this scan are tracked.
            _smartCardReaders.Clear();
            string[] readers;

            try
            {
                // If the readers cannot be listed, the whole scan stops with EHC-10502 and
                // IsInitializing is reset.
                readers = _smartCardManager.GetAvailableReaders();
            }
            catch (Exception e)
            {
                IsInitializing = false;

                var error = EhErrorManager.GetErrorFromCode("EHC-10502");

                Logger?.Error(e, error.Message);

                throw new EhException(error, e);
            }

            // Problems with one reader do not stop the scan. A reader whose card cannot be read is
            // logged as a warning, a reader without a card is logged as info, and the loop moves
            // on. Cards are registered one after another, so if two eID cards are present the
            // second is rejected by HasMultiplePatientSmartCardsInserted.
            foreach (var reader in readers)
            {
                SmartCard smartCard;

                try
                {
                    smartCard = _smartCardManager.GetCard(reader);
                }
                catch (Exception e)
                {
                    Logger?.Warn(e, $"InitializeCardReadersList: Nepodarilo sa prečítať SmartCard z čítačky {reader}.");
                    continue;
                }

                if (smartCard == null)
                {
                    Logger?.Info($"InitializeCardReadersList: V čítačke {reader} sa nenachádza žiadna karta.");
                    continue;
                }

                await RegisterSmartCard(smartCard).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Classifies a card by its ATR, reads the matching identity data and, on success, records
        /// it as the active patient or professional card and tracks it under its reader. Each
        /// failure path raises a SmartCardStateChanged event describing the problem and returns
        /// before the tracking step, so such a card gets no Ejected handler and its later removal
        /// raises no event. It runs both for cards present at initialization and for cards inserted
        /// later.
        /// </summary>
        private async Task RegisterSmartCard(SmartCard card)
        {
            Logger?.Trace($"{nameof(RegisterSmartCard)} BEGIN");

            if (card.ATR == EidAttribute)
            {
                // A second eID card is refused while another reader still holds the active one. A
                // card in the same reader as the active patient card is accepted and replaces it.
                if (HasMultiplePatientSmartCardsInserted(card))
                {
                    Logger?.Warn("Môže byť aktívna maximálne jedna eID karta pacienta.");

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = "Môže byť aktívna maximálne jedna eID karta pacienta.",
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Error,
                        Type = SmartCardType.Patient
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }

                PatientInformations patientInformations;

                try
                {
                    // The patient data come from EidManager, not from the card object. An
                    // EhException supplies its own message for the event; any other exception
                    // produces a generic message asking to reinsert the card.
                    patientInformations = await EidManager.GetPatientInformationsAsync().ConfigureAwait(false);
                }
                catch (EhException e)
                {
                    Logger?.Error(e, e.EhError.Message);

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = e.EhError.Message,
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Error,
                        Type = SmartCardType.Patient
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }
                catch (Exception e)
                {
                    Logger?.Error(e, "Nepodarilo sa inicializovať eID kartu pacienta. Skúste ju vytiahnuť a po chvíli zasunúť znovu.");

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = $"Nepodarilo sa inicializovať eID kartu pacienta. Skúste ju vytiahnuť a po chvíli zasunúť znovu.",
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Error,
                        Type = SmartCardType.Patient
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }

                // The success text includes the birth number and the identifier. It is both logged
                // and sent as the event message.
                var msg = $"Karta pacienta eID bola úspešne prečítaná." +
                      $" Rodné číslo: {patientInformations.BirthNumber}," +
                      $" JRÚZ ID: {patientInformations.Identifier}.";

                Logger?.Info(msg);

                var eventArgs = new SmartCardEventArgs
                {
                    Attribute = card.ATR,
                    Message = msg,
                    Name = string.Join(";", card.Names),
                    ReaderName = card.Reader,
                    Status = SmartCardStatus.Inserted,
                    Type = SmartCardType.Patient,
                    Value = patientInformations
                };

                // The active card and its data are set before the Inserted event, so subscribers
                // can read them from the manager inside their handlers.
                ActivePatientCard = card;
                ActivePatientCardInformations = patientInformations;

                InvokeSmartCardStateChanged(eventArgs);
            }
            else
            {
                string doctorName = null;
                X509Certificate2Collection certificates;

                try
                {
                    // Keeps only the certificates whose issuer name matches the value configured
                    // for the current environment. The final true limits the search to
                    // certificates that pass validation.
                    certificates = new X509Certificate2Collection(card.GetAvailableCertificates()).Find(
                        X509FindType.FindByIssuerName,
                        EHealthClient.EnvironmentConfiguration.IssuerName[EHealthClient.EnvironmentConfiguration.Environment],
                        true);
                }
                catch (Exception e)
                {
                    // A failure while reading certificates is reported as an inserted card of
                    // unknown type, with the exception text, rather than with Error status.
                    Logger?.Error(e);

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = $"Nepodarilo sa prečítať certifikáty z vloženej karty. Podrobnosti: {e.Message}",
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Inserted,
                        Type = SmartCardType.Unknown
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }

                // When several certificates match, the first one in the collection is used. A card
                // with none is reported as unknown, not as an error.
                var certificate = certificates.Count > 0 ? certificates[0] : null;

                if (certificate == null)
                {
                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = "Bola vložená neznáma karta",
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Inserted,
                        Type = SmartCardType.Unknown
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }

                string doctorJruzId;

                try
                {
                    // The identifier comes from EpzpManager, not from the certificate. Errors
                    // become Error events of type Doctor, in the same way as on the patient
                    // branch.
                    doctorJruzId = EpzpManager.GetHealthProfessionalIdentifier();
                }
                catch (EhException e)
                {
                    Logger?.Error(e, e.EhError.Message);

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = e.EhError.Message,
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Error,
                        Type = SmartCardType.Doctor
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }
                catch (Exception e)
                {
                    Logger?.Error(e, "Nepodarilo sa inicializovať ePZP kartu zdravotníckeho pracovníka. Skúste ju vytiahnuť a po chvíli zasunúť znovu.");

                    var audio = new SmartCardEventArgs
                    {
                        Attribute = card.ATR,
                        Message = $"Nepodarilo sa inicializovať ePZP kartu zdravotníckeho pracovníka. Skúste ju vytiahnuť a po chvíli zasunúť znovu.",
                        Name = string.Join(";", card.Names),
                        ReaderName = card.Reader,
                        Status = SmartCardStatus.Error,
                        Type = SmartCardType.Doctor
                    };

                    InvokeSmartCardStateChanged(audio);
                    return;
                }

                // The greedy leading .* makes the group capture the value of the last CN= that is
                // followed by a comma. For example, CN=Sample Name, O=Org, C=SK gives Sample Name.
                // A CN that stands last with no comma after it does not match.
                var cnRegexp = new Regex("^.*CN=([^,]*),.*$");
                var subjectGroups = cnRegexp.Match(certificate.Subject).Groups;

                if (subjectGroups.Count > 1)
                {
                    doctorName = subjectGroups[1].Value;
                }

                var msg = $"Karta zdravotníckeho pracovníka ePZP bola úspešne prečítaná. JRÚZ ID: {doctorJruzId}. Meno: {doctorName}";

                Logger?.Info(msg);

                // The issuer name is parsed with the same pattern, so the certificate generation
                // can be read from its CN.
                string issuerName = null;

                if (certificate.IssuerName.Name != null)
                {
                    var issuerNameGroups = cnRegexp.Match(certificate.IssuerName.Name).Groups;

                    if (issuerNameGroups.Count > 1)
                    {
                        issuerName = issuerNameGroups[1].Value;
                    }
                }

                IntermediateCertificateVersion? intermediateCertificateVersion = default;
                RootCertificateVersion? rootCertificateVersion = default;

                // Maps the issuer CN to the certificate versions the professional card needs. A CN
                // such as Issuing CA R1-2 gives intermediate R12 with root R1. An issuer
                // containing neither marker gives only root R1. An issuer that was not parsed
                // leaves both versions null.
                if (issuerName != null)
                {
                    if (issuerName.Contains(DoctorCardIssuerNameR11))
                    {
                        intermediateCertificateVersion = IntermediateCertificateVersion.R11;
                        rootCertificateVersion = RootCertificateVersion.R1;
                    }
                    else if (issuerName.Contains(DoctorCardIssuerNameR12))
                    {
                        intermediateCertificateVersion = IntermediateCertificateVersion.R12;
                        rootCertificateVersion = RootCertificateVersion.R1;
                    }
                    else
                    {
                        rootCertificateVersion = RootCertificateVersion.R1;
                    }
                }

                // Assigning a new object here raises DoctorJruzIdOnCardChanged before the
                // SmartCardStateChanged event below.
                ActiveHealthProfessionalCardInformations = new HealthProfessionalCardInformations
                {
                    HealthProfessional = JruzEntity.ZPr(doctorJruzId),
                    Name = doctorName,
                    RequiredIntermediateCertificateVersion = intermediateCertificateVersion,
                    RequiredRootCertificateVersion = rootCertificateVersion
                };
                ActiveDoctorCard = card;

                var eventArgs = new SmartCardEventArgs
                {
                    Attribute = card.ATR,
                    Message = msg,
                    Name = string.Join(";", card.Names),
                    ReaderName = card.Reader,
                    Status = SmartCardStatus.Inserted,
                    Type = SmartCardType.Doctor,
                    Value = ActiveHealthProfessionalCardInformations
                };

                // The server is started before SmartCardStateChanged is raised. StartServer needs
                // ActiveDoctorCard, which is set just above, and it returns without waiting for
                // the server to listen.
                if (AutoStartServer)
                {
                    StartServer();
                }

                InvokeSmartCardStateChanged(eventArgs);
            }

            // A card already stored for the same reader loses its Ejected handler before being
            // replaced, so ejecting the old card object cannot unregister the new one.
            if (_smartCardReaders.TryGetValue(card.Reader, out var registeredCard))
            {
                registeredCard.Ejected -= SmartCardOnEjectedHandler;
                Logger?.Warn($"InitializeCardReadersList: Na čítačke {card.Reader}" +
                                                      $" je už zaregistrovaná karta, zrejme bug, odstraňujem a" +
                                                      $" ruším eventy, bude nahradená novou.");
            }

            _smartCardReaders[card.Reader] = card;

            // Removing then adding keeps one handler even if this card object was registered
            // before.
            card.Ejected -= SmartCardOnEjectedHandler;
            card.Ejected += SmartCardOnEjectedHandler;

            Logger?.Trace($"{nameof(RegisterSmartCard)} END");
        }

        /// <summary>
        /// Returns true only when an active patient card sits in a different reader and the manager
        /// still reports a card inserted there. For example, with the active card in reader A and a
        /// new eID card in reader B, a card still in A gives true; if A is empty or unknown to the
        /// manager, the new card may take over.
        /// </summary>
        private bool HasMultiplePatientSmartCardsInserted(SmartCard card)
        {
            if (ActivePatientCard == null || ActivePatientCard.Reader.Equals(card.Reader))
            {
                return false;
            }

            var patientCardReader = _smartCardManager.GetReader(ActivePatientCard.Reader);

            return patientCardReader != null && patientCardReader.IsCardInserted;
        }

        /// <summary>
        /// Called from a card's Ejected event. It compares the card with the active cards using ==,
        /// clears the matching active card and its information, and raises one Ejected event of
        /// type Patient, Doctor or Unknown. Readers not in the map are ignored, so a second eject
        /// of the same card does nothing.
        /// </summary>
        private void UnregisterSmartCard(SmartCard card)
        {
            Logger?.Trace($"{nameof(UnregisterSmartCard)} BEGIN");

            if (!_smartCardReaders.ContainsKey(card.Reader))
            {
                return;
            }

            SmartCardEventArgs eventArgs;

            if (card == ActivePatientCard)
            {
                // The old patient information is kept in a local so the message and the event
                // value can still use it after the property is cleared. The event's Value is its
                // ToString() text, whereas the professional branch passes the object itself.
                var birthNumber = ActivePatientCardInformations;
                ActivePatientCardInformations = null;
                ActivePatientCard = null;

                var msg = $"Karta pacienta eID bola odpojená." +
                          $" Rodné číslo bolo: {birthNumber.BirthNumber}" +
                          $" JRÚZ ID bolo {birthNumber.Identifier}.";

                eventArgs = new SmartCardEventArgs
                {
                    Attribute = card.ATR,
                    Name = string.Join(";", card.Names),
                    Message = msg,
                    ReaderName = card.Reader,
                    Status = SmartCardStatus.Ejected,
                    Type = SmartCardType.Patient,
                    Value = birthNumber.ToString()
                };
            }
            else if (card == ActiveDoctorCard)
            {
                // The message is built before the property is cleared, because it reads the
                // identifier from that property.
                var msg = "Karta ePZP bola odpojená. JRÚZ ID zdravotníckeho pracovníka bolo " + $"{ActiveHealthProfessionalCardInformations?.HealthProfessional.Value}" + ".";

                var doctorInformations = ActiveHealthProfessionalCardInformations;

                ActiveHealthProfessionalCardInformations = null;
                ActiveDoctorCard = null;

                eventArgs = new SmartCardEventArgs
                {
                    Attribute = card.ATR,
                    Name = string.Join(";", card.Names),
                    Message = msg,
                    ReaderName = card.Reader,
                    Status = SmartCardStatus.Ejected,
                    Type = SmartCardType.Doctor,
                    Value = doctorInformations
                };

                // Ejecting the professional card stops the local web server, which StartServer
                // runs only while such a card is active.
                if (IsServerRunning)
                {
                    StopServer();
                }
            }
            else
            {
                eventArgs = new SmartCardEventArgs
                {
                    Attribute = card.ATR,
                    Name = string.Join(";", card.Names),
                    Message = "Neznáma karta bola odpojená.",
                    ReaderName = card.Reader,
                    Status = SmartCardStatus.Ejected,
                    Type = SmartCardType.Unknown
                };
            }

            Logger?.Debug($"{nameof(UnregisterSmartCard)}: {eventArgs.Message}");

            // The event is raised before the handler is detached and the reader entry is removed,
            // so handlers still see the card as tracked.
            InvokeSmartCardStateChanged(eventArgs);

            card.Ejected -= SmartCardOnEjectedHandler;
            _smartCardReaders.Remove(card.Reader);

            Logger?.Trace($"{nameof(UnregisterSmartCard)} END");
        }

        /// <summary>
        /// Handles insertions only: the card is fetched from the reader and passed to
        /// RegisterSmartCard. Removal is handled through each card's Ejected event, so every other
        /// reader state is ignored here. A reader that reports an insertion but returns no card
        /// raises EHC-10504, which the catch turns into the EHC-10505 log entry.
        /// </summary>
        private async void SmartCardReaderStateChangedHandler(object sender, SmartCardReaderStateChangedEventArgs args)
        {
            Logger?.Trace("SmartCardManagerOnReaderStateChanged: BEGIN");

            Logger?.Debug("SmartCardManagerOnReaderStateChanged: " +
                                                  "ReaderStateChanged event pre vloženú kartu s atribútom " +
                                                  $"{args.CardAtr} do čítačky {args.ReaderName}.");

            switch (args.State)
            {
                case ReaderState.Inserted:

                    Logger?.Debug($"SmartCardManagerOnReaderStateChanged: Čítam kartu z čítačky {args.ReaderName}.");

                    try
                    {
                        var card = _smartCardManager.GetCard(args.ReaderName);

                        if (card == null)
                        {
                            var error = EhErrorManager.GetErrorFromCode("EHC-10504", args.ReaderName);

                            Logger?.Error(error.Message);

                            throw new EhException(error);
                        }

                        await RegisterSmartCard(card).ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        // An async void handler must not throw: an unreadable card is logged only.
                        var error = EhErrorManager.GetErrorFromCode("EHC-10505", args.ReaderName);

                        Logger?.Error(e, error.Message);
                    }

                    break;

                case ReaderState.Uninitialized:
                case ReaderState.Removed:
                case ReaderState.Ejected:
                case ReaderState.Unknown:
                default:
                    break;
            }

            Logger?.Trace("SmartCardManagerOnReaderStateChanged END");
        }

        /// <summary>
        /// Ignores senders that are not SmartCard objects; otherwise the card that raised the event
        /// is unregistered.
        /// </summary>
        private void SmartCardOnEjectedHandler(object sender, EventArgs e)
        {
            Logger?.Trace($"{nameof(SmartCardOnEjectedHandler)}: BEGIN");

            if (!(sender is SmartCard card))
            {
                Logger?.Debug($"{nameof(SmartCardOnEjectedHandler)}: Sender is not of type {nameof(SmartCard)}.");
                return;
            }

            UnregisterSmartCard(card);

            Logger?.Trace($"{nameof(SmartCardOnEjectedHandler)}: END");
        }

        /// <summary>
        ///     Spustí aplikáciu tak, aby dokázala komunikovať s Iamom cez Javascript.
        /// </summary>
        public void StartServer()
        {
            // Any running server is stopped first, so calling StartServer again restarts it
            // instead of opening a second listener on the same port. Without an active
            // professional card, nothing starts.
            StopServer();

            if (ActiveDoctorCard == null)
            {
                return;
            }

            try
            {
                WebServerCancellationTokenSource = new CancellationTokenSource();

                // The server runs on a background task that is not awaited, so StartServer returns
                // at once, and errors inside the task are only logged. The token passed to
                // StartNew only prevents the task from starting if it is already cancelled; the
                // running server is stopped through the token given to RunAsync.
                Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        var url = $"http://localhost:{CryptoControllerPort}/";

                        WebServer = CreateWebServer(url);

                        // IsServerRunning turns true before RunAsync has started listening, and
                        // its change event fires on this background task.
                        IsServerRunning = true;

                        await WebServer.RunAsync(WebServerCancellationTokenSource.Token).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(ex);
                    }
                }, WebServerCancellationTokenSource.Token);
            }
            catch (Exception e)
            {
                Logger?.Error(e);
            }
        }

        /// <summary>
        ///     Zastaví bežiacu aplikáciu Iam cez Javascript modul.
        /// </summary>
        public void StopServer()
        {
            // Does nothing unless a server object exists and the flag says it is running.
            if (WebServer == null || !IsServerRunning)
            {
                return;
            }

            try
            {
                // The server is disposed first and the token is cancelled afterwards, which ends
                // the RunAsync call in the background task. The fields are set to null so
                // StartServer can create fresh ones.
                WebServer?.Dispose();
                WebServer = null;

                WebServerCancellationTokenSource?.Cancel();
                WebServerCancellationTokenSource?.Dispose();
                WebServerCancellationTokenSource = null;

                IsServerRunning = false;
            }
            catch (Exception e)
            {
                Logger?.Error(e);
            }
        }

        /// <summary>
        /// Builds an EmbedIO server on the given URL prefix with local sessions and CORS enabled.
        /// It has one Web API module at the root, whose controller factory creates
        /// EncryptionController objects that share the manager's sign visualizer.
        /// </summary>
        private WebServer CreateWebServer(string url)
        {
            var webServer = new WebServer(o => o
                    .WithUrlPrefix(url)
                    .WithMode(HttpListenerMode.EmbedIO))
                .WithLocalSessionManager()
                .WithCors()
                .WithWebApi("/", m => m
                    .WithController(() => new EncryptionController(_signXmlVisualizer)));

            return webServer;
        }

        /// <summary>
        /// Disposes the card manager and the two active cards; fields that are null are skipped.
        /// </summary>
        public void Dispose()
        {
            _smartCardManager?.Dispose();

            ActiveDoctorCard?.Dispose();
            ActivePatientCard?.Dispose();
        }

        #endregion Private methods
    }
}
