/*
 * Builds the request that cancels unavailability periods for a provider and department and returns
 * how each was processed. The periods are converted one by one to the schema type. The response
 * periods are converted back, and a missing list is turned into an empty one.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;

namespace SelroLor.EHealth.Requests
{
	internal class ZrusNedostupnostRequest : EhRequestGeneric<ZrusNedostupnostVstup, ZrusNedostupnostVystup>
	{
		public override string ReadableName { get; } = "Zruš nedostupnost";
		public override string MessageClassName { get; } = "ZrusNedostupnost_v2";

		public ZrusNedostupnostRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZrusNedostupnostVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			// Queueable like the other Objednania writes; no SAML token or patient identifier is
			// involved.
			IsQueueable = true;
			RequestType = RequestType.ZrusNedostupnost;
		}

		protected override string CreateRequestXmlString()
		{
			string xmlString;
			{
				xmlString = SerializerHelper.SerializeObjectToXml(new Xsd.Objednania.ZrusNedostupnostRequest
				{
					IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
					IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
					Nedostupnosti = RequestParams.Nedostupnosti.Select
					(nedostupnost => nedostupnost.ToEHealthObjednaniaType()).ToArray()
				}, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// Unlike ZapisNedostupnost, this response holds no patient data, so nothing is
			// decrypted; the processed periods are stored in SpracovaneNedosupsti.
			ZrusNedostupnostResponse eHealthResponse = SerializerHelper.DeserializeXmlToObject<ZrusNedostupnostResponse>(ResponseBodyXml);

			ResponseParams = new ZrusNedostupnostVystup
			{
				SpracovaneNedosupsti = eHealthResponse.Nedostupnosti?.Select
				(nedostupnost => nedostupnost.FromEHealthObjednaniaType()).ToList() ?? new System.Collections.Generic.List<Api.SpracovanaNedostupnost>()
			};
		}
	}
}
