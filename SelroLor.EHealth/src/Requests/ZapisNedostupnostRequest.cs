/*
 * Builds the request that records unavailability periods for a provider and department, optionally
 * cancelling orders. It reports back the processed periods and the orders that collide with them.
 * Input periods are converted one by one to the schema type. The response's patient data are
 * decrypted once and passed into the conversion of each colliding order.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisNedostupnostRequest : EhRequestGeneric<ZapisNedostupnostVstup, ZapisNedostupnostVystup>
	{
		public override string ReadableName { get; } = "Zapíš nedostupnost";
		public override string MessageClassName { get; } = "ZapisNedostupnost_v2";

		public ZapisNedostupnostRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZapisNedostupnostVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			// Queueable like the other Objednania writes; this request needs no SAML-derived
			// patient identifier.
			IsQueueable = true;
			RequestType = RequestType.ZapisNedostupnost;
		}

		protected override string CreateRequestXmlString()
		{
			string xmlString;
			{
				// ZrusitObjednavky is passed through as given, together with the EHR system
				// identifier from the global configuration.
				xmlString = SerializerHelper.SerializeObjectToXml(new Xsd.Objednania.ZapisNedostupnostRequest
				{
					ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEHealthObjednaniaEhrSystem(),
					IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
					IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
					Nedostupnosti = RequestParams.Nedostupnosti.Select
					(nedostupnost => nedostupnost.ToEHealthObjednaniaType()).ToArray(),
					ZrusitObjednavky = RequestParams.ZrusitObjednavky
				}, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			ZapisNedostupnostResponse eHealthResponse = SerializerHelper.DeserializeXmlToObject<ZapisNedostupnostResponse>(ResponseBodyXml);
			// Decryption runs before mapping because the colliding orders are converted with these
			// data.
			var patientsData = EpzpManager.DecryptPatientPersonalInfo(eHealthResponse.PacientiData);

			// Either list may be missing from the response; a null list becomes an empty List
			// rather than null, so callers can iterate without checks.
			ResponseParams = new ZapisNedostupnostVystup
			{
				Nedostupnosti = eHealthResponse.Nedostupnosti?.Select
				(nedostupnost => nedostupnost.FromEHealthObjednaniaType()).ToList() ?? new System.Collections.Generic.List<Api.SpracovanaNedostupnost>(),
				ZoznamKolidujucichObjednavok = eHealthResponse.ZoznamKolidujucichObjednavok?.Select
				(kolidujucaObjednavka => kolidujucaObjednavka.FromEHealthObjednaniaType(patientsData)).ToList() ?? new System.Collections.Generic.List<SelroLor.EHealth.Api.Objednavka>()
			};
		}
	}
}
