/*
 * Shared base for requests that write one section of the patient summary, where T picks the
 * section record type. CreateRequestXmlString builds an EHR extract, loads its XML into an
 * XmlDocument and embeds that element in an eHtalk message. It computes the ESID over the
 * serialized message and then writes the ESID into the extract, which is serialized again and
 * returned. The reply lists the stored record identifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using COMPOSITION = SelroLor.EHealth.Xsd.EhrExtract.COMPOSITION;
using SelroLor.EHealth.Xsd.PacientskySumar;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal abstract class ZapisPacientskehoSumaruGenericRequest<T> : EhRequestGeneric<ZapisPacientskehoSumaruVstup<T>, ZapisPacientskehoSumaruVystup> where T : PacientskySumar
    {
        protected ZapisPacientskehoSumaruGenericRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            ZapisPacientskehoSumaruVstup<T> requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Every section write built on this base is marked queueable; subclasses only add
            // names and RequestType.
            IsQueueable = true;
        }

        #region Protected Methods

        protected override string CreateRequestXmlString()
        {
            // The composition and the extract share the same Timestamp, so both carry one time.
            COMPOSITION composition = EhrExtractHelper.CreateZapisPacientskehoSumaruComposition(Timestamp, RequestParams);
            EHR_EXTRACT content = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { composition });
            string contentXmlString = SerializerHelper.SerializeObjectToXml(content, true);

            // PreserveWhitespace keeps the loaded element the same as the serialized text that is
            // embedded in the message.
            var contentDoc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                contentDoc.LoadXml(contentXmlString);
            }
            catch (Exception ex)
            {
                // Failure to reparse the serializer's own output is reported as EHC-30104. It is
                // logged only when a Logger exists and is rethrown with the original exception as
                // inner.
                EhError error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }
            
            eHtalkMessage message = GetEhTalkMessageCore();
            // The message body carries exactly one element, the extract as it was before the ESID
            // was added.
            message.Body.Data.Any = new[] { contentDoc.DocumentElement };
            string eHtalkMessageXmlString = SerializerHelper.SerializeObjectToXml(message, true);

            string esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHtalkMessageXmlString);

            // This runs after the message string was fixed, so the ESID goes only into the
            // returned extract and not into the message it was computed from.
            content.subject_of_care.extension = esid;
            string requestContent = SerializerHelper.SerializeObjectToXml(content, true);

            return requestContent;
        }

        protected override void ParseResponseXmlString()
        {
            // A reply with no identifier list gives an empty list, not null. Each identifier
            // becomes its root OID plus extension, together with the internal record id.
            ZoznamIdentifikatorZaznamu response = SerializerHelper.DeserializeXmlToObject<ZoznamIdentifikatorZaznamu>(ResponseBodyXml);
            ResponseParams = new ZapisPacientskehoSumaruVystup
            {
                IdZapisanychPacientskychSumarov = response.ZoznamIdentifikatorovZaznamu?.Select(identifikator => new IdPacientskehoSumaru
                {
                    IdentifikatorZaznamu = new JruzExtId(identifikator.Rc_Id.root.oid, identifikator.Rc_Id.extension),
                    InternyIdentifikator = identifikator.InternalRecordId
                }).ToList() ?? new List<IdPacientskehoSumaru>()
            };
        }

        #endregion
    }
}
