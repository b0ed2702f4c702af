/*
 * Builds the request that writes an ordering calendar and returns the identifiers assigned to it.
 * The constructor marks the request as queueable. CreateRequestXmlString maps each input field
 * onto the Objednania schema type, taking the EHR system identifier from the global client
 * configuration. ParseResponseXmlString copies the calendar id and external id back into the
 * output.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisKalendarRequest : EhRequestGeneric<ZapisKalendarVstup, ZapisKalendarVystup>
	{
		public override string ReadableName { get; } = "Zapíš kalendár";
		public override string MessageClassName { get; } = "ZapisKalendar_v2";

		public ZapisKalendarRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZapisKalendarVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			// IsQueueable is set here, as in the other Objednania write requests, but not in the
			// record requests.
			IsQueueable = true;
			RequestType = RequestType.ZapisKalendar;
		}

		protected override string CreateRequestXmlString()
		{
			string xmlString;
			{
				// Each time interval is converted and cast with as to CasovyIntervalPreVytvorenie,
				// so a conversion yielding another type becomes a null array entry;
				// PlatnostKalendaraDoSpecified follows HasValue so a null end date leaves that
				// optional element out.
				xmlString = SerializerHelper.SerializeObjectToXml(new Xsd.Objednania.ZapisKalendarRequest
				{
					ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEHealthObjednaniaEhrSystem(),
					ExterneId = RequestParams.ExterneId,
					IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
					IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
					JePotrebnyVymennyListok = RequestParams.JePotrebnyVymennyListok,
					Nazov = RequestParams.Nazov,
					PlatnostKalendaraDo = RequestParams.PlatnostKalendaraDo,
					PlatnostKalendaraDoSpecified = RequestParams.PlatnostKalendaraDo.HasValue,
					PlatnostKalendaraOd = RequestParams.PlatnostKalendaraOd,
					Poplatok = RequestParams.Poplatok,
					PotvrditObjednavkuAutomaticky = RequestParams.PotvrditObjednavkuAutomaticky,
					Poznamka = RequestParams.Poznamka,
					ZoznamVytvaranychIntervalov = RequestParams.ZoznamVytvaranychIntervalov.Select
					(casovyInterval => casovyInterval.ToEHealthObjednaniaType() as Xsd.Objednania.CasovyIntervalPreVytvorenie).ToArray()
				}, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// The external id is read back from the response rather than echoed from the input.
			var eHealthResponse = SerializerHelper.DeserializeXmlToObject<ZapisKalendarResponse>(ResponseBodyXml);

			ResponseParams = new ZapisKalendarVystup
			{
				IdKalendara = eHealthResponse.IdKalendara,
				ExterneId = eHealthResponse.ExterneId
			};
		}
	}
}
