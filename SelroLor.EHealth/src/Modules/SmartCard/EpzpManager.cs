/*
 * Wraps the smart-card cryptography calls of the shared CryptoController singleton in static
 * methods. Each call runs under one common lock, and library exceptions are logged and rethrown as
 * EhException values looked up by error code. Most public methods forward a single crypto call
 * inside the lock and translate its failures. C# tries catch clauses top to bottom, so specific
 * exception types are matched before the filtered and catch-all ones. The personal-info methods
 * add XML serialization and the SDS envelope around the same crypto calls. PodpisVysetrenia copies
 * chosen entries of an examination message into a small XML document, signs it, and writes the
 * result or the error text to a file under the TEMP folder.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using BspConsulting.Security.SmartCards;
using eHealth.Security.Esid;
using NLog;
using NLog.Common;
using Selrolor.ServisModul.Api;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;
using SelroLor.Utils.Xml;
using Iam.Client;
using Iam.Client.CryptoController;
using Iam.Client.StsLib.Metadata;

#pragma warning disable 1591
#pragma warning disable 618

namespace SelroLor.EHealth.Modules.SmartCard
{
    /// <summary>
    /// Has no instance state. The only shared state is the lock and the logger, so callers on every
    /// thread contend for the same lock.
    /// </summary>
    public static class EpzpManager
    {
        /// <summary>
        /// Every use of CryptoController.Instance in this class sits inside this lock, so two
        /// threads never drive the card at once. Monitor locks are reentrant, which lets
        /// EncryptPatientPersonalInfo hold it while WrapWithSdsEnvelopeAndEncrypt takes it again.
        /// </summary>
        private static readonly object SyncLock = new object();
        private static Logger Logger { get; } = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Each read produces a new value from four bytes of the cryptographic random generator.
        /// Base64 of four bytes is always eight characters ending in two padding signs, so
        /// consecutive envelopes carry different RandomData.
        /// </summary>
        static string RandomData
        {
            get
            {
                var _random = new byte[4];
                using (var _rng = new RNGCryptoServiceProvider())
                {
                    _rng.GetBytes(_random);
                }
                return Convert.ToBase64String(_random);

            }
        }

        /// <summary>
        /// Returns the identifier read through the card. The four card and certificate exception
        /// types each map to a fixed code; anything else falls to the last clause.
        /// </summary>
        public static string GetHealthProfessionalIdentifier()
        {
            string _healthProfessionalIdentifier;

            try
            {
                lock (SyncLock)
                {
                    _healthProfessionalIdentifier =
                        CryptoController.Instance.GetHealthProfessionalIdentifier();
                }
            }
            catch (SmartCardNotPresentException _smartCardNotPresentException)
            {
                // Every handler in this class follows the same steps: look up the error by code,
                // log the original exception with that message, and rethrow it as EhException with
                // the original kept as the inner exception.
                EhError _smartCardNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10205");
                Logger?.Error(_smartCardNotPresentException, _smartCardNotPresentError.Message);
                throw new EhException(_smartCardNotPresentError, _smartCardNotPresentException);
            }
            catch (NoSmartcardReadersException _noSmartcardReadersException)
            {
                EhError _noSmartCardReaderNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10206");
                Logger?.Error(_noSmartcardReadersException, _noSmartCardReaderNotPresentError.Message);
                throw new EhException(_noSmartCardReaderNotPresentError, _noSmartcardReadersException);
            }
            catch (CertificateNotFoundException _certificateNotFoundException)
            {
                EhError _certificateNotFoundError1 = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(_certificateNotFoundException, _certificateNotFoundError1.Message);
                throw new EhException(_certificateNotFoundError1, _certificateNotFoundException);
            }
            catch (TooManyCertificatesFoundException _tooManyCertificatesFoundException)

            {
                EhError _tooManyCertificatesFoundError = EhErrorManager.GetErrorFromCode("EHC-10203");
                Logger?.Error(_tooManyCertificatesFoundException, _tooManyCertificatesFoundError.Message);
                throw new EhException(_tooManyCertificatesFoundError, _tooManyCertificatesFoundException);
            }
            catch (Exception _exception)
            {
                // This is the only lookup here that passes the original exception message into
                // GetErrorFromCode as an extra argument. The catch-all must stay last, since an
                // earlier general clause would swallow the specific ones.
                EhError _hpiCouldNotBeRetrievedError = EhErrorManager.GetErrorFromCode("EHC-10208", _exception.Message);
                Logger?.Error(_exception, _hpiCouldNotBeRetrievedError.Message);
                throw new EhException(_hpiCouldNotBeRetrievedError, _exception);
            }

            return _healthProfessionalIdentifier;
        }
        
        /// <summary>
        /// Requests a SAML token for the health professional. The service identifier is chosen by
        /// indexing the configured ServiceIdentifier collection with the current Environment. The
        /// whole request, including its network exchange, runs inside the lock, so other crypto
        /// calls wait until it returns or fails.
        /// </summary>
        public static SecurityToken GetSamlToken()
        {
            SecurityToken _securityToken;

            try
            {
                lock (SyncLock)
                {
                    _securityToken =
                        CryptoController.Instance.GetSamlTokenForHealthProfessional(EHealthClient.EnvironmentConfiguration.ServiceIdentifier[EHealthClient.EnvironmentConfiguration.Environment]);
                }
            }
            catch (CertificateNotFoundException _certificateNotFoundException)
            {
                EhError _certificateNotFoundError = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(_certificateNotFoundException, _certificateNotFoundError.Message);
                throw new EhException(_certificateNotFoundError, _certificateNotFoundException);
            }
            catch (UnableContactIdentityProviderException _unableContactIdentityProviderException)
            {
                // When the identity provider could not be reached because the endpoint was not
                // found, the code is the same connection code as a direct
                // EndpointNotFoundException below. Every other inner cause gets EHC-10202.
                if (_unableContactIdentityProviderException.InnerException is EndpointNotFoundException)
                {
                    EhError _internetConnectionError = EhErrorManager.GetErrorFromCode("EHC-30301");
                    Logger?.Error(_unableContactIdentityProviderException, _internetConnectionError.Message);
                    throw new EhException(_internetConnectionError, _unableContactIdentityProviderException);
                }
                
                EhError _identityProviderNotAvailableError = EhErrorManager.GetErrorFromCode("EHC-10202");
                
                Logger?.Error(_unableContactIdentityProviderException, _identityProviderNotAvailableError.Message);
                throw new EhException(_identityProviderNotAvailableError, _unableContactIdentityProviderException);
            }
            catch (SecureChannelFailureException _secureChannelFailureException)
            {
                // SecureChannelFailureException is reported under EHC-10201.
                EhError _wrongPinEnteredError = EhErrorManager.GetErrorFromCode("EHC-10201");
                Logger?.Error(_secureChannelFailureException, _wrongPinEnteredError.Message);
                throw new EhException(_wrongPinEnteredError, _secureChannelFailureException);
            }
            catch (TooManyCertificatesFoundException _tooManyCertificatesFoundException)

            {
                EhError _tooManyCertificatesFoundError = EhErrorManager.GetErrorFromCode("EHC-10203");
                Logger?.Error(_tooManyCertificatesFoundException, _tooManyCertificatesFoundError.Message);
                throw new EhException(_tooManyCertificatesFoundError, _tooManyCertificatesFoundException);
            }
            catch (SmartCardNotPresentException _smartCardNotPresentException)
            {
                EhError _smartCardNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10205");
                Logger?.Error(_smartCardNotPresentException, _smartCardNotPresentError.Message);
                throw new EhException(_smartCardNotPresentError, _smartCardNotPresentException);
            }
            catch (NoSmartcardReadersException _noSmartcardReadersException)

            {
                EhError _noSmartCardReaderNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10206");
                Logger?.Error(_noSmartcardReadersException, _noSmartCardReaderNotPresentError.Message);
                throw new EhException(_noSmartCardReaderNotPresentError, _noSmartcardReadersException);
            }
            catch (Exception _exception) when (_exception is EndpointNotFoundException || _exception is UnknownServiceIdentifierException)
            {
                EhError _serviceNotAvailableError =
                    EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(_exception, _serviceNotAvailableError.Message);
                throw new EhException(_serviceNotAvailableError, _exception);
            }
            catch (TimeoutException _timeoutException)
            {
                // Timeouts get their own code, EHC-30302, separate from unreachable endpoints.
                EhError _serviceTimeoutError = EhErrorManager.GetErrorFromCode("EHC-30302");
                Logger?.Error(_timeoutException, _serviceTimeoutError.Message);
                throw new EhException(_serviceTimeoutError, _timeoutException);
            }
            catch (TrustFailureException _trustFailureException)
            {
                // Trust failures on the secure channel are reported under EHC-10207.
                EhError _secureChannelConnectionFailError =
                    EhErrorManager.GetErrorFromCode("EHC-10207");
                Logger?.Error(_trustFailureException, _secureChannelConnectionFailError.Message);
                throw new EhException(_secureChannelConnectionFailError, _trustFailureException);
            }
            catch (UnknownServiceIdentifierException _unknownServiceIdentifierException)
            {
                EhError _secureChannelConnectionFailError =
                    EhErrorManager.GetErrorFromCode("EHC-10207");
                Logger?.Error(_unknownServiceIdentifierException, _secureChannelConnectionFailError.Message);
                throw new EhException(_secureChannelConnectionFailError,
                    _unknownServiceIdentifierException);
            }
            catch (Exception _exception)
            {
                // Anything not matched above becomes EHC-10215.
                EhError _samlTokenRetrievalFailedError = EhErrorManager.GetErrorFromCode("EHC-10215");
                Logger?.Error(_exception, _samlTokenRetrievalFailedError.Message);
                throw new EhException(_samlTokenRetrievalFailedError, _exception);
            }

            return _securityToken;
        }

        /// <summary>
        /// Builds the SDS envelope as plain text, encodes it as UTF-8 and returns the bytes from
        /// EncryptForNzis. Any failure in encoding or encryption becomes an EhException with code
        /// EHC-10212.
        /// </summary>
        public static byte[] WrapWithSdsEnvelopeAndEncrypt(string content,
            JruzEntity? idPrZs = null)
        {
            // content is inserted verbatim into Data, so it must already be well-formed XML or
            // escaped text, and a null idPrZs leaves an empty IdPrzs element. For content "<a/>"
            // and no identifier the result is the envelope with eight Base64 characters in
            // RandomData, an empty IdPrzs and "<a/>" in Data.
            string _requestXmlWithSdsEnvelope =
                $"<SDSEnvelope xmlns=\"http://eHealth.gov.sk/SDS/v2\"><RandomData>{RandomData}</RandomData><IdPrzs>{idPrZs?.Value}</IdPrzs><Data>{content}</Data></SDSEnvelope>";

            try
            {
                var _message = Encoding.UTF8.GetBytes(_requestXmlWithSdsEnvelope);
                lock (SyncLock)
                {
                    // Returning from inside the lock block releases the lock as the value leaves;
                    // an exception releases it too.
                    return CryptoController.Instance.EncryptForNzis(_message);
                }
            }
            catch (Exception _exception)
            {
                EhError _encryptingError = EhErrorManager.GetErrorFromCode("EHC-10212");
                Logger?.Error(_exception, _encryptingError.Message);
                throw new EhException(_encryptingError, _exception);
            }
        }
        
        /// <summary>
        /// Returns the result of SignXmlDocumentByHealthProfessional for the given XML string. Its
        /// error mapping follows GetSamlToken clause for clause, except that CryptographicException
        /// is grouped with SecureChannelFailureException.
        /// </summary>
        public static string SignXmlByHealthProfessional(string content)
        {
            try
            {
                lock (SyncLock)
                {
                    return CryptoController.Instance.SignXmlDocumentByHealthProfessional(content);
                }
            }
            catch (CertificateNotFoundException _certificateNotFoundException)
            {
                EhError _certificateNotFoundError = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(_certificateNotFoundException, _certificateNotFoundError.Message);
                throw new EhException(_certificateNotFoundError, _certificateNotFoundException);
            }
            catch (UnableContactIdentityProviderException _unableContactIdentityProviderException)
            {
                if (_unableContactIdentityProviderException.InnerException is EndpointNotFoundException)
                {
                    EhError _internetConnectionError = EhErrorManager.GetErrorFromCode("EHC-30301");
                    Logger?.Error(_unableContactIdentityProviderException, _internetConnectionError.Message);
                    throw new EhException(_internetConnectionError, _unableContactIdentityProviderException);
                }
                
                EhError _identityProviderNotAvailableError = EhErrorManager.GetErrorFromCode("EHC-10202");
                
                Logger?.Error(_unableContactIdentityProviderException, _identityProviderNotAvailableError.Message);
                throw new EhException(_identityProviderNotAvailableError, _unableContactIdentityProviderException);
            }
            catch (Exception _exception) when (_exception is SecureChannelFailureException || _exception is CryptographicException)
            {
                EhError _wrongPinEnteredError = EhErrorManager.GetErrorFromCode("EHC-10201");
                Logger?.Error(_exception, _wrongPinEnteredError.Message);
                throw new EhException(_wrongPinEnteredError, _exception);
            }
            catch (TooManyCertificatesFoundException _tooManyCertificatesFoundException)

            {
                EhError _tooManyCertificatesFoundError = EhErrorManager.GetErrorFromCode("EHC-10203");
                Logger?.Error(_tooManyCertificatesFoundException, _tooManyCertificatesFoundError.Message);
                throw new EhException(_tooManyCertificatesFoundError, _tooManyCertificatesFoundException);
            }
            catch (SmartCardNotPresentException _smartCardNotPresentException)
            {
                EhError _smartCardNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10205");
                Logger?.Error(_smartCardNotPresentException, _smartCardNotPresentError.Message);
                throw new EhException(_smartCardNotPresentError, _smartCardNotPresentException);
            }
            catch (NoSmartcardReadersException _noSmartcardReadersException)

            {
                EhError _noSmartCardReaderNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10206");
                Logger?.Error(_noSmartcardReadersException, _noSmartCardReaderNotPresentError.Message);
                throw new EhException(_noSmartCardReaderNotPresentError, _noSmartcardReadersException);
            }
            catch (Exception _exception) when (_exception is EndpointNotFoundException || _exception is UnknownServiceIdentifierException)
            {
                EhError _serviceNotAvailableError =
                    EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(_exception, _serviceNotAvailableError.Message);
                throw new EhException(_serviceNotAvailableError, _exception);
            }
            catch (TimeoutException _timeoutException)
            {
                EhError _serviceTimeoutError = EhErrorManager.GetErrorFromCode("EHC-30302");
                Logger?.Error(_timeoutException, _serviceTimeoutError.Message);
                throw new EhException(_serviceTimeoutError, _timeoutException);
            }
            catch (TrustFailureException _trustFailureException)
            {
                EhError _secureChannelConnectionFailError =
                    EhErrorManager.GetErrorFromCode("EHC-10207");
                Logger?.Error(_trustFailureException, _secureChannelConnectionFailError.Message);
                throw new EhException(_secureChannelConnectionFailError, _trustFailureException);
            }
            catch (UnknownServiceIdentifierException _unknownServiceIdentifierException)
            {
                EhError _secureChannelConnectionFailError =
                    EhErrorManager.GetErrorFromCode("EHC-10207");
                Logger?.Error(_unknownServiceIdentifierException, _secureChannelConnectionFailError.Message);
                throw new EhException(_secureChannelConnectionFailError,
                    _unknownServiceIdentifierException);
            }
            catch (Exception _exception)
            {
                // The fallback reuses the code EHC-10215 that GetSamlToken uses for its own
                // unmatched failures.
                EhError _samlTokenRetrievalFailedError = EhErrorManager.GetErrorFromCode("EHC-10215");
                Logger?.Error(_exception, _samlTokenRetrievalFailedError.Message);
                throw new EhException(_samlTokenRetrievalFailedError, _exception);
            }
        }
       

        /// <summary>
        /// Passes the Base64 ESID to the extractor and wraps the patient identifier it yields as a
        /// JruzEntity of kind PrZs. Only the identifier output is used after the call.
        /// </summary>
        public static JruzEntity GetPatientJruzEntitfyFromEsid(string base64EncodedEsid)
        {
            string _patientIdentifier;

            try
            {
                lock (SyncLock)
                {
                    CryptoController.Instance.ExtractPatientIdentifierFromEsid(base64EncodedEsid,
                        out _patientIdentifier, out CompositionHashCollection _compositionHashCollection,
                        out EsidSignatureStatus _esidSignatureStatus);
                }
            }
            catch (CertificateNotFoundException _certificateNotFoundException)
            {
                EhError _certificateNotFoundError = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(_certificateNotFoundException, _certificateNotFoundError.Message);
                throw new EhException(_certificateNotFoundError, _certificateNotFoundException);
            }
            catch (SmartCardNotPresentException _smartCardNotPresentException)
            {
                EhError _smartCardNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10205");
                Logger?.Error(_smartCardNotPresentException, _smartCardNotPresentError.Message);
                throw new EhException(_smartCardNotPresentError, _smartCardNotPresentException);
            }
            catch (NoSmartcardReadersException _noSmartcardReadersException)

            {
                EhError _noSmartCardReaderNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10206");
                Logger?.Error(_noSmartcardReadersException, _noSmartCardReaderNotPresentError.Message);
                throw new EhException(_noSmartCardReaderNotPresentError, _noSmartcardReadersException);
            }
            catch (CryptographicException _cryptographicException)

            {
                EhError _cannotDecryptError = EhErrorManager.GetErrorFromCode("EHC-10216");
                Logger?.Error(_cryptographicException, _cannotDecryptError.Message);
                throw new EhException(_cannotDecryptError, _cryptographicException);
            }
            catch (Exception _exception)
            {
                // Every other failure during extraction is reported as EHC-10213.
                EhError _esidParsingError = EhErrorManager.GetErrorFromCode("EHC-10213");
                Logger?.Error(_exception, _esidParsingError.Message);
                throw new EhException(_esidParsingError, _exception);
            }

            // An identifier that is null, empty or whitespace after a successful extraction is
            // rejected with the same EHC-10213 code as a parse failure. It is logged without an
            // exception object because none was thrown.
            if (string.IsNullOrWhiteSpace(_patientIdentifier))
            {
                var _patientDataNotPresentOnEprukaError =
                    EhErrorManager.GetErrorFromCode("EHC-10213");
                    
                Logger?.Error(_patientDataNotPresentOnEprukaError.Message);
                throw new EhException(_patientDataNotPresentOnEprukaError);
            }

            return JruzEntity.PrZs(_patientIdentifier);
        }

        /// <summary>
        /// Decrypts data for the health professional and reads the plaintext as UTF-8.
        /// CryptographicException maps to EHC-10216 and every other failure to EHC-10214.
        /// </summary>
        public static string DecryptPatientExtension(string encryptedBase64String)
        {
            // The Base64 decode sits outside the try. Malformed input therefore reaches the caller
            // as the framework's FormatException, and null input as ArgumentNullException, not as
            // an EhException.
            var _bytesToDecrypt = Convert.FromBase64String(encryptedBase64String);            
            
            try
            {
                byte[] _decryptedBytes;

                lock (SyncLock)
                {
                    _decryptedBytes = CryptoController.Instance.DecryptDataForHealthProfessional(_bytesToDecrypt);
                }

                // Text decoding happens after the lock is released, so the lock covers only the
                // card operation.
                return Encoding.UTF8.GetString(_decryptedBytes);
            }
            catch (CertificateNotFoundException _certificateNotFoundException)
            {
                EhError _certificateNotFoundError = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(_certificateNotFoundException, _certificateNotFoundError.Message);
                throw new EhException(_certificateNotFoundError, _certificateNotFoundException);
            }
            catch (SmartCardNotPresentException _smartCardNotPresentException)
            {
                EhError _smartCardNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10205");
                Logger?.Error(_smartCardNotPresentException, _smartCardNotPresentError.Message);
                throw new EhException(_smartCardNotPresentError, _smartCardNotPresentException);
            }
            catch (NoSmartcardReadersException _noSmartcardReadersException)

            {
                EhError _noSmartCardReaderNotPresentError = EhErrorManager.GetErrorFromCode("EHC-10206");
                Logger?.Error(_noSmartcardReadersException, _noSmartCardReaderNotPresentError.Message);
                throw new EhException(_noSmartCardReaderNotPresentError, _noSmartcardReadersException);
            }
            catch (CryptographicException _cryptographicException)

            {
                EhError _cannotDecryptError = EhErrorManager.GetErrorFromCode("EHC-10216");
                Logger?.Error(_cryptographicException, _cannotDecryptError.Message);
                throw new EhException(_cannotDecryptError, _cryptographicException);
            }
            catch (Exception _exception)
            {
                EhError _decryptingError = EhErrorManager.GetErrorFromCode("EHC-10214");
                Logger?.Error(_exception, _decryptingError.Message);
                throw new EhException(_decryptingError, _exception);
            }
        }

        /// <summary>
        /// Passes the patient's value, the raw token and the optional request XML (null by default)
        /// to CreateEsid and returns its result. All failures share code EHC-10217, with no
        /// per-type mapping.
        /// </summary>
        public static string CreateEsid(JruzEntity patient, SamlToken samlToken, string requestXml = null)
        {
            try
            {
                lock (SyncLock)
                {
                    return CryptoController.Instance.CreateEsid(patient.Value, samlToken.Token, requestXml);
                }
            }
            catch (Exception _exception)
            {
                EhError _esidCreatingError = EhErrorManager.GetErrorFromCode("EHC-10217");
                Logger?.Error(_exception, _esidCreatingError.Message);
                throw new EhException(_esidCreatingError, _exception);
            }
        }


        /// <summary>
        /// Copies five fields of the patient into AnonymPersonalDataPlain, serializes the object to
        /// XML and encrypts it through WrapWithSdsEnvelopeAndEncrypt without an identifier, so the
        /// envelope's IdPrzs is empty.
        /// </summary>
        public static byte[] EncryptPatientPersonalInfo(PatientPersonalInfo patientData)
        {
            var _data = new AnonymPersonalDataPlain
            {
                Email = patientData.Email,
                FirstName = patientData.KrstneMeno,
                LastName = patientData.Priezvisko,
                Phone = patientData.TelefonneCislo,
                YearOfBirth = patientData.RokNarodenia
            };

            // Only the encryption step is inside the try, so anything thrown by serialization
            // reaches the caller unchanged.
            var _xml = SerializerHelper.SerializeObjectToXml(_data, true);

            try
            {
                lock (SyncLock)
                {
                    // The wrapper takes the same lock again; the nested acquisition succeeds
                    // because the current thread already owns it.
                    return WrapWithSdsEnvelopeAndEncrypt(_xml);
                }
            }
            catch (Exception _exception)
            {
                // The wrapper already throws EhException with EHC-10212. Catching it here wraps it
                // in a second EhException with the same code and logs the failure a second time.
                EhError _encryptingError = EhErrorManager.GetErrorFromCode("EHC-10212");
                Logger?.Error(_exception, _encryptingError.Message);
                throw new EhException(_encryptingError, _exception);
            }
        }
        
        /// <summary>
        /// Decrypts the bytes, reads them as UTF-8 XML, deserializes an AnonymPersonalDataListPlain
        /// and returns its AnonymPersonalDataPlain items. Every failure, decryption or
        /// deserialization, is reported as EHC-10212.
        /// </summary>
        public static IEnumerable<AnonymPersonalDataPlain> DecryptPatientPersonalInfo(byte[] bytesToDecrypt)
        {
            try
            {
                byte[] _decryptedBytes;

                lock (SyncLock)
                {
                    _decryptedBytes =
                        CryptoController.Instance.DecryptDataForHealthProfessional(bytesToDecrypt);
                }

                var _xml = Encoding.UTF8.GetString(_decryptedBytes);

                var _data = SerializerHelper.DeserializeXmlToObject<AnonymPersonalDataListPlain>(_xml);
                return _data.AnonymPersonalDataPlain;
            }
            catch (Exception _exception)
            {
                EhError _encryptingError = EhErrorManager.GetErrorFromCode("EHC-10212");
                Logger?.Error(_exception, _encryptingError.Message);
                throw new EhException(_encryptingError, _exception);
            }
        }

        /// <summary>
        /// Acts only on messages whose MessageInfo Class is exactly ZapisZaznamOVysetreni_v5; for
        /// any other class, or if the node is absent, it returns without writing anything. Chosen
        /// entry texts are copied into a dokument/podpis document, which is signed and written to
        /// TEMP under the record id. Processing errors are not rethrown; their message text goes to
        /// TEMP as idMessage.ERR.
        /// </summary>
        public static void PodpisVysetrenia(eHtalkMessage message,string idMessage)
        {
            try
            {
                // The message is serialized to a string so it can be loaded into an XmlDocument
                // and queried with XPath.
                var serializer = new XmlSerializer(typeof(eHtalkMessage));
                var stringWriter = new StringWriter();
                serializer.Serialize(stringWriter, message);
                var messageXml = stringWriter.ToString();

                var document = new XmlDocument();
                // The prefixes ns2 and ns3 apply only to the queries below. Nodes match by
                // namespace URI, whatever prefixes the serialized text uses.
                var nsmgr = new XmlNamespaceManager(document.NameTable);

                nsmgr.AddNamespace("ns2", "http://eHealth.gov.sk/eHtalkMessage");

                nsmgr.AddNamespace("ns3", "CEN/13606/RM");

                document.LoadXml(messageXml);


                XmlNode classNode = document.SelectSingleNode("//ns2:MessageInfo/ns2:Class", nsmgr);
                if (classNode == null || classNode.InnerText != "ZapisZaznamOVysetreni_v5") return;

                // SelectSingleNode returns null when nothing matches. A message without
                // rc_id/extension therefore throws NullReferenceException here and ends in the
                // .ERR file. The first match in document order names the output file.
                string id = document.SelectSingleNode("//ns3:rc_id/ns3:extension", nsmgr).InnerText;

                // Collects items at every depth, in document order, so the output elements keep
                // the order of the source entries.
                var items = document.SelectNodes("//ns3:items", nsmgr);

                XmlDocument docDoc = new XmlDocument();
                // The declaration is added first, so it precedes the root element in the output.
                XmlNode docNode = docDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                docDoc.AppendChild(docNode);


                // docDok becomes the document root and Root its only child, giving dokument
                // containing podpis.
                XmlNode docDok = docDoc.CreateElement("dokument");
                
                XmlNode Root = docDoc.CreateElement("podpis");

                foreach (XmlNode node in items)
                {
                    // A missing archetype_id throws here and sends the whole message to the error
                    // file. Archetypes not listed in the cases are skipped.
                    switch (node.SelectSingleNode("ns3:archetype_id", nsmgr).InnerText)
                    {
                        case "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_odbornom_vysetreni.v5/at0.8":
                            XmlNode _anamneza = docDoc.CreateElement("anamneza");
                            // Assigning InnerText stores the value as text, so markup in the
                            // source is escaped, not parsed as elements.
                            _anamneza.InnerText = node.SelectSingleNode("ns3:value/ns3:originalText", nsmgr).InnerText;
                            Root.AppendChild(_anamneza);
                            break;
                        case "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_odbornom_vysetreni.v5/at0.12":
                            XmlNode _odporucanie = docDoc.CreateElement("odporucanie");
                            _odporucanie.InnerText = node.SelectSingleNode("ns3:value/ns3:originalText", nsmgr).InnerText;
                            Root.AppendChild(_odporucanie);
                            break;
                        case "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_odbornom_vysetreni.v5/at0011":
                            // For this archetype every part is examined, and its name decides
                            // which element, if any, receives the value.
                            var parts = node.SelectNodes("ns3:parts", nsmgr);
                            foreach (XmlNode part in parts)
                            {
                                string partname = part.SelectSingleNode("ns3:name/ns3:originalText", nsmgr).InnerText;
                                string value = part.SelectSingleNode("ns3:value/ns3:originalText", nsmgr).InnerText;
                                // Only the exact, case-sensitive names "Text HTML" and "Text" are
                                // copied; other parts are ignored.
                                if (partname == "Text HTML")
                                {
                                    XmlNode _popis_html = docDoc.CreateElement("popis_html");
                                    _popis_html.InnerText = value;
                                    Root.AppendChild(_popis_html);
                                } else 
                                if (partname == "Text")
                                {
                                    XmlNode _popis = docDoc.CreateElement("popis");
                                    _popis.InnerText = value;
                                    Root.AppendChild(_popis);
                                }
                            }
                            break;
                    }

                }
                // The tree is attached to docDoc only after all items are processed, so a failure
                // midway leaves no partial document to sign.
                docDok.AppendChild(Root);
                docDoc.AppendChild(docDok);

                document = null;
                nsmgr = null;
                lock (SyncLock)
                {
                    // InnerXml includes the XML declaration. Signing and writing both happen
                    // inside the lock, which also serializes the file writes.
                    string podpisanySpravaXml = CryptoController.Instance.SignXmlDocumentByHealthProfessional(docDoc.InnerXml);
                    // For record id "123" the signed XML goes to TEMP/123.XML under the current
                    // working directory, replacing any existing file.
                    File.WriteAllText(ResolveTempFilePath(id, ".XML"), podpisanySpravaXml);

                }
                docDoc = null;

            }
            catch (Exception e)
            {
                 // The caller's idMessage names the file, since the record id may not have been
                 // read. Failures in ResolveTempFilePath or in this write are not caught and reach
                 // the caller.
                 File.WriteAllText(ResolveTempFilePath(idMessage, ".ERR"), e.Message);
            }

        }

        /// <summary>
        /// Resolves name plus extension inside the TEMP folder of the current working directory and
        /// refuses any result outside it.
        /// </summary>
        private static string ResolveTempFilePath(string name, string extension)
        {
            // The trailing separator makes the prefix test below match the folder itself and not a
            // sibling. For example, a path in TEMPX does not start with TEMP followed by a
            // separator.
            var _baseDir = Path.GetFullPath("TEMP").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments before the check. For example, name "../x" with
            // ".XML" resolves to x.XML beside TEMP, fails the prefix test and throws.
            var _path = Path.GetFullPath(Path.Combine(_baseDir, name + extension));
            // The comparison ignores case, so a path that differs from the base folder only in
            // letter case still passes the test.
            if (!_path.StartsWith(_baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File name must stay inside the TEMP folder.", nameof(name));
            }
            return _path;
        }


    }
}
