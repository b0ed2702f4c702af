/*
 * Sends a patient's refusal of a medication and returns the identifier the service assigns to the
 * refused entry. CreateRequestXmlString fills a v4 message from the request parameters and the
 * SAML token. ParseResponseXmlString turns the response's OdmietnutaMedikacia back into a JRUZ
 * external id.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd;
using SelroLor.EHealth.Xsd.Medikacie;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisOdmietnutiaMedikaciaRequest :
		EhRequestGeneric<ZapisOdmietnutiaMedikaciaVstup, ZapisOdmietnutiaMedikaciaVystup>
	{
		public override string ReadableName { get; } = "Zapíš odmietnutie medikácie";

		public override string MessageClassName { get; } = "ZapisOdmietnutiaMedikacia_v4";

		public ZapisOdmietnutiaMedikaciaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
			ZapisOdmietnutiaMedikaciaVstup requestParams, Guid? messageId = null) :
			base(department, specialization, requestParams, messageId)
		{
			PatientPresenceConfirmationRequired = true;
			IsQueueable = true;

			RequestType = RequestType.ZapisOdmietnutiaMedikacie;
		}

		protected override string CreateRequestXmlString()
		{
			// A fresh GUID is made on each call, so each rebuild of the XML gets a new id. The "D"
			// format writes 32 hex digits in hyphenated groups without braces.
			var uniqueId = Guid.NewGuid();
			// IdAutoraZaznamu and IdAutoraZaznamuPridany both receive the same IdPrZs value, and
			// the SAML token travels inside the message as IdPrZsSamlAssertion.
			var sprava = new ZapisOdmietnutiaMedikaciaVstup_v4
			{
				id = uniqueId.ToString("D"),
				Pacient = RequestParams.IdPacienta.ToEhealthMedikacieII(),
				IdAutoraZaznamu = RequestParams.IdPrZs.ToEhealthMedikacieII(),
				IdAutoraZaznamuPridany = RequestParams.IdPrZs.ToEhealthMedikacieII(),
				OdmietnutaMedikacia = RequestParams.OdmietnutaMedikacia.ToEhealthMedikacieII<IdLiek>(),
				OdmietnutyMedikamentText = RequestParams.OdmietnutyMedikamentText,
				Organizacia = ((JruzEntity) RequestParams.Organizacia).ToEhealthMedikacieII(),
				PoznamkaLekara = RequestParams.PoznamkaLekara,
				PredpisajuciLekar = RequestParams.PredpisajuciLekar.ToEhealthMedikacieII(),
				IdPrZsSamlAssertion = SamlToken
			};

			var xmlString = sprava.SerializeObjectToXml();


			// iba kvoli tomu, aby nebol prebytocny \n (pribudne pri Deserializacii!)
			var sprava2 = xmlString.DeserializeXmlToObject<ZapisOdmietnutiaMedikaciaVstup_v4>();

			// The returned text is the serializer output of the round-tripped object, not the
			// first serialization in xmlString.
			return sprava2.SerializeObjectToXml();
		}

		protected override void ParseResponseXmlString()
		{
			var odpoved = ResponseBodyXml.DeserializeXmlToObject<Xsd.Medikacie.ZapisOdmietnutiaMedikaciaVystup_v4>();
			// The converted response value becomes the only output field, wrapped in
			// IdOdmietnutejMedikacie.
			this.ResponseParams = new ZapisOdmietnutiaMedikaciaVystup
			{
				IdOdmietnutejMedikacie = new IdOdmietnutejMedikacie(odpoved.OdmietnutaMedikacia.JruzExtIdFromEHealthMedikacieType())
			};
		}
	}
}
