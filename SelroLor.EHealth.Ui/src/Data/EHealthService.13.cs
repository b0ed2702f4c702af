/*
 * Thin async wrappers over EHealthClient operations. Each method builds a Params input object and
 * passes it to EapToTap<T>.EhCallAsync, together with lambdas that start the client call and
 * attach and detach its Completed event. The response is then reduced to a bool or an id. Every
 * method logs BEGIN, logs and rethrows any exception, and logs END in finally, skipping all
 * logging when Logger is null. A null response gives false or null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Api = SelroLor.EHealth.Api;
using Params = SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.Data {
	public partial class EHealthService {
		public async Task<bool> ZapisSuhlasOsobyPrePzsAsync(Params.ZapisSuhlasOsobyPrePzsVstup searchCriteria) {
			Logger?.Trace("ZapisSuhlasOsobyPrePzsAsync BEGIN");
			try {
				// The fixed Challenge text overwrites whatever the caller set, and the change
				// stays on the caller's searchCriteria object after the call.
				searchCriteria.Challenge = "Suhlasim s\npristupom k EZK";
				// e => e.Response picks the typed result from the completion event args, and
				// ConfigureAwait(false) lets the continuation run without the captured context.
				var tresult = await EapToTap<Params.ZapisSuhlasOsobyPrePzsVystup>.EhCallAsync(this.Client, e => e.Response,
						(c, t) => c.ZapisSuhlasOsobyPrePzsAsync(searchCriteria), (c, h) => c.ZapisSuhlasOsobyPrePzsCompleted += h,
						(c, h) => c.ZapisSuhlasOsobyPrePzsCompleted -= h,
						handler => new EHealthClient.ZapisSuhlasOsobyPrePzsCompletedHandler(handler))
						.ConfigureAwait(false);
				// Success means the service returned a consent id: a response with IdSuhlasu set
				// gives true, while a null response or a null IdSuhlasu gives false.
				return tresult == null ? false : tresult.IdSuhlasu != null;
			}
			catch (Exception ex) {
				Logger?.Error(ex, "ZapisSuhlasOsobyPrePzsAsync THROW");
				// A bare throw keeps the original stack trace, so logging here does not change
				// what the caller catches.
				throw;
			}
			finally {
				Logger?.Trace("ZapisSuhlasOsobyPrePzsAsync END");
			}
		}

		public async Task<bool> ZrusKontaktneUdajePacientskehoSumaruAsync(Api.JruzEntity patientJruz,
						IList<Api.JruzExtId> kontaktyNaZrusenie)
		{
			Logger?.Trace("ZrusKontaktneUdajePacientskehoSumaruAsync BEGIN");
			try {
				var input = new Params.ZrusKontaktneUdajePacientskehoSumaruVstup {
						IdPacienta = patientJruz,
						IdZaznamovNaZrusenie = kontaktyNaZrusenie
					};

				var tresult = await EapToTap<Params.ZrusKontaktneUdajePacientskehoSumaruVystup>.EhCallAsync(this.Client,
						e => e.Response,
						(c, t) => c.ZrusKontaktneUdajePacientskehoSumaruAsync(input),
						(c, h) => c.ZrusKontaktneUdajePacientskehoSumaruCompleted += h,
						(c, h) => c.ZrusKontaktneUdajePacientskehoSumaruCompleted -= h,
						handler => new EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompletedHandler(handler))
						.ConfigureAwait(false);

				// A null response counts as failure; otherwise the service's ZrusenieUspesne flag
				// is returned as is.
				return tresult == null ? false : tresult.ZrusenieUspesne;
			}
			catch (Exception ex) {
				Logger?.Error(ex, "ZrusKontaktneUdajePacientskehoSumaruAsync THROW");
				throw;
			}
			finally {
				Logger?.Trace("ZrusKontaktneUdajePacientskehoSumaruAsync END");
			}
		}

		public async Task<Api.IdPacientskehoSumaru> ZrusPacientskySumar(Api.JruzExtId extId, string reason,
						Api.TypZruseniaZaznamu deletionType, Api.JruzEntity patientJruz)
		{
			Logger?.Trace("ZrusPacientskySumar BEGIN");
			try {
				var tinput = new Params.ZrusZapisZPacientskehoSumaruVstup {
					DovodPreZrusenieZaznamu = reason,
					IdRusenehoZaznamu = extId,
					IdPrZs = patientJruz,
					TypZrusenia = deletionType
				};

				var tresult = await EapToTap<Params.ZrusZapisZPacientskehoSumaruVystup>.EhCallAsync(this.Client,
						e => e.Response,
						(c, t) => c.ZrusZapisZPacientskehoSumaruAsync(tinput),
						(c, h) => c.ZrusZapisZPacientskehoSumaruCompleted += h,
						(c, h) => c.ZrusZapisZPacientskehoSumaruCompleted -= h,
						handler => new EHealthClient.ZrusZapisZPacientskehoSumaruCompletedHandler(handler)).ConfigureAwait(false);

				// Null-conditional access returns null when no response arrives, so callers must
				// handle a null id.
				return tresult?.IdZrusenehoPacientskhoSumaru;
			}
			catch (Exception ex) {
				Logger?.Error(ex, "ZrusPacientskySumar THROW");
				throw;
			}
			finally {
				Logger?.Trace("ZrusPacientskySumar END");
			}
		}

		public async Task<Api.JruzExtId?> ZrusPlanovaneOckovanieAsync(Api.PlanovaneOckovanie plannedVaccination,
						Api.JruzCodingSchemeEntry reason, Api.JruzEntity patientJruz)
		{
			Logger?.Trace("ZrusPlanovaneOckovanieAsync BEGIN");
			try {
				// The cancellation goes through the ZapisOckovanie call with a record holding only
				// ZruseneOckovanie, so no other field of plannedVaccination is sent.
				var input = new Params.ZapisOckovanieVstup {
						IdPrZs = patientJruz,
						Ockovanie = new Api.OckovaciZaznam {
							ZruseneOckovanie = new Api.ZruseneOckovanie {
								DatumACasPlanovanehoOckovania = plannedVaccination.Termin ?? DateTime.MinValue,
								DovodZruseniaOckovania = reason
							}
						}
					};

				var tresult = await EapToTap<Params.ZapisOckovanieVystup>.EhCallAsync(this.Client,
						e => e.Response,
						(c, t) => c.ZapisOckovanieAsync(input),
						(c, h) => c.ZapisOckovanieCompleted += h,
						(c, h) => c.ZapisOckovanieCompleted -= h,
						handler => new EHealthClient.ZapisOckovanieCompletedHandler(handler))
						.ConfigureAwait(false);

				return tresult?.IdOckovaciehoZaznamu;
			}
			catch (Exception ex) {
				Logger?.Error(ex, "ZrusPlanovaneOckovanieAsync THROW");
				throw;
			}
			finally {
				Logger?.Trace("ZrusPlanovaneOckovanieAsync END");
			}
		}
	}
}
