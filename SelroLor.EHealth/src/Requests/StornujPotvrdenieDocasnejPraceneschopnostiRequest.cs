/*
 * Cancels a confirmation of temporary work incapacity (DPN). The cancellation is built as a
 * composition inside an EHR extract. The patient ESID has to be derived from the complete ehTalk
 * message that wraps that extract, so the extract is serialized once to build the message and
 * again after the ESID is written into it. The reply carries the id of the affected confirmation.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SelroLor.EHealth;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Common;
using SelroLor.EHealth.Xsd.Dpn;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class StornujPotvrdenieDocasnejPraceneschopnostiRequest : EhRequestGeneric<StornujPotvrdenieDocasnejPraceneschopnostiVstup, StornujPotvrdenieDocasnejPraceneschopnostiVystup>
    {
        public StornujPotvrdenieDocasnejPraceneschopnostiRequest(JruzEntity department, JruzCodingSchemeEntry specialization, StornujPotvrdenieDocasnejPraceneschopnostiVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Marks the request as one that may be put in a queue rather than only sent at once.
            IsQueueable = true;
            RequestType = RequestType.StornujPotvrdenieDocasnejPraceneschopnosti;
        }

        public override String ReadableName { get => "Stornuj potvrdenie DPN"; }
        public override String MessageClassName { get => "StornujPotvrdenieDPN_v1"; }

        protected override String CreateRequestXmlString()
        {
            // The same Timestamp feeds both the composition and the extract, so they carry one
            // time.
            COMPOSITION composition = EhrExtractHelper.CreateStornujPotvrdenieDocasnejPraceneschopnostiComposition(Timestamp, RequestParams);

            EHR_EXTRACT ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION>() { composition });

            String ehrExtractRequestBodyXml = SerializerHelper.SerializeObjectToXml(ehrExtract, indent: true);

            XmlDocument ehrExtractRequestBody;
            try
            {
                // Whitespace is preserved so the element placed into the message keeps the
                // indented text produced by the serializer.
                ehrExtractRequestBody = new XmlDocument { PreserveWhitespace = true };
                ehrExtractRequestBody.LoadXml(ehrExtractRequestBodyXml);
            }
            catch (Exception ex)
            {
                // A body that cannot be reloaded is reported as error EHC-30104, and the original
                // exception is kept as the inner one.
                EhError error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            eHtalkMessage ehTalkMessage = GetEhTalkMessageCore();

            // The message body gets the extract's root element, taken from the reloaded document.
            ehTalkMessage.Body.Data.Any = new XmlElement[] { ehrExtractRequestBody.DocumentElement };

            String ehTalkMessageXml = SerializerHelper.SerializeObjectToXml(ehTalkMessage, indent: true);

            // Unlike the other DPN requests, the ESID here also takes the serialized ehTalk
            // message. That message was built before subject_of_care was updated.
            String esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, ehTalkMessageXml);

            // Writing the ESID after the message exists is why the extract is serialized a second
            // time below. The returned body is this extract, not the message.
            ehrExtract.subject_of_care.extension = esid;

            String requestBodyXml = SerializerHelper.SerializeObjectToXml(ehrExtract, indent: true);

            return requestBodyXml;
        }

        protected override void ParseResponseXmlString()
        {
            var response = SerializerHelper.DeserializeXmlToObject<IdPotvrdeniaDPN>(ResponseBodyXml);

            ResponseParams = new StornujPotvrdenieDocasnejPraceneschopnostiVystup()
            {
                IdPotvrdeniaDocasnejPraceneschopnosti = new JruzExtId(response.root.oid, response.extension),
                IdPrZs = RequestParams.IdPrZs,
            };
        }
    }
}
