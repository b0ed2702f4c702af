/*
 * Binds the base request to typed request and response parameter classes, so subclasses only build
 * the request XML and parse the response. Request, response, error and caller objects, plus a
 * small bundle of identifiers and queue flags, are each encrypted with the supplied key through
 * CryptoManager. After parsing, the response warning is copied onto the typed response.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Vysetrenia;
using SelroLor.Utils;
using SelroLor.Utils.Cryptography;
using System;

namespace SelroLor.EHealth.Requests
{
    abstract class EhRequestGeneric<TReqParams, TResParams> : EhRequestCore
        where TReqParams : EHealthRequestParamsBase 
        where TResParams : EHealthResponseParamsBase
    {
        protected EhRequestGeneric(JruzEntity department, JruzCodingSchemeEntry specialization, TReqParams requestParams, Guid? messageId = null) : base(department, specialization, messageId)
        {
            RequestParams = requestParams;
        }

        /// <summary>
        /// Both parameter properties carry ServiceStack's Ignore attribute, so ServiceStack's data
        /// mapping skips them.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public TReqParams RequestParams { get; }

        [ServiceStack.DataAnnotations.Ignore]
        public TResParams ResponseParams { get; protected set; }

        /// <summary>
        /// True only once a response object is set, either by parsing or by SetResponseParams.
        /// </summary>
        public override bool HasResponse => ResponseParams != null;

        public override void SetResponseParams(object responseParams)
        {
            // An object of any other type, or null, is ignored without error and leaves the
            // current ResponseParams unchanged.
            if (responseParams is TResParams castResParams)
            {
                ResponseParams = castResParams;
            }
        }

        public override object GetRequestParams()
        {
            return RequestParams;
        }

        public override string GetEncryptedRequestParams(string key)
        {
            return CryptoManager.EncryptObject(RequestParams, key);
        }

        public override string GetEncryptedResponseParams(string key)
        {
            return CryptoManager.EncryptObject(ResponseParams, key);
        }

        public override string GetEncryptedErrorParams(string key)
        {
            return CryptoManager.EncryptObject(Error, key);
        }

        public override string GetEncryptedCallerParams(string key)
        {
            return CryptoManager.EncryptObject(CallerParams, key);
        }

        protected override void SetResponseWarning()
        {
            // With no parsed response the warning stays only in Warning; a null Warning clears any
            // earlier ResponseMessage.
            if (ResponseParams != null)
            {
                ResponseParams.ResponseMessage = Warning;
            }
        }

        public override string GetEncryptedOptionalParams(string key)
        {
            // Only these four values are carried; MessageId and the other flags are not included.
            RequestOptionalParams requestOptionalParams = new RequestOptionalParams()
            {
                BusinessId = this.BusinessId,
                CorrelationId = this.CorrelationId,
                IsQueued = this.IsQueued,
                RunsFromQueue = this.RunsFromQueue,
            };
            return CryptoManager.EncryptObject(requestOptionalParams, key);
        }
    }
}
