/*
 * Builds and reads the request for a patient summary from the electronic health record.
 * CreateRequestXmlString turns the patient identifier from RequestParams into an ESID, wraps it
 * under a fixed OID root together with the optional "include cancelled records" flag, and
 * serializes it to XML. ParseResponseXmlString reads the response body as an EHR_EXTRACT and hands
 * all conversion to EhrExtractHelper, which fills ResponseParams.
 */
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.PacientskySumar;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class DajPacientskySumarEdsRequest : EhRequestGeneric<DajPacientskySumarEdsVstup, DajPacientskySumarEdsVystup>
	{
		public override string ReadableName { get; } = "Daj pacientsky sumár EDS";

		public override string MessageClassName { get; } = "DajPacientskySumarEDS_v2";

		public DajPacientskySumarEdsRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, DajPacientskySumarEdsVstup requestParams)
            :base(department,specialization,requestParams)
		{
			RequestType = RequestType.DajPacientskySumarEds;
		}
		protected override string CreateRequestXmlString()
		{
            // The ESID depends on both the patient identifier IdPrZs and the current SamlToken, so
            // the same patient can produce different request values under different tokens.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            var request = new IdentifikatorPacientaEDS_v2
            {
                IdPacienta = new IdPrjZS
                {
                    extension = esid,
                    root = new Xsd.PacientskySumar.OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                AjZruseneZaznamy = RequestParams.AjZruseneZaznamy.GetValueOrDefault(),
				AjZruseneZaznamySpecified = RequestParams.AjZruseneZaznamy.HasValue,
            };

			var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);
			
			return requestXmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// The whole response body is one EHR_EXTRACT document, and this method does no mapping
			// of its own.
			var ehrExtract = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);

			ResponseParams = new DajPacientskySumarEdsVystup
			{
                PacientskeSumare = EhrExtractHelper.ParseDajPacientskySumarEdsExtract(ehrExtract)
			};
		}
	}
}
