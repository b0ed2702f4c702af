/*
 * Records a person's consent for a health professional and returns the id the service gives that
 * consent. CreateRequestXmlString builds a ZapisSuhlasu body. Its patient identifier is an ESID
 * made from IdPrZs and the SAML token, its subject is the professional, and its allowed pages come
 * from GetExplicitnySuhlas, which maps the consent-type flags. ParseResponseXmlString reads
 * suhlasId back from the response.
 */
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Ezko;
using SelroLor.EHealth.Modules.SmartCard;
using System.Linq;
using System.Collections.Generic;
using System;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisSuhlasOsobyPrePzsRequest : EhRequestGeneric<ZapisSuhlasOsobyPrePzsVstup, ZapisSuhlasOsobyPrePzsVystup>
	{
		public override String ReadableName { get; } = "Zapíš súhlas osoby pre PZS";
		public override String MessageClassName { get; } = "ZapisSuhlasOsobyPrePZS";

		/// <summary>
		/// Unlike the other requests in this set, this constructor takes no message id and does not
		/// set IsQueueable.
		/// </summary>
		public ZapisSuhlasOsobyPrePzsRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
			ZapisSuhlasOsobyPrePzsVstup requestParams) : base(department, specialization, requestParams)
		{
			PatientPresenceConfirmationRequired = true;
			RequestType = RequestType.ZapisSuhlasOsobyPrePzs;
		}

		protected override string CreateRequestXmlString()
		{
			// CreateEsid gets only the provider id and the SAML token here; no message XML is
			// passed, and the call happens before the body exists.
			var esidPodstatnyParameter = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);
			// The validity start is the local clock at build time, and the consent type and
			// subject OID type are fixed. TypOidSubjektuSpecified is set so that XmlSerializer
			// writes the optional TypOidSubjektu instead of omitting it.
			var requestBody = new ZapisSuhlasu
			{
				Citlivost = RequestParams.Citlivost.ToString("D"),
				PlatnyOd = DateTime.Now,
				SeidPacienta = esidPodstatnyParameter,
				TypSuhlasu = ZapisSuhlasuTypSuhlasu.O,
				PovolenyPristup = GetExplicitnySuhlas(RequestParams.PrideleneTypySuhlasu).ToArray(),
				Poznamka = RequestParams.Poznamka,
				Subjekt = new Subjekt
				{
					SeidSubjektu = RequestParams.HealthProfessional.Value,
					TypOidSubjektu = SubjektTypOidSubjektu.Item13158001653871004090,
					TypOidSubjektuSpecified = true
				}
			};
			return requestBody.SerializeObjectToXml();
		}

		/// <summary>
		/// Adds one ExplicitnySuhlasNaStranku for each true flag, in the fixed order of the checks
		/// below, whatever order the caller set them in. For example, KontaktneIceUdaje and
		/// Ockovania both true give [OAU, OPP]. All ten flags false give an empty list, so
		/// PovolenyPristup becomes an empty array. Each entry sets TypStrankyEZKSpecified so that
		/// the page code is serialized.
		/// </summary>
		private IEnumerable<ExplicitnySuhlasNaStranku> GetExplicitnySuhlas(TypySuhlasuOsoby typySuhlasuOsoby)
		{
			var explicitnySuhlasu = new List<ExplicitnySuhlasNaStranku>();
			if (typySuhlasuOsoby.KontaktneIceUdaje)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.OAU,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.OsobnyUcetPoistenca)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.OUP,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.PoznamkyPacienta)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.PHR,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.VolnopredajneLieky)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.UVLIEK,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.MedikacnaHistoria)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.LIEK,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.LekarskePredpisyPoukazy)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.LPaLP,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.PacientskySumar)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.PSU,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.Ockovania)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.OPP,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.LaboratorneZiadankyVysledky)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.LAB,
					TypStrankyEZKSpecified = true
				});
			if (typySuhlasuOsoby.VysetreniaLekarskeSpravy)
				explicitnySuhlasu.Add(new ExplicitnySuhlasNaStranku
				{
					TypStrankyEZK = ExplicitnySuhlasNaStrankuTypStrankyEZK.VVP,
					TypStrankyEZKSpecified = true
				});
			return explicitnySuhlasu;
		}

		protected override void ParseResponseXmlString()
		{
			// The response body is an IdSuhlasu element, and only its suhlasId is returned.
			var idSuhlasu = ResponseBodyXml.DeserializeXmlToObject<IdSuhlasu>();
			ResponseParams = new ZapisSuhlasOsobyPrePzsVystup
			{
				IdSuhlasu = idSuhlasu.suhlasId
			};
		}
	}
}
