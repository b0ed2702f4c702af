/*
 * Builds the StornujOckovaciZaznam request and reads its reply. CreateRequestXmlString wraps one
 * composition, made from the timestamp and input parameters, in an EHR extract. It places that
 * extract inside an eHtalk message only to derive an esid, then writes the esid onto the extract
 * and returns the extract's XML. ParseResponseXmlString turns the reply body into an OckovanieID
 * and exposes it as a vaccination record identifier.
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
    internal class StornujOckovaciZaznamRequest :
        EhRequestGeneric<StornujOckovaciZaznamVstup, StornujOckovaciZaznamVystup>
    {
        #region Construcor(s)
        public StornujOckovaciZaznamRequest(JruzEntity department, JruzCodingSchemeEntry specialization, StornujOckovaciZaznamVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            RequestType = RequestType.StornujOckovaciZaznam;
        }
        #endregion

        #region EhRequestCore's implementation
        /// <summary>
        /// Also passed into the EHC-30104 error lookup when the generated extract cannot be loaded
        /// back as XML.
        /// </summary>
        public override string ReadableName { get; } = "Stornuj očkovací záznam";

        public override string MessageClassName { get; } = "StornujOckovaciZaznam";
        #endregion


        protected override string CreateRequestXmlString()
        {
            COMPOSITION composition = EhrExtractHelper.CreateStornujOckovaciZaznamComposition(Timestamp, RequestParams);
            EHR_EXTRACT ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new System.Collections.Generic.List<COMPOSITION>() { composition });
            string requestDataXml = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            XmlDocument requestDataXmlDoc;
            try
            {
                // Reparses the serialized extract so its root element can be put into the message
                // body; PreserveWhitespace keeps the text as the serializer wrote it.
                requestDataXmlDoc = new XmlDocument { PreserveWhitespace = true };
                requestDataXmlDoc.LoadXml(requestDataXml);
            }
            catch (Exception ex)
            {
                EhError eHealthError = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, eHealthError.Message);
                // The lookup, the log entry and the rethrow all carry the original exception, so a
                // malformed extract surfaces as an EhException rather than a raw XML exception.
                throw new EhException(eHealthError, ex, false);
            }

            eHtalkMessage eHealthMessageObj = GetEhTalkMessageCore();
            eHealthMessageObj.Body.Data.Any = new[] { requestDataXmlDoc.DocumentElement };

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(eHealthMessageObj, true);

            // The esid is derived from the complete serialized message, so it can only be computed
            // after the body is filled; the extract inside that message does not yet carry the
            // esid.
            string esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessage);

            ehrExtract.subject_of_care.extension = esid;

            // Serializes the extract a second time, now with the esid as its subject of care
            // extension; the eHtalk message string is used only as input to CreateEsid and is not
            // returned.
            string eHealthMessageSigned = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            return eHealthMessageSigned;
        }

        protected override void ParseResponseXmlString()
        {
            var vystup = SerializerHelper.DeserializeXmlToObject<OckovanieID>(ResponseBodyXml);

            // The identifier from the reply is wrapped through JruzExtId.ZaznamOOckovani into the
            // output's record id.
            ResponseParams = new StornujOckovaciZaznamVystup
            {
                IdOckovaciehoZaznamu = JruzExtId.ZaznamOOckovani(vystup.IdOckovania)
            };
        }
    }
}
