/*
 * Writes a confirmation of temporary work incapacity (DPN) as an EHR extract. The constructor
 * fixes the diagnosis sensitivity from the department's specialization. CreateRequestXmlString
 * first encrypts the stay details and phone number into SDS envelopes stored back on the input,
 * then builds the composition and extract with the inherited Timestamp. It embeds the extract into
 * the core eHealth message, derives an ESID over that message, writes the ESID into the extract
 * and serializes the extract again. ParseResponseXmlString returns the assigned confirmation id
 * together with the patient id from the input.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPotvrdenieDocasnejPraceneschopnostiRequest : EhRequestGeneric<ZapisPotvrdenieDocasnejPraceneschopnostiVstup, ZapisPotvrdenieDocasnejPraceneschopnostiVystup>
    {
        public ZapisPotvrdenieDocasnejPraceneschopnostiRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZapisPotvrdenieDocasnejPraceneschopnostiVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            IsQueueable = true;
            // Sensitivity is decided in the constructor, so it is already set on the input object
            // before CreateRequestXmlString builds the composition. A specialization that Equals
            // any entry of GlobalConstants.SensitiveSpecializations yields Citliva; any other
            // specialization yields Necitliva.
            RequestType = RequestType.ZapisPotvrdenieDocasnejPraceneschopnosti;
            // Podľa špecializácie sa nastaví citlivá alebo necitlivá diagnóza
            RequestParams.PotvrdenieDocasnejPraceneschopnosti.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(Specialization))
                ? Citlivost.Citliva
                : Citlivost.Necitliva;
        }

        public override string ReadableName { get; } = "Zapíš potvrdenie DPN";
        public override string MessageClassName { get; } = "ZapisPotvrdenieDPN_v1";

        protected override string CreateRequestXmlString()
        {
            // Pobyt v čase práceneschopnosti SDS obalová koverta
            if (RequestParams.PotvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnosti != null)
            {
                // The stay details are serialized to their DPN XML form and encrypted for the
                // patient identified by IdPrZs. The Base64 of the resulting bytes is stored on the
                // input, so this method changes RequestParams, and the object passed to
                // CreateZapisPotvrdenieDpnComposition below carries the envelope.
                var pobytVCasePraceneschopnostiDpn =
                    RequestParams.PotvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnosti.ToEHealthDpnType();
                var pobytVCasePraceneschopnostiXml =
                    SerializerHelper.SerializeObjectToXml(pobytVCasePraceneschopnostiDpn, true);
                var pobytVCasePraceneschopnostiBytes =
                    EpzpManager.WrapWithSdsEnvelopeAndEncrypt(pobytVCasePraceneschopnostiXml, RequestParams.IdPrZs);
                RequestParams.PotvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnostiSdsEnvelope =
                    Convert.ToBase64String(pobytVCasePraceneschopnostiBytes);
            }

            // Telefón SDS obalová koverta
            if (RequestParams.PotvrdenieDocasnejPraceneschopnosti.Telefon != null)
            {
                // The phone number goes through the same envelope steps. When Telefon is null,
                // this method sets no phone envelope.
                var telefonDpn = RequestParams.PotvrdenieDocasnejPraceneschopnosti.Telefon.ToEHealthDpnType();
                var telefonXml = SerializerHelper.SerializeObjectToXml(telefonDpn, true);
                var telefonBytes = EpzpManager.WrapWithSdsEnvelopeAndEncrypt(telefonXml, RequestParams.IdPrZs);
                RequestParams.PotvrdenieDocasnejPraceneschopnosti.TelefonSdsEnvelope =
                    Convert.ToBase64String(telefonBytes);
            }

            // The composition and the extract are stamped with the same inherited Timestamp.
            var clinicalDocumentComposition =
                EhrExtractHelper.CreateZapisPotvrdenieDpnComposition(Timestamp, RequestParams.PotvrdenieDocasnejPraceneschopnosti);
            var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { clinicalDocumentComposition });
            var ehrExtractXml = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            XmlDocument ehrExtractXmlDoc;
            try
            {
                // The extract string is loaded with whitespace preserved, so the element embedded
                // in the message keeps the serialized text unchanged.
                ehrExtractXmlDoc = new XmlDocument
                {
                    PreserveWhitespace = true
                };
                ehrExtractXmlDoc.LoadXml(ehrExtractXml);
            }
            catch (Exception ex)
            {
                // A load failure is looked up as error code EHC-30104 with ReadableName, logged
                // only if a Logger is set, and rethrown as an EhException that wraps the original
                // exception.
                var internalEhError = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, internalEhError.Message);
                throw new EhException(internalEhError, ex);
            }

            // The extract is placed in the core message body only to produce the string that
            // CreateEsid takes as its third argument; this message itself is not returned.
            var eHealthMessage = GetEhTalkMessageCore();
            eHealthMessage.Body.Data.Any = new[]
                {
                    ehrExtractXmlDoc.DocumentElement
                };
            var eHealthMessageXmlString = SerializerHelper.SerializeObjectToXml(eHealthMessage, true);

            // The ESID is derived from the message serialized while subject_of_care.extension was
            // still unset, and is then written into that field. The returned XML is a fresh
            // serialization of the extract that includes the ESID.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessageXmlString);
            ehrExtract.subject_of_care.extension = esid;

            var requestXmlString = SerializerHelper.SerializeObjectToXml(ehrExtract, true);
            return requestXmlString;
        }

        protected override void ParseResponseXmlString()
        {
            // The reply carries only the new confirmation identifier. It is returned as a
            // JruzExtId together with the IdPrZs taken from the request.
            var response = SerializerHelper.DeserializeXmlToObject<Xsd.Dpn.IdPotvrdeniaDPN>(ResponseBodyXml);

            ResponseParams = new ZapisPotvrdenieDocasnejPraceneschopnostiVystup
            {
                IdPotvrdeniaDocasnejPraceneschopnosti = new JruzExtId(response.root.oid, response.extension),
                IdPrZs = RequestParams.IdPrZs
            };
        }
    }
}
