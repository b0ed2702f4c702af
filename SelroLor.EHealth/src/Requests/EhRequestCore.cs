/*
 * Base for eHealth requests. A derived class supplies the request XML and parses the response XML;
 * this class wraps them in an eHtalkMessage envelope and reads the result back. Initialize, given
 * a SAML token, builds RequestEhTalkMessage from CreateRequestXmlString plus an optional patient
 * presence confirmation. Once ResponseEhTalkMessage is assigned, Finallize maps error codes to
 * EhException and records warnings. It then copies the first body element into ResponseBodyXml and
 * calls ParseResponseXmlString and SetResponseWarning, in that order. Identifiers, department,
 * queue flags and the error and warning objects live in properties that both steps share.
 */
using System;
using System.Xml.Linq;
using System.Xml;
using SelroLor.EHealth.Api;
using System.Linq;
using NLog;
using ServiceStack;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Vysetrenia;

namespace SelroLor.EHealth.Requests
{
    internal abstract class EhRequestCore
    {
        /// <summary>
        /// One logger for all subclasses; GetCurrentClassLogger runs in this static initializer, so
        /// it is named after this base class.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public abstract string ReadableName { get; }

        public abstract object GetRequestParams();
        
        public abstract string GetEncryptedRequestParams(string key);

        public abstract string GetEncryptedResponseParams(string key);
        
        public abstract string GetEncryptedErrorParams(string key);
        
        public abstract string GetEncryptedCallerParams(string key);

        public virtual string Seid { get; set; } = null;

        public abstract string GetEncryptedOptionalParams(string key);

        public abstract string MessageClassName { get; }

        public abstract void SetResponseParams(object responseParams);
        
        #region abstracts

        /// <summary>
        /// Creates the request xml that is passed in the eHtalk message body
        /// </summary>
        protected abstract string CreateRequestXmlString();

        /// <summary>
        /// Parses the response xml string and sets the ResponseParams to valid object
        /// </summary>
        protected abstract void ParseResponseXmlString();

        /// <summary>
        /// Called last in Finallize, after ParseResponseXmlString, so the Warning built there can
        /// be handed to the freshly parsed response.
        /// </summary>
        protected abstract void SetResponseWarning();

        public abstract bool HasResponse { get; }
        #endregion

        /// <summary>
        /// A messageId passed by the caller is kept, otherwise a new one is generated;
        /// CorrelationId and BusinessId are always new. Timestamp records local time, not UTC.
        /// </summary>
        protected EhRequestCore(JruzEntity department, JruzCodingSchemeEntry specialization, Guid? messageId = null)
        {
            MessageId = messageId ?? Guid.NewGuid();
            CorrelationId = Guid.NewGuid();
            BusinessId = Guid.NewGuid();

            Department = department;
            // A specialization equal to the struct's default value counts as absent and is stored
            // as null, so the message header later gets a null Specialization.
            Specialization = specialization == default(JruzCodingSchemeEntry) ? (JruzCodingSchemeEntry?)null : specialization;
            Timestamp = DateTime.Now;
            RequestState = RequestState.Created;
        }
        public JruzEntity Department { get; }
        public JruzCodingSchemeEntry? Specialization { get; }
        public Guid MessageId { get; set; }
        public Guid CorrelationId { get; set; }
        public Guid BusinessId { get; set; }
        public RequestType RequestType { get; set; }
        public RequestState RequestState { get; set; }
        public string ParamsJson { get; set; }
        public bool IsCancelled { get; set; }
        public object CallerParams { get; set; }
        public DateTime Timestamp { get; }
        public bool IsQueueable { get; set; }
        public bool RunsFromQueue { get; set; }
        public bool IsQueued { get; set; }
        public bool PatientPresenceConfirmationRequired { get; set; }
        public bool PatientPresenceConfirmationAskForPin { get; set; }
        public string PatientPresenceConfirmationChallenge { get; set; }
        public string PatientPresenceConfirmation { get; set; }

        public SamlToken SamlToken { get; set; }

        /// <summary>
        /// Assigned only by Initialize, through CreateRequestEhTalkMessage.
        /// </summary>
        public eHtalkMessage RequestEhTalkMessage { get; private set; }
        /// <summary>
        /// Must be assigned before Finallize runs; Finallize reads its result code and body data.
        /// </summary>
        public eHtalkMessage ResponseEhTalkMessage { get; set; }
        /// <summary>
        /// Response xml, that is passed inside of eHtalkMessage body 
        /// </summary>
        public string ResponseBodyXml { get; set; }

