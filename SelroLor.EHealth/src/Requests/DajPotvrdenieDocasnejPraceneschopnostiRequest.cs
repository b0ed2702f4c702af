/*
 * Asks for one confirmation of temporary work incapacity (DPN) and turns the reply into a result
 * object. The request names the confirmation by its OID and value and names the patient by an ESID
 * derived from IdPrZs and the SAML token. The reply is an EHR extract parsed by a helper. Two
 * optional parts of it, the stay during incapacity and the phone contact, arrive in encrypted SDS
 * envelopes that are decrypted and unwrapped separately.
 */
using System;
using SelroLor.EHealth;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Service;
using SelroLor.EHealth.Xsd.Common;
using SelroLor.EHealth.Xsd.Dpn;
using SelroLor.EHealth.Xsd.EhrExtract;
using OID = SelroLor.EHealth.Xsd.Dpn.OID;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Extensions;

namespace SelroLor.EHealth.Requests
{
    internal class DajPotvrdenieDocasnejPraceneschopnostiRequest : EhRequestGeneric<DajPotvrdenieDocasnejPraceneschopnostiVstup, DajPotvrdenieDocasnejPraceneschopnostiVystup>
    {
        public override String ReadableName { get; } = "Daj potvrdenie DPN";
        public override String MessageClassName { get; } = "DajPotvrdenieDPN_v1";

        public DajPotvrdenieDocasnejPraceneschopnostiRequest(JruzEntity department, JruzCodingSchemeEntry specialization, DajPotvrdenieDocasnejPraceneschopnostiVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.DajPotvrdenieDocasnejPraceneschopnosti;
        }

        protected override String CreateRequestXmlString()
        {
            // The ESID replaces the raw patient id. It is built from IdPrZs and the current
            // SamlToken.
            String esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            IdentifikatorPotvrdeniaDPN request = new IdentifikatorPotvrdeniaDPN()
            {
                IdPotvrdeniaDPN = new IdPotvrdeniaDPN()
                {
                    extension = RequestParams.IdPotvrdeniaDocasnejPraceneschopnosti.Value,
                    root = new OID()
                    {
                        oid = RequestParams.IdPotvrdeniaDocasnejPraceneschopnosti.Oid,
                    },
                },
                Pacient = new IdPrjZS()
                {
                    extension = esid,
                    root = new OID()
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                }
            };

            String requestBodyXml = SerializerHelper.SerializeObjectToXml(request, indent: true);
            return requestBodyXml;
        }

        protected override void ParseResponseXmlString()
        {
            EHR_EXTRACT ehrExtract = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);

            // The helper yields the confirmation with the two envelopes still encrypted. The
            // decoded fields are filled in below.
            PotvrdenieDocasnejPraceneschopnosti potvrdenieDocasnejPraceneschopnosti = EhrExtractHelper.ParseDajPotvrdenieDocasnejPraceneschopnostiExtract(ehrExtract);

            // Each envelope has its own try block, so a failure in one leaves only that field
            // unset. The other field and the rest of the confirmation are still returned.
            try
            {
                if (potvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnostiSdsEnvelope != null)
                {
                    String xml = EpzpManager.DecryptPatientExtension(potvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnostiSdsEnvelope);
                    var sds = SerializerHelper.DeserializeXmlToObject<SDSEnvelopeV2>(xml);
                    // Decrypted text is an SDSEnvelopeV2 whose Data element holds the actual
                    // schema object, so it is deserialized twice.
                    var pobyt = SerializerHelper.DeserializeXmlToObject<Xsd.Dpn.PobytVCasePraceneschopnosti>(sds.Data.OuterXml);
                    potvrdenieDocasnejPraceneschopnosti.PobytVCasePraceneschopnosti = pobyt.FromEHealthDpnType();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. With no Logger it is dropped without
                // trace.
                Logger?.Error(ex);
            }

            try
            {
                if (potvrdenieDocasnejPraceneschopnosti.TelefonSdsEnvelope != null)
                {
                    String xml = EpzpManager.DecryptPatientExtension(potvrdenieDocasnejPraceneschopnosti.TelefonSdsEnvelope);
                    var sds = SerializerHelper.DeserializeXmlToObject<SDSEnvelopeV2>(xml);
                    var tel = SerializerHelper.DeserializeXmlToObject<Xsd.Dpn.Kontakt>(sds.Data.OuterXml);
                    potvrdenieDocasnejPraceneschopnosti.Telefon = tel.FromEHealthDpnType();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex);
            }

            ResponseParams = new DajPotvrdenieDocasnejPraceneschopnostiVystup()
            {
                PotvrdenieDocasnejPraceneschopnosti = potvrdenieDocasnejPraceneschopnosti,
            };
        }
    }
}
