/*
 * Builds the request that fetches one examination record and turns the returned EHR extract into
 * the output parameters. CreateRequestXmlString derives a patient identifier from the request's
 * IdPrZs and the SAML token. It places that identifier beside the examination identifier and
 * serializes the result. ParseResponseXmlString later deserializes ResponseBodyXml as an
 * EHR_EXTRACT and hands it to EhrExtractHelper, which produces the ZaznamOVysetreni value.
 */
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Vysetrenia;

namespace SelroLor.EHealth.Requests
{
	internal class DajZaznamOVysetreniRequest : EhRequestGeneric<DajZaznamOVysetreniVstup, DajZaznamOVysetreniVystup>
	{
		public override string ReadableName { get; } = "Daj záznam o vyšetrení";
		public override string MessageClassName { get; } = "DajZaznamOVysetreni_v7";

		public DajZaznamOVysetreniRequest(JruzEntity department, JruzCodingSchemeEntry specialization, DajZaznamOVysetreniVstup requestParams) : base(department, specialization, requestParams)
		{
			RequestType = RequestType.DajZaznamOVysetreni;
		}

		protected override string CreateRequestXmlString()
		{
			// The patient identifier sent to the service is not IdPrZs itself but the value
			// EpzpManager derives from it together with the current SamlToken, so the token must
			// already be set when the XML is built.
			string espiIdZaznamu = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

			string xmlString;
			{
				IdentifikatorZaznamuVysetrenia requestXsd = new IdentifikatorZaznamuVysetrenia
				{
					IdZaznamuVysetrenia = new IdLekarskehoVysetrenia
					{
						extension = RequestParams.IdVysetrenia.Value,
						root = new Xsd.Vysetrenia.OID
						{
							oid = RequestParams.IdVysetrenia.Oid
						}
					},
					Pacient = new IdPrjZS
					{
						extension = espiIdZaznamu,
						root = new Xsd.Vysetrenia.OID
						{
							oid = "1.3.158.00165387.100.40.110"
						}
					}
				};
				{
					// The access reason is optional: when DovodPristupu is null the element stays
					// unset on the serialized object.
					if (RequestParams.DovodPristupu != null)
						requestXsd.DovodPristupu = RequestParams.DovodPristupu.Value.ToEHealthVysetreniaType<CVDovodPristupuKZdravotnejDokumentacii>();
				}
				xmlString = SerializerHelper.SerializeObjectToXml(requestXsd, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			EHR_EXTRACT ehrExtractXsd = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);

			ResponseParams = new DajZaznamOVysetreniVystup
			{
				ZaznamOVysetreni = EhrExtractHelper.ParseDajZaznamOVysetreniExtract(ehrExtractXsd)
			};
		}
	}
}
