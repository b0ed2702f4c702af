/*
 * Builds the request that moves scheduled orders to new times and returns the new state of each
 * order. CreateRequestXmlString converts the provider, the department, each planned order and the
 * change reason to schema types, with an optional change date. ParseResponseXmlString wraps the
 * converted order states in a ZmenaStavuObjednavky.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;

namespace SelroLor.EHealth.Requests
{
	internal class ZmenTerminObjednavkyRequest : EhRequestGeneric<ZmenTerminObjednavkyVstup, ZmenTerminObjednavkyVystup>
	{
		public override string ReadableName { get; } = "Zmeň termín objednávky";
		public override string MessageClassName { get; } = "ZmenTerminObjednavky_v2";

		public ZmenTerminObjednavkyRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZmenTerminObjednavkyVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			// Queueable like the other Objednania writes; no SAML token or patient identifier is
			// involved.
			IsQueueable = true;
			RequestType = RequestType.ZmenTerminObjednavky;
		}

		protected override string CreateRequestXmlString()
		{
			string xmlString;
			{
				// ZmeneneDnaSpecified mirrors DatumZmeny.HasValue, so without a date the element
				// is omitted; this request, unlike the Zapis ones, sends no ehr_system.
				xmlString = SerializerHelper.SerializeObjectToXml(new Xsd.Objednania.ZmenTerminObjednavkyRequest
				{
					IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
					IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
					NaplanovaneObjednavky = RequestParams.NaplanovaneObjednavky.Select
					(naplanovanaObjednavka => naplanovanaObjednavka.ToEHealthObjednaniaType()).ToArray(),
					DovodZmeny = RequestParams.DovodZmeny.ToEHealthObjednaniaType(),
					ZmeneneDna = RequestParams.DatumZmeny,
					ZmeneneDnaSpecified = RequestParams.DatumZmeny.HasValue
				}, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// A missing ZoznamObjednavok becomes an empty NoveStavyObjednavok list, so the output
			// never holds a null list.
			var eHealthResponse = SerializerHelper.DeserializeXmlToObject<ZmenTerminObjednavkyResponse>(ResponseBodyXml);

			ResponseParams = new ZmenTerminObjednavkyVystup
			{
				ZmenaStavuObjednavky = new Api.ZmenaStavuObjednavky
				{
					NoveStavyObjednavok = eHealthResponse.ZoznamObjednavok?.Select
					(novyStavObjednavky => novyStavObjednavky.FromEHealthObjednaniaType()).ToList() ?? new System.Collections.Generic.List<Api.NovyStavObjednavky>()
				}
			};
		}
	}
}
