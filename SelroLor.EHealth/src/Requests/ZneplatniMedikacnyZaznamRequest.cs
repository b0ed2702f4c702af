/*
 * Invalidates a medication record by sending an EhrExtract with one composition and reads back
 * only whether the invalidation succeeded. Building the request serializes the extract, parses it
 * into a DOM and embeds it in an EhTalk message. It then computes an ESID from the provider id,
 * SAML token and that message, sets it as subject of care and serializes once more. Unlike the
 * write requests, the constructor sets no sensitivity.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;
using SelroLor.EHealth.Extensions;

namespace SelroLor.EHealth.Requests
{
    internal class ZneplatniMedikacnyZaznamRequest : EhRequestGeneric<ZneplatniMedikacnyZaznamVstup, ZneplatniMedikacnyZaznamVystup>
    {
        public override string ReadableName { get; } = "Zneplatni medikačný záznam";
        public override string MessageClassName { get; } = "ZneplatniMedikacnyZaznam";

        public ZneplatniMedikacnyZaznamRequest(
            JruzEntity department,
            JruzCodingSchemeEntry specialization,
            ZneplatniMedikacnyZaznamVstup requestParams,
            Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            IsQueueable = true;
            RequestType = RequestType.ZneplatniMedikacnyZaznam;
        }

        protected override string CreateRequestXmlString()
        {
            // The composition builder receives the whole RequestParams object, not a single
            // record.
            var composition = EhrExtractHelper.CreateZneplatniMedikacnyZaznamComposition(Timestamp,
                RequestParams);
            var ehr = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { composition });
            var ehrXmlString = ehr.SerializeObjectToXml(true);
            XmlDocument ehrXmlDoc;
            try
            {
                // A parse failure is logged and thrown as EHC-30104, with the original exception
                // kept as the inner exception.
                ehrXmlDoc = new XmlDocument { PreserveWhitespace = true };
                ehrXmlDoc.LoadXml(ehrXmlString);
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            var ehTalkMessage = GetEhTalkMessageCore();
            ehTalkMessage.Body.Data.Any = new[] { ehrXmlDoc.DocumentElement };

            var ehTalkXmlString = ehTalkMessage.SerializeObjectToXml(true);
            // The ESID needs the finished EhTalk XML, so it can only be computed after the extract
            // is embedded.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, ehTalkXmlString);
            // Serializes the extract again so the returned XML carries the ESID. The first string
            // only fed the EhTalk message.
            ehr.subject_of_care.extension = esid;
            var finalXml = ehr.SerializeObjectToXml(true);
            return finalXml;
        }

        protected override void ParseResponseXmlString()
        {
            var winXmlModel = ResponseBodyXml.DeserializeXmlToObject<Xsd.Medikacie.ZneplatniMedikacnyZaznamVystup>();
            // Only the success flag is copied to the output; no identifiers are returned.
            ResponseParams = new ZneplatniMedikacnyZaznamVystup
            {
                ZneplatnenieUspesne = winXmlModel.ZneplatnenieUspesne
            };
        }
    }
}
