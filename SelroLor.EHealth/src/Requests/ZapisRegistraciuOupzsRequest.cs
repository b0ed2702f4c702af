/*
 * Builds the request that registers the OÚPZS given by RequestParams.Department together with its
 * contact list and two NPZ ordering flags. It returns the registration id and a success flag. The
 * request is queueable and carries the EHR system identifier from the global client configuration.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Objednania;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisRegistraciuOupzsRequest : EhRequestGeneric<ZapisRegistraciuOupzsVstup, ZapisRegistraciuOupzsVystup>
	{
		public override string ReadableName { get; } = "Zapíš registráciou OÚPZS";
		public override string MessageClassName { get; } = "ZapisRegistraciuOUPZS_v2";

		public ZapisRegistraciuOupzsRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZapisRegistraciuOupzsVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			IsQueueable = true;
			RequestType = RequestType.ZapisRegistraciuOupzs;
		}

		protected override string CreateRequestXmlString()
		{
			string xmlString;
			{
				// Here the department is sent as the raw Department.Value rather than through a
				// ToEHealthObjednaniaType conversion, and no IdZPr is sent; each registered
				// contact is converted one by one.
				xmlString = SerializerHelper.SerializeObjectToXml(new ZapisRegistraciuOUPZSVstup
				{
					EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid.ToEHealthObjednaniaEhrSystem(),
					IdOUPZS = RequestParams.Department.Value,
					RegistrovaneKontaktyOUPZS = RequestParams.RegistrovaneKontaktyVOupzs.Select
					(registrovanyKontakt => registrovanyKontakt.ToEHealthObjednaniaType()).ToArray(),
					ObjednanieNaDOHCezNPZ = RequestParams.ObjednanieNaDohCezNpz,
					ObjednanieNaOHCezNPZ = RequestParams.ObjednanieNaOhCezNpz
				}, true);
			}

			return xmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// ZapisUspesny is copied as returned, so a false value reaches the caller as data and
			// no exception is raised here.
			var eHealthResponse = SerializerHelper.DeserializeXmlToObject<ZapisRegistraciuOUPZSVystup>(ResponseBodyXml);

			ResponseParams = new ZapisRegistraciuOupzsVystup
			{
				IdRegistracie = eHealthResponse.IdRegistracie,
				ZapisUspesny = eHealthResponse.ZapisUspesny
			};
		}
	}
}