        /// <summary>
        /// Create an eHtalkMessage with shared parameters for all requests
        /// </summary>
        protected eHtalkMessage GetEhTalkMessageCore()
        {
            // The envelope starts with empty security token and data arrays and result code "0";
            // CreateRequestEhTalkMessage fills both arrays afterwards, and Department and
            // Specialization come from the constructor.
            var requestMessage = new eHtalkMessage()
            {
                EnvelopeVersion = "2.0",

                Header = new eHtalkMessageHeader
                {
                    MessageInfo = new eHtalkMessageHeaderMessageInfo
                    {
                        Class = MessageClassName,
                        MessageID = MessageId.ToString(),
                        CorrelationID = MessageId.ToString(),
                        BusinessID = BusinessId.ToString(),
                        ChannelInfoReply = string.Empty,
                    },
                    SenderInfo = new eHtalkMessageHeaderSenderInfo
                    {
                        SecurityToken = new eHtalkMessageHeaderSenderInfoSecurityToken
                        {
                            Any = new System.Xml.XmlElement[0],
                        },
                        UserContext = new UserContext
                        {
                            IdentifikatorOUPZS = new UserContextIdentifikatorOUPZS
                            {
                                rootOID = Department.Oid,
                                extension = Department.Value,
                            },
                            Specialization = Specialization == null ? null : new UserContextSpecialization()
                            {
                                codeValue = Specialization.Value.Value,
                                codingSchemeOID = Specialization.Value.Oid,
                                codingSchemeVersion = Specialization.Value.Version.ToString(),
                            }
                        },
                    }
                },
                Body = new eHtalkMessageBody
                {
                    Data = new eHtalkMessageBodyData { Any = new System.Xml.XmlElement[0] },
                    Result = new eHtalkMessageBodyResult
                    {
                        Code = "0",
                        Message = string.Empty,
                        Details = null,
                    },
                }
            };
            return requestMessage;
        }

        /// <summary>
        /// SamlToken has to be set before the message is built, because subclasses read it in
        /// CreateRequestXmlString, for example to create the patient ESID.
        /// PatientPresenceConfirmation must also be set before this call to be included.
        /// </summary>
        public void Initialize(SamlToken samlToken)
        {
            this.SamlToken = samlToken;

            RequestEhTalkMessage = CreateRequestEhTalkMessage();
        }

        /// <summary>
        /// Returns the XML re-serialized by XDocument with indentation, or the input unchanged when
        /// it cannot be parsed.
        /// </summary>
        private string FormatXml(string xml)
        {
            try
            {
                var doc = XDocument.Parse(xml);
                return doc.ToString();
            }
            catch (Exception)
            {
                return xml;
            }
        }

