/*
 * Produces the StornujReakciuNaOckovanie request and its parsed reply. The composition built from
 * the input parameters goes into a one-composition EHR extract. An eHtalk message holding that
 * extract is serialized only so CreateEsid can derive an esid from it. The esid is then set on the
 * extract, and the extract alone is serialized as the request. The reply is read as an OckovanieID
 * and converted to a reaction identifier.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Ockovanie;
using SelroLor.Utils.Xml;
using System;
using System.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class StornujReakciuNaOckovanieRequest :
        EhRequestGeneric<StornujReakciuNaOckovanieVstup, StornujReakciuNaOckovanieVystup>
    {
        public StornujReakciuNaOckovanieRequest(JruzEntity department, JruzCodingSchemeEntry specialization, StornujReakciuNaOckovanieVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            RequestType = RequestType.StornujReakciuNaOckovanie;
        }

        /// <summary>
        /// Used in the EHC-30104 error built when the extract fails to reload as XML.
        /// </summary>
        public override string ReadableName { get; } = "Stornuj reakciu na očkovanie";

        public override string MessageClassName { get; } = "StornujReakciuNaOckovanie";


        protected override string CreateRequestXmlString()
        {
            COMPOSITION composition = EhrExtractHelper.CreateStornujReakciuNaOckovanieComposition(Timestamp, RequestParams);
            EHR_EXTRACT ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new System.Collections.Generic.List<COMPOSITION>() { composition });
            string requestDataXml = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            XmlDocument requestDataXmlDoc;
            try
            {
                // The extract is serialized and loaded again because the message body takes XML
                // elements, not the typed extract object.
                requestDataXmlDoc = new XmlDocument { PreserveWhitespace = true };
                requestDataXmlDoc.LoadXml(requestDataXml);
            }
            catch (Exception ex)
            {
                EhError eHealthError = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, eHealthError.Message);
                throw new EhException(eHealthError, ex, false);
            }

            eHtalkMessage eHealthMessageObj = GetEhTalkMessageCore();
            // The body holds exactly one element, the root of the extract.
            eHealthMessageObj.Body.Data.Any = new[] { requestDataXmlDoc.DocumentElement };

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(eHealthMessageObj, true);

            // Must follow the serialization of the filled message, since the esid is computed over
            // that text together with the SAML token and IdPrZs.
            string esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessage);

            ehrExtract.subject_of_care.extension = esid;

            // The returned XML is the extract carrying the esid, not the eHtalk message.
            string eHealthMessageSigned = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            return eHealthMessageSigned;
        }

        protected override void ParseResponseXmlString()
        {
            var vystup = SerializerHelper.DeserializeXmlToObject<OckovanieID>(ResponseBodyXml);

            // The reply uses the same OckovanieID type as a vaccination record storno; its
            // IdOckovania is wrapped through JruzExtId.ReakciaNaOckovanie instead.
            ResponseParams = new StornujReakciuNaOckovanieVystup
            {
                IdReakcieNaOckovanie = JruzExtId.ReakciaNaOckovanie(vystup.IdOckovania)
            };
        }
    }
}
