/*
 * Requests a patient's contact data, with optional ordering and paging for contact persons and
 * preferred health workers, and decodes a response that carries two encrypted payloads. The Data
 * bytes are Base64-encoded and decrypted by EpzpManager, and the result is read as an
 * SDSEnvelopeV2 holding the contact data. JRUZData goes through the same base64-decrypt-envelope
 * path, but as an SDSEnvelopeV1 holding a DajPrZS_Response with the care recipient. The final
 * output merges these with the unencrypted counts and doctor lists of the outer response.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Common;
using SelroLor.EHealth.Xsd.KontaktneUdaje;
using SelroLor.EHealth.Xsd.Jruz;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class DajPacientskySumarKontaktneUdajeRequest : EhRequestGeneric<DajPacientskySumarKontaktneUdajeVstup, DajPacientskySumarKontaktneUdajeVystup>
	{
		public override string ReadableName { get; } = "Daj pacientsky sumár - Kontaktné údaje";
        public override string MessageClassName { get; } = "DajPacientskySumarKontaktneUdaje_v4";

		public DajPacientskySumarKontaktneUdajeRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, DajPacientskySumarKontaktneUdajeVstup requestParams)
            :base(department,specialization,requestParams)
		{
			RequestType = RequestType.DajPacientskySumarKontaktneUdaje;
		}

		protected override string CreateRequestXmlString()
		{
			var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);
			// Ordering and paging settings are optional; any that the caller leaves out stay null
			// in the request object.
			var data = new IdentifikatorPacienta_v4
			{
				IdPacienta = Api.JruzEntity.RcPrZs(esid).ToEHealthKontaktneUdajeType(),
				RadenieKontaktnychOsob = RequestParams.RadenieKontaktnychOsob?.ToEHealthKontaktneUdajeType(),
				RadeniePreferovanychZprac = RequestParams.RadeniePreferovanychZPr?.ToEHealthKontaktneUdajeType(),
				StrankovanieKontaktnychOsob = RequestParams.StrankovanieKontaktnychOsob?.ToEHealthKontaktneUdajeType(),
				StrankovaniePreferovanychZprac = RequestParams.StrankovaniePreferovanychZPr?.ToEHealthKontaktneUdajeType()
			};
			var request = data;

			var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);
			return requestXmlString;
		}

		protected override void ParseResponseXmlString()
		{
			var kontaktneUdajePacientskehoSumaraVystup = SerializerHelper
			.DeserializeXmlToObject<KontaktneUdajePacientskehoSumaraVystup_v4>(ResponseBodyXml);

			// DecryptPatientExtension takes a string, so the raw encrypted bytes are first
			// Base64-encoded. The decrypted text is XML.
			string rawString = Convert.ToBase64String(kontaktneUdajePacientskehoSumaraVystup.Data);
			string decryptedPatientExtension = EpzpManager.DecryptPatientExtension(rawString);

			// The contact data sits inside the envelope's Data element, so its outer XML goes
			// through a second deserialization.
			var sdsEnvelope = SerializerHelper.DeserializeXmlToObject<SDSEnvelopeV2>(decryptedPatientExtension);
			var pacientskySumarKontaktneUdajeData = SerializerHelper
				.DeserializeXmlToObject<PacientskySumarKontaktneUdajeData_v4>(sdsEnvelope?.Data?.OuterXml);

			// The JRUZ part is encrypted separately and goes through the same steps, but it uses
			// the older V1 envelope and a different payload type.
			string jruzRawString = Convert.ToBase64String(kontaktneUdajePacientskehoSumaraVystup.JRUZData.EncryptedBase64Data);
			string jruzDecryptedPatientExtension = EpzpManager.DecryptPatientExtension(jruzRawString);

			var sdsEnvelopejruz = SerializerHelper.DeserializeXmlToObject<SDSEnvelopeV1>(jruzDecryptedPatientExtension);
            var prijimatelZS = SerializerHelper
                .DeserializeXmlToObject<DajPrZS_Response>(sdsEnvelopejruz?.Data?.OuterXml);


            // Every missing list becomes an empty list, so callers can enumerate without checks.
            // InformacieOPacientovi and PrZs stay null when their source is absent.
            ResponseParams = new DajPacientskySumarKontaktneUdajeVystup
            {
                CelkovyPocetKontaktnychOsob = kontaktneUdajePacientskehoSumaraVystup.DataOdpovede.CelkovyPocetKontaktnychOsob,
                CelkovyPocetPreferovanychZPr = kontaktneUdajePacientskehoSumaraVystup.DataOdpovede.CelkovyPocetPreferovanychZprac,
                PocetKontaktnychOsobVOdpovedi = kontaktneUdajePacientskehoSumaraVystup.DataOdpovede.PocetKontaktnychOsobVOdpovedi,
                PocetPreferovanychZPrVOdpovedi = kontaktneUdajePacientskehoSumaraVystup.DataOdpovede.PocetPreferovanychZpracVOdpovedi,
                ZmluvniLekari = kontaktneUdajePacientskehoSumaraVystup.ZmluvniLekari?
                    .Select(zmluvnyLekar => zmluvnyLekar.FromEHealthKontaktneUdajeType()).ToList() ?? new System.Collections.Generic.List<Api.KontaktneUdajeZmluvnyLekar>(),
                PreferovaniZdravotnickiPracovnici = kontaktneUdajePacientskehoSumaraVystup.PreferovaniPracovniciZdravotnejStarostlivosti?
                    .Select(prefPracZs => prefPracZs.FromEHealthKontaktneUdajeType()).ToList() ?? new System.Collections.Generic.List<Api.PreferovanyZdravotnickyPracovnik>(),
                InformacieOPacientovi = pacientskySumarKontaktneUdajeData.InformacieOPacientovi_v4?.FromEHealthKontaktneUdajeType(),
                KontaktneOsoby = pacientskySumarKontaktneUdajeData.KontaktneOsoby_v4?
					.Select(kontaktnaOsoba => kontaktnaOsoba.FromEHealthKontaktneUdajeType()).ToList() ?? new System.Collections.Generic.List<Api.KontaktnaOsoba>(),
                PrZs = prijimatelZS?.PrijimatelZS?.FromEHealthJruzType()
            };
		}
	}
}
