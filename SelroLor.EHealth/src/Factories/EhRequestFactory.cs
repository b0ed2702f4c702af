/*
 * Rebuilds a request object from a request row stored in the database. The stored request, caller
 * and optional parameters are decrypted with the health professional's value as key. The row's
 * RequestType selects the request class, and the row's RequestId string is parsed into the Guid
 * passed to every constructor. Department and specialization come from the passed professional
 * information, not from the row. When optional parameters are present, they restore the business
 * and correlation ids and the queue flags on the built request.
 */
using System;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.Utils;
using SelroLor.Utils.Cryptography;

namespace SelroLor.EHealth.Factories
{
	internal static class EhRequestFactory
	{
		#region Logger

		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		#endregion

		#region Methods

		// Vytvorí event request z event requestDbPoco-a
		public static EhRequestCore CreateRequest(HealthProfessionalInformations hpro, EhRequestDbPoco requestDbPoco)
		{
			// requestParams is cast in the switch to the input type that matches RequestType, so a
			// row whose type and payload disagree fails there with InvalidCastException.
			var requestParams = requestDbPoco.RequestParams.DecryptObject(hpro.HealthProfessional.Value);
			var callerParams = requestDbPoco.CallerParams.DecryptObject(hpro.HealthProfessional.Value);
			// Optional parameters are decrypted straight to their concrete type with the same key,
			// and the result is checked for null after the switch.
			var optionalParams = CryptoManager.DecryptObject<RequestOptionalParams>(requestDbPoco.OptionalParams, hpro.HealthProfessional.Value);

			EhRequestCore request;

			// Each case pairs one RequestType with its request class and input type. Every case
			// passes the department, the specialization, the cast input and the parsed Guid, then
			// sets CallerParams. A request type with no case here fails in the default branch.
			switch (requestDbPoco.RequestType)
			{
				case RequestType.ZapisPrecitanieSpravy:
					// new Guid(string) throws FormatException when the stored RequestId is not a
					// valid Guid string. A well-formed string such as
					// "3f2504e0-4f89-11d3-9a0c-0305e82c3301" yields that same Guid.
					request = new ZapisPrecitanieSpravyRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPrecitanieSpravyVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisZaznamOVysetreni:
					request = new ZapisZaznamOVysetreniRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisZaznamOVysetreniVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.StornujZaznamOVysetreni:
					request = new StornujZaznamOVysetreniRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (StornujZaznamOVysetreniVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisOckovanie:
					request = new ZapisOckovanieRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisOckovanieVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisReakcieNaOckovanie:
					request = new ZapisReakcieNaOckovanieRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisReakcieNaOckovanieVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisMedikacnyZaznam:
					request = new ZapisMedikacnyZaznamRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisMedikacnyZaznamVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.StornujMedikacnyZaznam:
					request = new StornujMedikacnyZaznamRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (StornujMedikacnyZaznamVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZneplatniMedikacnyZaznam:
					request = new ZneplatniMedikacnyZaznamRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZneplatniMedikacnyZaznamVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisOdmietnutiaMedikacie:
					// The RequestType member ends in Medikacie while the class and input type it
					// maps to end in Medikacia, so search for both spellings when tracing this
					// request.
					request = new ZapisOdmietnutiaMedikaciaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisOdmietnutiaMedikaciaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				// Patient summary write cases follow, one per section, each with its own request
				// and input class, so a row can only be decoded with its own section's input type.
				case RequestType.ZapisPacientskehoSumaruKontaktneUdaje:
					request = new ZapisPacientskehoSumaruKontaktneUdajeRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruKontaktneUdajeVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruVarovania:
					request = new ZapisPacientskehoSumaruVarovaniaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruVarovaniaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruPorodnickaAnamneza:
					request = new ZapisPacientskehoSumaruPorodnickaAnamnezaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruPorodnickaAnamnezaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruSocialnaAnamneza:
					request = new ZapisPacientskehoSumaruSocialnaAnamnezaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruSocialnaAnamnezaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruVysetrenia:
					request = new ZapisPacientskehoSumaruVysetreniaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruVysetreniaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruZdravotneProblemy:
					request = new ZapisPacientskehoSumaruZdravotneProblemyRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruZdravotneProblemyVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisPacientskehoSumaruOsobnaAnamneza:
					request = new ZapisPacientskehoSumaruOsobnaAnamnezaRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPacientskehoSumaruOsobnaAnamnezaVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				// The two Zrus cases for the patient summary also have their own input types,
				// distinct from the write cases above.
				case RequestType.ZrusKontaktneUdajePacientskehoSumaru:
					request = new ZrusKontaktneUdajePacientskehoSumaruRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZrusKontaktneUdajePacientskehoSumaruVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZrusZapisZPacientskehoSumaru:
					request = new ZrusZapisZPacientskehoSumaruRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZrusZapisZPacientskehoSumaruVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				// Calendar and order cases, each mapped to its own request and input class in the
				// same way.
				case RequestType.AktualizujKalendar:
					request = new AktualizujKalendarRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (AktualizujKalendarVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.PotvrdTerminObjednavky:
					request = new PotvrdTerminObjednavkyRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (PotvrdTerminObjednavkyVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.UkonciPlatnostKalendara:
					request = new UkonciPlatnostKalendaraRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (UkonciPlatnostKalendaraVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.UzatvorObjednavku:
					request = new UzatvorObjednavkuRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (UzatvorObjednavkuVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.VytvorObjednavku:
					request = new VytvorObjednavkuRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (VytvorObjednavkuVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisKalendar:
					request = new ZapisKalendarRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisKalendarVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisNedostupnost:
					request = new ZapisNedostupnostRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisNedostupnostVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZapisRegistraciuOupzs:
					request = new ZapisRegistraciuOupzsRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisRegistraciuOupzsVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZmenTerminObjednavky:
					request = new ZmenTerminObjednavkyRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZmenTerminObjednavkyVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.ZrusNedostupnost:
					request = new ZrusNedostupnostRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZrusNedostupnostVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				// The temporary incapacity confirmation has a write case and a cancel case, each
				// with its own input type.
				case RequestType.ZapisPotvrdenieDocasnejPraceneschopnosti:
					request = new ZapisPotvrdenieDocasnejPraceneschopnostiRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (ZapisPotvrdenieDocasnejPraceneschopnostiVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				case RequestType.StornujPotvrdenieDocasnejPraceneschopnosti:
					request = new StornujPotvrdenieDocasnejPraceneschopnostiRequest(hpro.Department, hpro.HealthProfessionalSpecialization, (StornujPotvrdenieDocasnejPraceneschopnostiVstup)requestParams, new Guid(requestDbPoco.RequestId))
					{
						CallerParams = callerParams
					};
					break;

				default:
					// Any RequestType without a case, including a value not defined in the enum,
					// throws here. The message says the type is not one of the queueable request
					// types.
					throw new ArgumentOutOfRangeException("RequestType", "CreateRequest: RequestType nie je žiaden z typov frontovateľných requestov.");
			}

			// Without optional parameters the request keeps whatever BusinessId, CorrelationId and
			// queue flags its constructor gave it.
			if (optionalParams != null)
			{
				request.BusinessId = optionalParams.BusinessId;
				request.CorrelationId = optionalParams.CorrelationId;

				// The queue flags are copied as stored. RequestCompletedEventArgs exposes flags
				// with the same names.
				request.IsQueued = optionalParams.IsQueued;
				request.RunsFromQueue = optionalParams.RunsFromQueue;
			}

			// The request is only built here, not sent; running it is left to the caller.
			return request;
		}
		#endregion
	}
}