        /// <summary>
        /// Final operations on a response. Reads <see cref="ResponseBodyXml"/> from the response message,
        /// checks for errors and warnings and parses it
        /// </summary>
        public void Finallize()
        {
            bool hasResponseError = false;
            bool hasResponseWarning = false;

            // A missing or blank result code means neither error nor warning. Only the first
            // character decides: "E300026" is an error, "W…" a warning, and anything else, such as
            // "0", counts as success.
            if (!string.IsNullOrWhiteSpace(ResponseEhTalkMessage?.Body?.Result?.Code))
            {
                hasResponseError = ResponseEhTalkMessage.Body.Result.Code.StartsWith("E");
                hasResponseWarning = ResponseEhTalkMessage.Body.Result.Code.StartsWith("W");
            }

            if (hasResponseError)
            {
                var ehErrorCode = ResponseEhTalkMessage.Body.Result.Code.Trim();

                // Generic codes are checked first, then the subclass hook; either may throw a more
                // specific error. Codes that neither handles fall through to the general EHC-30403
                // error below.
                CheckGenericResponseErrorsAndThrow(ehErrorCode);

                CheckSpecificResponseErrorsAndThrow(ehErrorCode);

                var message = ResponseEhTalkMessage.Body.Result.Message;
                // Each detail element is parsed and re-serialized with XDocument, then appended
                // with a newline; with no details the description stays null.
                var description = ResponseEhTalkMessage.Body.Result.Details?.Any?.Aggregate(default(string), (current, detail) => current + XDocument.Parse(detail.OuterXml)?.ToString() + Environment.NewLine);

                bool isQueueable = GlobalConstants.QueueableErrors.Any(code => code == ehErrorCode);

                var responseError = EhErrorManager.GetErrorFromCode("EHC-30403", ehErrorCode, message);
                responseError.Description = description;

                Logger?.Error(responseError.Message);
                // An error always ends Finallize with an exception, so no response body is read or
                // parsed.
                throw new EhException(responseError);
            }
            // A warning does not stop processing: it is stored in Warning and attached to the
            // parsed response by SetResponseWarning at the end.
            if (hasResponseWarning)
            {
                var ehErrorCode = ResponseEhTalkMessage.Body.Result.Code.Trim();

                var message = ResponseEhTalkMessage.Body.Result.Message;
                var description = ResponseEhTalkMessage.Body.Result.Details?.Any?.Aggregate(default(string), (current, detail) => current + XDocument.Parse(detail.OuterXml)?.ToString() + Environment.NewLine);
                Warning = new EhError(ehErrorCode, message)
                {
                    Title = "Správa sa vrátila s varovaním",
                    Description = description,
                    Type = SelroLor.Utils.MessageType.Warning,
                };
            }

            // Despite its name, hasData is true when the body carries no data elements, meaning
            // the array is null or empty.
            var hasData = (ResponseEhTalkMessage?.Body?.Data?.Any == null) || (ResponseEhTalkMessage.Body.Data.Any.IsEmpty());
            try
            {
                // Only the first data element is used. No data, or a null first element, yields an
                // empty ResponseBodyXml, which ParseResponseXmlString still receives.
                if (hasData || ResponseEhTalkMessage.Body.Data.Any[0] == null)
                {
                    ResponseBodyXml = string.Empty;
                }
                else
                {
                    ResponseBodyXml = ResponseEhTalkMessage.Body.Data.Any[0].OuterXml;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the body becomes EHC-30402, with the original
                // exception kept as the inner exception.
                var error = EhErrorManager.GetErrorFromCode("EHC-30402");
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            // Parsing must run before SetResponseWarning, which attaches Warning to the
            // ResponseParams that parsing creates.
            ParseResponseXmlString();
            SetResponseWarning();
        }

        /// <summary>
        /// Hook for subclasses to throw for their own error codes; the default does nothing, so the
        /// general EHC-30403 error is raised.
        /// </summary>
        protected virtual void CheckSpecificResponseErrorsAndThrow(string errorCode)
        {
        }

        private static void CheckGenericResponseErrorsAndThrow(string errorCode)
        {
            // E900001 maps to EHC-30304 and E300026 to EHC-30305; any other code returns without
            // throwing.
            switch (errorCode)
            {
                case "E900001":
                    var missingMandatoryElementError = EhErrorManager.GetErrorFromCode("EHC-30304");
                    Logger?.Error(missingMandatoryElementError.Message);
                    throw new EhException(missingMandatoryElementError);
                case "E300026":
                    var commonErrorApproveError = EhErrorManager.GetErrorFromCode("EHC-30305");
                    Logger?.Error(commonErrorApproveError.Message);
                    throw new EhException(commonErrorApproveError);
            }
        }

        #region protected

        /// <summary>
        /// Creates the request xml and the patient presence confirmation,
        /// initializes the eHtalkMessage with them.
        /// </summary>
        protected eHtalkMessage CreateRequestEhTalkMessage()
        {
            XmlDocument docHtalkSafetyCard = null;

            try
            {
                // The confirmation is optional, but when set it must be well-formed XML;
                // whitespace nodes are kept as supplied.
                if (!string.IsNullOrWhiteSpace(this.PatientPresenceConfirmation))
                {
                    docHtalkSafetyCard = new XmlDocument
                    {
                        PreserveWhitespace = true,
                    };
                    docHtalkSafetyCard.LoadXml(this.PatientPresenceConfirmation);
                }
            }
            catch (Exception ex)
            {
                // A malformed confirmation is reported as EHC-30103, naming this request by
                // ReadableName.
                var error = EhErrorManager.GetErrorFromCode("EHC-30103", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            XmlDocument doc;
            try
            {
                var xml = CreateRequestXmlString();
                doc = new XmlDocument
                {
                    PreserveWhitespace = true,
                };
                doc.LoadXml(xml);
            }
            catch (EhException ex)
            {
                Logger?.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            var requestMessage = GetEhTalkMessageCore();

            if (docHtalkSafetyCard != null)
            {
                // The confirmation's root element becomes the only security token entry, replacing
                // the empty array.
                requestMessage.Header.SenderInfo.SecurityToken.Any = new XmlElement[] { docHtalkSafetyCard.DocumentElement };
            }

            // The request's root element becomes the single body data element.
            requestMessage.Body.Data.Any = new XmlElement[] { doc.DocumentElement };

            return requestMessage;
        }
        #endregion

        #region Error/Warning getters/setters
        public EhException Error { get; set; }
        public SelroLor.Utils.IMessage Warning { get; set; }
        /// <summary>
        /// HasError reflects only what is assigned through the Error setter; Finallize throws
        /// instead of setting it.
        /// </summary>
        public bool HasError => Error != null;

        #endregion Error/Warning getters/setters
        public string GetRequestId()
        {
            // Format "D" gives 32 hex digits in hyphen-separated groups of 8-4-4-4-12.
            return MessageId.ToString("D");
        }
    }
}
