/*
 * Finishes each e-health request once its reply is in. The request is marked as answered, saved
 * when the reply came from the server, and then routed by its runtime type to the completion event
 * that matches it. Two identity lookups write the returned value into the data provider's cache,
 * and the consent write refreshes the patient consent cache, before their events fire. All other
 * request types go to their event untouched. One helper builds the event arguments in every case
 * from the request, its response parameters and the re-raise flag, and a request type with no case
 * here ends in an exception after the save has already happened.
 */
using BspConsulting.Security.SmartCards;
using Iam.Client.CryptoController;
using NLog;
using ServiceStack;
using ServiceStack.OrmLite;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Requests;
using SelroLor.Utils;
using System;
using System.ServiceModel;
using System.Threading.Tasks;


namespace SelroLor.EHealth
{
    public partial class EHealthClient : IClient, IDisposable
    {
        /// <summary>
        /// Completion handler for every request sent to the e-health service. It first records the
        /// request as answered, then refreshes local caches where a reply carries identity or
        /// consent data, and only then raises the completion event for the request's type. The
        /// steps run in that order so that event subscribers always see the saved state and the
        /// refreshed cache. The isReraised flag is not read here; it is passed unchanged into the
        /// event arguments so subscribers can tell a repeated notification from the first one.
        /// A reply answered from the local cache (isFromServer false) was never sent or stored, so
        /// it is not saved.
        /// </summary>
        private async Task RaiseRequestFinishedEventAsync(EhRequestCore ehRequestCore, bool isReraised = false, bool isFromServer = true)
        {
            // The state is set before the save, so the stored record already reads as responded.
            // It is also set for replies answered from the cache, which are not stored, so callers
            // holding the object see the same state either way.
            ehRequestCore.RequestState = RequestState.Responded;
			// The save is awaited. If it throws, the exception leaves this method and no
			// completion event is raised for the request. Because of ConfigureAwait(false), the
			// code after it, including every event below, may run on a thread-pool thread rather
			// than on the caller's synchronization context, so subscribers cannot rely on running
			// on the thread that started the request.
			if (isFromServer)
				await SaveRequestAsync(ehRequestCore).ConfigureAwait(false);

			// Type patterns are tested top to bottom and the first match wins. If a request class
			// ever derives from another one listed here, the derived case has to stay above the
			// base case, or the derived request would be routed to the base type's event.
			switch (ehRequestCore)
			{
				// Forwarding cases like this one pass ResponseParams through without a null check.
				// Whatever the reply holds after a failure reaches the event arguments and the
				// subscribers as it is.
				case DajSpravyPreZdravotnickehoPracovnikaRequest dajSpravyPreRequest:
					InvokeDajSpravyPreZdravotnickehoPracovnikaCompleted(CreateRequestCompletedEventArgs(dajSpravyPreRequest,
						dajSpravyPreRequest.ResponseParams, isReraised));
					break;
                case ZapisPrecitanieSpravyRequest precitanieSpravyRquest:
                    InvokeZapisPrecitanieSpravyCompleted(CreateRequestCompletedEventArgs(precitanieSpravyRquest,
                        precitanieSpravyRquest.ResponseParams, isReraised));
                    break;
				case ZapisSuhlasOsobyPrePzsRequest suhlasRequest:
					// The event below is raised whether or not the call failed. Only a successful
					// call refreshes the consent cache here, and that refresh happens before the
					// event so subscribers read the updated consent.
					if (!suhlasRequest.HasError)
					{
						// Ak prebehlo zneplatnenie suhlasu, musime ho dat do cache samostatnym
						// volanim, lebo v pripade chyby je parameter suhlas = false
						SetPatientConsentCache(suhlasRequest);
					}
					InvokeZapisSuhlasOsobyPrePzsCompleted(CreateRequestCompletedEventArgs(suhlasRequest,
						suhlasRequest.ResponseParams, isReraised));
					break;
                case DajJruzIdentifikatorRequest jruzIdentifikatorankaRequest:
                    // The cache write runs only when a data provider is set and the reply carries
                    // an identifier. The ?. chain turns a missing ResponseParams into a null
                    // identifier, so a failed reply skips the write instead of throwing.
                    // RequestParams is read directly, so it is expected to be set on every request
                    // of this type. The write is awaited, so the event fires only after the cache
                    // holds the new pair.
                    if (DataProvider != null && (jruzIdentifikatorankaRequest.ResponseParams?.Identifikator).HasValue)
                    {
                        // Entitu jruzIdentifikatora v cache vymenime za novu (pre istotu)
                        await DataProvider.SetJruzEntityToCacheAsync(jruzIdentifikatorankaRequest.ResponseParams.Identifikator.Value, jruzIdentifikatorankaRequest.RequestParams.ZadanyIdentifikator).ConfigureAwait(false);
                    }
                    // The event is raised even when the cache write was skipped, so a raised event
                    // does not by itself mean the cache was updated.
                    InvokeDajJruzIdentifikatorCompleted(CreateRequestCompletedEventArgs(jruzIdentifikatorankaRequest,
                        jruzIdentifikatorankaRequest.ResponseParams, isReraised));
                    break;
                case DajZPrRequest dajZPrRequest:
                    InvokeDajZPrCompleted(CreateRequestCompletedEventArgs(dajZPrRequest,
                        dajZPrRequest.ResponseParams, isReraised));
                    break;
                case DajRodneCisloPrZsRequest dajRcRequest:
                    // The guard works as in the identifier case: with no provider, or a reply
                    // without RodneCisloPrZs, the cache is left alone. Here the request's IdPrZs
                    // is stored together with the NormalizedValue of the returned value, so the
                    // cache receives the normalized form rather than the raw reply value.
                    if (DataProvider != null && (dajRcRequest.ResponseParams?.RodneCisloPrZs).HasValue)
                    {
                        // Entitu v cache vymenime za novu (pre istotu)
                        await DataProvider.SetJruzEntityToCacheAsync(dajRcRequest.RequestParams.IdPrZs, dajRcRequest.ResponseParams.RodneCisloPrZs.Value.NormalizedValue).ConfigureAwait(false);
                    }
                    // As in the identifier case, this event follows the awaited cache write and is
                    // raised whether or not that write took place.
                    InvokeDajRodneCisloPrZsCompleted(CreateRequestCompletedEventArgs(dajRcRequest,
                        dajRcRequest.ResponseParams, isReraised));
                    break;
				case DajZdravotnuPoistovnuPrZsRequest dajZpsRequest:
					InvokeDajZdravotnuPoistovnuPrZsCompleted(CreateRequestCompletedEventArgs(dajZpsRequest,
						dajZpsRequest.ResponseParams, isReraised));
					break;
				case DajZaznamOVysetreniRequest dajZaznamOVysReq:

					InvokeDajZaznamOVysetreniCompleted(CreateRequestCompletedEventArgs(dajZaznamOVysReq,
						dajZaznamOVysReq.ResponseParams, isReraised));
					break;
				case StornujZaznamOVysetreniRequest storZaznamOVysRequest:
					InvokeStornujZaznamOVysetreniCompleted(CreateRequestCompletedEventArgs(storZaznamOVysRequest,
						storZaznamOVysRequest.ResponseParams, isReraised));
					break;
				// The search cases forward their reply unchanged. Nothing from the result is
				// cached or filtered in this method.
				case VyhladajZaznamyOVysetreniachRequest vyhladajZaznamyOVysetreniachRequest:
					InvokeVyhladajZaznamyOVysetreniachCompleted(CreateRequestCompletedEventArgs(vyhladajZaznamyOVysetreniachRequest,
						vyhladajZaznamyOVysetreniachRequest.ResponseParams, isReraised));
					break;
				case VyhladajZaznamyOVysetreniPreZiadatelaRequest vyhladajZaznamyOVysPreZiadateleRequest:
					InvokeVyhladajZaznamyOVysetreniPreZiadatelaCompleted(CreateRequestCompletedEventArgs(vyhladajZaznamyOVysPreZiadateleRequest,
						vyhladajZaznamyOVysPreZiadateleRequest.ResponseParams, isReraised));
					break;
				case ZapisZaznamOVysetreniRequest zapisZaznamOVysRequest:
					InvokeZapisZaznamOVysetreniCompleted(CreateRequestCompletedEventArgs(zapisZaznamOVysRequest,
						zapisZaznamOVysRequest.ResponseParams, isReraised));
					break;
				// This case and the two after it call On-prefixed handlers instead of
				// Invoke-prefixed ones. Their arguments are built exactly as in every other case,
				// with the same request, ResponseParams and isReraised.
				case PrevezmiVymennyListokRequest prevezmiVymennyListokRequest:
					OnPrevezmiVymennyListokCompleted(CreateRequestCompletedEventArgs(prevezmiVymennyListokRequest,
						prevezmiVymennyListokRequest.ResponseParams, isReraised));
					break;
				case NastavRestrikciuZaznamuRequest nastavRestrikciuZaznamuRequest:
					OnNastavRestrikciuZaznamuCompleted(CreateRequestCompletedEventArgs(nastavRestrikciuZaznamuRequest,
						nastavRestrikciuZaznamuRequest.ResponseParams, isReraised));
					break;
				case VyhladajMojeRestrikcieZaznamovRequest vyhladajMojeRestrikcieZaznamovRequest:
					OnVyhladajMojeRestrikcieZaznamovCompleted(CreateRequestCompletedEventArgs(vyhladajMojeRestrikcieZaznamovRequest,
						vyhladajMojeRestrikcieZaznamovRequest.ResponseParams, isReraised));
					break;
				// The cases from VyhladajMedikacneZaznamyRequest through
				// ZapisOdmietnutiaMedikaciaRequest only forward the reply. None of them updates a
				// cache, so no local state beyond the saved request changes for them.
				case VyhladajMedikacneZaznamyRequest medikacneZaznamyRequest:
					InvokeVyhladajMedikacneZaznamyCompleted(CreateRequestCompletedEventArgs(medikacneZaznamyRequest,
						medikacneZaznamyRequest.ResponseParams, isReraised));
					break;
				case ZapisMedikacnyZaznamRequest zapisMedikacnyZaznamRequest:
					InvokeZapisMedikacnyZaznamCompleted(CreateRequestCompletedEventArgs(zapisMedikacnyZaznamRequest,
						zapisMedikacnyZaznamRequest.ResponseParams, isReraised));
					break;
				case ZneplatniMedikacnyZaznamRequest zneplatniMedikacnyZaznamRequest:
					InvokeZneplatniMedikacnyZaznamCompleted(CreateRequestCompletedEventArgs(zneplatniMedikacnyZaznamRequest,
						zneplatniMedikacnyZaznamRequest.ResponseParams, isReraised));
					break;
				case StornujMedikacnyZaznamRequest stornujMedikacnyZaznamRequest:
					InvokeStornujMedikacnyZaznamCompleted(CreateRequestCompletedEventArgs(stornujMedikacnyZaznamRequest,
						stornujMedikacnyZaznamRequest.ResponseParams, isReraised));
					break;
				case ZapisOdmietnutiaMedikaciaRequest zapisOdmietnutiaMedikaciaRequest:
					InvokeZapisOdmietnutiaMedikaciaCompleted(CreateRequestCompletedEventArgs(zapisOdmietnutiaMedikaciaRequest,
						zapisOdmietnutiaMedikaciaRequest.ResponseParams, isReraised));
					break;
				case ZapisRegistraciuOupzsRequest zapisRegistraciuOupzsRequest:
					InvokeZapisRegistraciuOupzsCompleted(CreateRequestCompletedEventArgs(zapisRegistraciuOupzsRequest,
						zapisRegistraciuOupzsRequest.ResponseParams, isReraised));
					break;
				// The calendar and unavailability cases, and the order cases after them, have no
				// extra steps. Finishing such a request only changes its state, saves it when it
				// came from the server, and raises the event.
				case ZapisKalendarRequest zapisKalendarRequest:
					InvokeZapisKalendarCompleted(CreateRequestCompletedEventArgs(zapisKalendarRequest,
						zapisKalendarRequest.ResponseParams, isReraised));
					break;
				case DajKalendarRequest dajKalendarRequest:
					InvokeDajKalendarCompleted(CreateRequestCompletedEventArgs(dajKalendarRequest,
						dajKalendarRequest.ResponseParams, isReraised));
					break;
				case UkonciPlatnostKalendaraRequest ukonciKalendarRequest:
					InvokeUkonciPlatnostKalendaraCompleted(CreateRequestCompletedEventArgs(ukonciKalendarRequest,
						ukonciKalendarRequest.ResponseParams, isReraised));
					break;
				case AktualizujKalendarRequest aktualizujKalendarRequest:
					InvokeAktualizujKalendarCompleted(CreateRequestCompletedEventArgs(aktualizujKalendarRequest,
						aktualizujKalendarRequest.ResponseParams, isReraised));
					break;
				case ZapisNedostupnostRequest zapisNedostupnostRequest:
					InvokeZapisNedostupnostCompleted(CreateRequestCompletedEventArgs(zapisNedostupnostRequest,
						zapisNedostupnostRequest.ResponseParams, isReraised));
					break;
				case ZrusNedostupnostRequest zrusNedostupnostRequest:
					InvokeZrusNedostupnostCompleted(CreateRequestCompletedEventArgs(zrusNedostupnostRequest,
						zrusNedostupnostRequest.ResponseParams, isReraised));
					break;
				case DajNedostupnostRequest dajNedostupnostRequest:
					InvokeDajNedostupnostCompleted(CreateRequestCompletedEventArgs(dajNedostupnostRequest,
						dajNedostupnostRequest.ResponseParams, isReraised));
					break;
				case VytvorObjednavkuRequest vytvorObjednavkuRequest:
					InvokeVytvorObjednavkuCompleted(CreateRequestCompletedEventArgs(vytvorObjednavkuRequest,
						vytvorObjednavkuRequest.ResponseParams, isReraised));
					break;
				case PotvrdTerminObjednavkyRequest potvrdTerminObjednavkyRequest:
					InvokePotvrdTerminObjednavkyCompleted(CreateRequestCompletedEventArgs(potvrdTerminObjednavkyRequest,
						potvrdTerminObjednavkyRequest.ResponseParams, isReraised));
					break;
				case ZmenTerminObjednavkyRequest zmenTerminObjednavkyRequest:
					InvokeZmenTerminObjednavkyCompleted(CreateRequestCompletedEventArgs(zmenTerminObjednavkyRequest,
						zmenTerminObjednavkyRequest.ResponseParams, isReraised));
					break;
				case UzatvorObjednavkuRequest uzatvorObjednavkuRequest:
					InvokeUzatvorObjednavkuCompleted(CreateRequestCompletedEventArgs(uzatvorObjednavkuRequest,
						uzatvorObjednavkuRequest.ResponseParams, isReraised));
					break;
				case VyhladajObjednavkyVCaseRequest vyhladajObjednavkyVCaseRequest:
					InvokeVyhladajObjednavkyVCaseCompleted(CreateRequestCompletedEventArgs(vyhladajObjednavkyVCaseRequest,
						vyhladajObjednavkyVCaseRequest.ResponseParams, isReraised));
					break;
				// The patient summary cases, both reads and writes, are forwarded the same way. A
				// write that succeeds on the server refreshes no local data in this method.
				case DajPacientskySumarRequest dajPacientskySumarRequest:
					InvokeDajPacientskySumarCompleted(CreateRequestCompletedEventArgs(dajPacientskySumarRequest,
						dajPacientskySumarRequest.ResponseParams, isReraised));
					break;
				case DajPacientskySumarEdsRequest dajPacientskySumarEdsRequest:
					InvokeDajPacientskySumarEdsCompleted(CreateRequestCompletedEventArgs(dajPacientskySumarEdsRequest,
						dajPacientskySumarEdsRequest.ResponseParams, isReraised));
					break;
				case ZrusZapisZPacientskehoSumaruRequest zrusZapisZPacientskehoSumaruRequest:
					InvokeZrusZapisZPacientskehoSumaruCompleted(CreateRequestCompletedEventArgs(zrusZapisZPacientskehoSumaruRequest,
						zrusZapisZPacientskehoSumaruRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruOsobnaAnamnezaRequest zapisOsobnaAnamnezaRequest:
					InvokeZapisPacientskehoSumaruOsobnaAnamnezaCompleted(CreateRequestCompletedEventArgs(zapisOsobnaAnamnezaRequest,
						zapisOsobnaAnamnezaRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruPorodnickaAnamnezaRequest zapisPorodnickaAnamnezaRequest:
					InvokeZapisPacientskehoSumaruPorodnickaAnamnezaCompleted(CreateRequestCompletedEventArgs(zapisPorodnickaAnamnezaRequest,
						zapisPorodnickaAnamnezaRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruSocialnaAnamnezaRequest zapisSocialnaAnamnezaRequest:
					InvokeZapisPacientskehoSumaruSocialnaAnamnezaCompleted(CreateRequestCompletedEventArgs(zapisSocialnaAnamnezaRequest,
						zapisSocialnaAnamnezaRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruVarovaniaRequest zapisVarovaniaRequest:
					InvokeZapisPacientskehoSumaruVarovaniaCompleted(CreateRequestCompletedEventArgs(zapisVarovaniaRequest,
						zapisVarovaniaRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruVysetreniaRequest zapisVysetreniaRequest:
					InvokeZapisPacientskehoSumaruVysetreniaCompleted(CreateRequestCompletedEventArgs(zapisVysetreniaRequest,
						zapisVysetreniaRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruZdravotneProblemyRequest zapisZdravotneProblemyRequest:
					InvokeZapisPacientskehoSumaruZdravotneProblemyCompleted(CreateRequestCompletedEventArgs(zapisZdravotneProblemyRequest,
						zapisZdravotneProblemyRequest.ResponseParams, isReraised));
					break;
				case DajPacientskySumarKontaktneUdajeRequest dajKontaktneUdajeRequest:
					InvokeDajPacientskySumarKontaktneUdajeCompleted(CreateRequestCompletedEventArgs(dajKontaktneUdajeRequest,
						dajKontaktneUdajeRequest.ResponseParams, isReraised));
					break;
				case ZapisPacientskehoSumaruKontaktneUdajeRequest zapisKontaktneUdajeRequest:
					InvokeZapisPacientskehoSumaruKontaktneUdajeCompleted(CreateRequestCompletedEventArgs(zapisKontaktneUdajeRequest,
						zapisKontaktneUdajeRequest.ResponseParams, isReraised));
					break;
				case ZrusKontaktneUdajePacientskehoSumaruRequest zrusKontaktneUdajeRequest:
					InvokeZrusKontaktneUdajePacientskehoSumaruCompleted(CreateRequestCompletedEventArgs(zrusKontaktneUdajeRequest,
						zrusKontaktneUdajeRequest.ResponseParams, isReraised));
					break;
				// The vaccination and certificate cases follow the same pattern, with each request
				// type mapped to exactly one event. A new operation of this kind therefore needs
				// its own case here, or it falls into the default branch.
				case ZapisOckovanieRequest zapisOckovanieRequest:
					InvokeZapisOckovanieCompleted(CreateRequestCompletedEventArgs(zapisOckovanieRequest,
						zapisOckovanieRequest.ResponseParams, isReraised));
					break;
				case ZapisReakcieNaOckovanieRequest zapisReakcieOckovaniaRequest:
					InvokeZapisReakcieNaOckovanieCompleted(CreateRequestCompletedEventArgs(zapisReakcieOckovaniaRequest,
						zapisReakcieOckovaniaRequest.ResponseParams, isReraised));
					break;
				case VyhladajOckovaniaPacientaRequest vyhladajOckovaniaRequest:
					InvokeVyhladajOckovaniaPacientaCompleted(CreateRequestCompletedEventArgs(vyhladajOckovaniaRequest,
						vyhladajOckovaniaRequest.ResponseParams, isReraised));
					break;
				case VyhladajPlanovaneOckovaniaPacientaRequest vyhladajPlanovaneOckovaniaRequest:
					InvokeVyhladajPlanovaneOckovaniaPacientaCompleted(CreateRequestCompletedEventArgs(vyhladajPlanovaneOckovaniaRequest,
						vyhladajPlanovaneOckovaniaRequest.ResponseParams, isReraised));
					break;
				case StornujOckovaciZaznamRequest stornujOckovaciZaznamRequest:
					InvokeStornujOckovaciZaznamCompleted(CreateRequestCompletedEventArgs(stornujOckovaciZaznamRequest,
						stornujOckovaciZaznamRequest.ResponseParams, isReraised));
					break;
				case StornujReakciuNaOckovanieRequest stornujReakciuNaOckovanieRequest:
					InvokeStornujReakciuNaOckovanieCompleted(CreateRequestCompletedEventArgs(stornujReakciuNaOckovanieRequest,
						stornujReakciuNaOckovanieRequest.ResponseParams, isReraised));
					break;
				case VyhladajCovidCertifikatyRequest vyhladajCovidCertifikatyRequest:
					InvokeVyhladajCovidCertifikatyCompleted(CreateRequestCompletedEventArgs(vyhladajCovidCertifikatyRequest,
						vyhladajCovidCertifikatyRequest.ResponseParams, isReraised));
					break;
				case DajCovidCertifikatRequest dajCovidCertifikatRequest:
					InvokeDajCovidCertifikatCompleted(CreateRequestCompletedEventArgs(dajCovidCertifikatRequest,
						dajCovidCertifikatRequest.ResponseParams, isReraised));
					break;

				// A call with isFromServer false still reaches these cases, so their events fire
				// for cache answers just as for server answers. The only difference is the skipped
				// save.
				case ZapisPotvrdenieDocasnejPraceneschopnostiRequest zapisPotvrdeniaPraceneSchipnostiRequest:
					InvokeZapisPotvrdenieDocasnejPraceneschopnostiCompleted(CreateRequestCompletedEventArgs(zapisPotvrdeniaPraceneSchipnostiRequest,
						zapisPotvrdeniaPraceneSchipnostiRequest.ResponseParams, isReraised));
					break;
				case StornujPotvrdenieDocasnejPraceneschopnostiRequest stornujPotvrdeniaPraceneSchipnostiRequest:
					InvokeStornujPotvrdenieDocasnejPraceneschopnostiCompleted(CreateRequestCompletedEventArgs(stornujPotvrdeniaPraceneSchipnostiRequest,
						stornujPotvrdeniaPraceneSchipnostiRequest.ResponseParams, isReraised));
					break;
				case DajPotvrdenieDocasnejPraceneschopnostiRequest dajPotvrdeniaPraceneSchipnostiRequest:
					InvokeDajPotvrdenieDocasnejPraceneschopnostiCompleted(CreateRequestCompletedEventArgs(dajPotvrdeniaPraceneSchipnostiRequest,
						dajPotvrdeniaPraceneSchipnostiRequest.ResponseParams, isReraised));
					break;
				case VyhladajPotvrdenieDocasnejPraceneschopnostiRequest vyhladajPotvrdeniaPraceneSchipnostiRequest:
					InvokeVyhladajPotvrdenieDocasnejPraceneschopnostiCompleted(CreateRequestCompletedEventArgs(vyhladajPotvrdeniaPraceneSchipnostiRequest,
						vyhladajPotvrdeniaPraceneSchipnostiRequest.ResponseParams, isReraised));
					break;
				case VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiRequest vyhladajHistoriuPotvrdeniaPraceneSchipnostiRequest:
					InvokeVyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted(CreateRequestCompletedEventArgs(vyhladajHistoriuPotvrdeniaPraceneSchipnostiRequest,
						vyhladajHistoriuPotvrdeniaPraceneSchipnostiRequest.ResponseParams, isReraised));
					break;
				// This is the last routed type. Any other request type falls into the default
				// branch below.
				case VyhladajPoisteniaSocialnejPoistovneRequest vyhladajPoisteniaSocialnejPoistovneRequest:
					InvokeVyhladajPoisteniaSocialnejPoistovneCompleted(CreateRequestCompletedEventArgs(vyhladajPoisteniaSocialnejPoistovneRequest,
						vyhladajPoisteniaSocialnejPoistovneRequest.ResponseParams, isReraised));
					break;
				// Reaching this branch means the request has already been marked as responded and,
				// for server replies, saved, yet no event is raised. The exception propagates to
				// whoever awaited this method, so every new request class needs its own case
				// above.
				default:
					throw new ArgumentOutOfRangeException(nameof(ehRequestCore));
			}
		}
	}
}
