/*
 * Queries the history of one confirmation of temporary work incapacity (DPN), one page at a time.
 * The request names the patient by an ESID built from IdPrZs and the SAML token and names the
 * confirmation by its OID and value, and it adds paging. The reply is an EHR extract that a helper
 * turns into the history result.
 */
using System;
using System.Linq;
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

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiRequest : EhRequestGeneric<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup, VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup>
    {
        public override String ReadableName { get; } = "Vyhľadaj históriu potvrdenia DPN";
        public override String MessageClassName { get; } = "VyhladajHistoriuPotvrdeniaDPN_v1";

        public VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiRequest(JruzEntity department, JruzCodingSchemeEntry specialization, VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnosti;
        }

        protected override String CreateRequestXmlString()
        {
            // ESID derived from IdPrZs and the current SamlToken replaces the raw patient id.
            String esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            VyhladajHistoriuPotvrdeniaDPN_v1_Request request = new VyhladajHistoriuPotvrdeniaDPN_v1_Request()
            {
                Pacient = new IdPrjZS()
                {
                    extension = esid,
                    root = new OID()
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                IdPotvrdeniaDPN = new IdPotvrdeniaDPN()
                {
                    extension = RequestParams.IdPotvrdeniaDocasnejPraceneschopnosti.Value,
                    root = new OID()
                    {
                        oid = RequestParams.IdPotvrdeniaDocasnejPraceneschopnosti.Oid,
                    },
                },
                Strankovanie_Metadata = RequestParams.Strankovanie == null
                   ? new Strankovanie_Metadata() { Index = 1, VelkostStranky = 15 }
                   : new Strankovanie_Metadata() { Index = RequestParams.Strankovanie.Index, VelkostStranky = RequestParams.Strankovanie.VelkostStranky },
                Triedenie_Metadata = null,
            };

            String requestBodyXml = SerializerHelper.SerializeObjectToXml(request, indent: true);
            return requestBodyXml;
        }

        protected override void ParseResponseXmlString()
        {
            var ehrExtract = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);
            // The extract is parsed by a different helper than the one that reads a single
            // confirmation.
            var informaciaOHistoriiPotvrdeniaDocasnejPraceneschopnosti = EhrExtractHelper.ParseVyhladajPotvrdenieDocasnejPraceneschopnostiExtract(ehrExtract);

            ResponseParams = new VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup()
            {
                HistoriaPotvrdeniaDocasnejPraceneschopnosti = informaciaOHistoriiPotvrdeniaDocasnejPraceneschopnosti,
            };
        }
    }
}
