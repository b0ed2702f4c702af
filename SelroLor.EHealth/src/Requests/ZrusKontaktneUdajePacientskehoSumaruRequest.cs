/*
 * Cancels contact-data entries of a patient summary, given the ids of the records to cancel. The
 * request body carries three things: the patient as an ESID built from IdPacienta and the SAML
 * token, the configured EHR system UID, and one RcId per record id. The response counts as success
 * whenever it deserializes to an object.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.KontaktneUdaje;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class ZrusKontaktneUdajePacientskehoSumaruRequest:
		EhRequestGeneric<ZrusKontaktneUdajePacientskehoSumaruVstup, ZrusKontaktneUdajePacientskehoSumaruVystup>
	{
		public override string ReadableName { get; } = "Zruš zápis pacientského sumáru - Kontaktné údaje";

		public override string MessageClassName { get; } = "ZrusKontaktneUdajePacientskehoSumaru_v4";

		public ZrusKontaktneUdajePacientskehoSumaruRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
			ZrusKontaktneUdajePacientskehoSumaruVstup requestParams, Guid? messageId = null) :
			base(department, specialization, requestParams, messageId)
		{
			IsQueueable = true;

			RequestType = RequestType.ZrusKontaktneUdajePacientskehoSumaru;
		}

		protected override string CreateRequestXmlString()
		{
			// RcId keeps the order of IdZaznamovNaZrusenie, and an empty input gives an empty
			// array.
			var requestBody = new
				ZrusKontaktneUdajePacientskehoSumaraVstup_v4
				{
					// A missing EhSystemUid in the global configuration stops the build with
					// ArgumentException before anything is serialized.
					IdPacienta = JruzEntity.RcPrZs(EpzpManager.CreateEsid(RequestParams.IdPacienta, SamlToken)).ToEHealthKontaktneUdajeType(),
					EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid?.ToEHealthKontaktneUdajeType() ??
					            throw new ArgumentException("Nie je vyplnené EhrSystem UID."),
					RcId = RequestParams.IdZaznamovNaZrusenie
						.Select(idZaznamu => idZaznamu.ToEHealthKontaktneUdajeType()).ToArray()
				};
			return requestBody.SerializeObjectToXml();
		}

		protected override void ParseResponseXmlString()
		{
			// The content of PotvrdenieUlozeniaZmien is not inspected; only a non-null result sets
			// ZrusenieUspesne.
			var response = ResponseBodyXml.DeserializeXmlToObject<PotvrdenieUlozeniaZmien>();
			ResponseParams = new ZrusKontaktneUdajePacientskehoSumaruVystup
			{
				ZrusenieUspesne = response != null
			};
		}
	}
}
