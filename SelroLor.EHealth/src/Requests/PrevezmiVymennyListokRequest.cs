/*
 * Builds the request that takes over an exchange slip and reads back its validity end date. The
 * slip identifier is split into its value and its OID. It is paired with a patient identifier that
 * EpzpManager derives from IdPrZs and the SAML token. The response is deserialized and only
 * DatumDo is copied into the output.
 */
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Xsd.Vysetrenia;

namespace SelroLor.EHealth.Requests
{
	internal class PrevezmiVymennyListokRequest : EhRequestGeneric<PrevezmiVymennyListokVstup, PrevezmiVymennyListokVystup>
	{
		public PrevezmiVymennyListokRequest(JruzEntity department, JruzCodingSchemeEntry specialization, PrevezmiVymennyListokVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			RequestType = RequestType.PrevezmiVymennyListok;
		}

		public override string ReadableName => "Prevezmi výmenný lístok";
		public override string MessageClassName => "PrevezmiVymennyListok_v6";

		protected override string CreateRequestXmlString()
		{
			// The identifier is derived before the request object is built, and SamlToken must
			// already be set at this point.
			string espiIdZaznamu = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

			string xmlString;
			{
				// The patient identifier is sent under a fixed OID root, the same one used by the
				// examination record request.
				var requestXsd = new PrevezmiVymennyListok_Request
				{
					IDVymennehoListku = new AIIIDVymennehoListku
					{
						IDVymennehoListku_EX = RequestParams.IdVymennehoListku.Value,
						IDVymennehoListku_RT = RequestParams.IdVymennehoListku.Oid
					},
					IdPrjZS = new IdPrjZS
					{
						extension = espiIdZaznamu,
						root = new OID
						{
							oid = "1.3.158.00165387.100.40.110"
						}
					}
				};
				xmlString = SerializerHelper.SerializeObjectToXml(requestXsd, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// Only DatumDo is read from the response; any other response fields are dropped.
			PrevezmiVymennyListok_Response ehrExtractXsd
				= SerializerHelper.DeserializeXmlToObject<PrevezmiVymennyListok_Response>(ResponseBodyXml);

			ResponseParams = new PrevezmiVymennyListokVystup
			{
				DatumPlatnostiDo = ehrExtractXsd.DatumDo
			};
		}
	}
}
