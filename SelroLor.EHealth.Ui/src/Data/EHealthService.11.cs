/*
 * Writes sections of a patient summary (personal, obstetric and social anamnesis, warnings and
 * preferred health workers) for the patient given as a JruzEntity, using the shared Client. Each
 * method builds an input object with IdPrZs set to that patient, then awaits EapToTap.EhCallAsync.
 * That helper receives lambdas that start the client's ...Async call, attach and detach its
 * Completed handler, and turn an action into that handler type, so the event-based client call can
 * be awaited. A null response becomes an empty id list or false. Every method traces BEGIN and
 * END, and logs any exception before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Sends the list unchanged as OsobneAnamnezy and returns the ids of the summaries the
        /// service reports as written. An empty list comes back both when the service reports none
        /// and when the response is null, so callers cannot tell those cases apart.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarOsobnaAnamneza(IList<PacientskySumarOsobnaAnamneza> items, JruzEntity patientJruz)
        {
            // Logger is null-checked, so all logging here is skipped when no logger is set.
            Logger?.Trace("ZapisPacientskySumarOsobnaAnamneza BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruOsobnaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    OsobneAnamnezy = items
                };

                // The selector e => e.Data picks the value out of the completed-event args. The
                // handler adapter casts sender to EHealthClient, so the event must come from that
                // client type. The add and remove lambdas let the helper attach and detach the
                // handler around this call.
                var result = await EapToTap<ZapisPacientskehoSumaruVystup>
                    .EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler>(
                        Client,
                        e => e.Data,
                        (client, userState) => client.ZapisPacientskehoSumaruOsobnaAnamnezaAsync(input, userState),
                        (client, eventHandler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted += eventHandler,
                        (client, eventHandler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted -= eventHandler,
                        action => (sender, args) => action((EHealthClient)sender, args),
                        null
                    );
                var riadky = result?.IdZapisanychPacientskychSumarov
                    ?? new List<IdPacientskehoSumaru>();
                return riadky;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarOsobnaAnamneza THROW");
                // A bare throw keeps the original stack trace, and the finally block below still
                // writes the END trace.
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskySumarOsobnaAnamneza END");
            }
        }

        /// <summary>
        /// Takes a single obstetric anamnesis rather than a list. It returns the written ids under
        /// the same null-to-empty rule as the list-based writers.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarPorodnickaAnamneza(
            PorodnickaAnamneza item, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarPorodnickaAnamneza BEGIN");
            try
            {
                // The explicit cast of item to PacientskySumarPorodnickaAnamneza runs while the
                // input is built, before any request is made. If the cast fails, the exception
                // goes through the catch below, is logged and is rethrown.
                var input = new ZapisPacientskehoSumaruPorodnickaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    PorodnickaAnamneza = (PacientskySumarPorodnickaAnamneza)item
                };

                var result = await EapToTap<ZapisPacientskehoSumaruVystup>
                    .EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler>(
                        Client,
                        e => e.Data,
                        (client, userState) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(input, userState),
                        (client, eventHandler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted += eventHandler,
                        (client, eventHandler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted -= eventHandler,
                        action => (sender, args) => action((EHealthClient)sender, args),
                        null
                    );

                var ids = result?.IdZapisanychPacientskychSumarov
                    ?? new List<IdPacientskehoSumaru>();
                return ids;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarPorodnickaAnamneza THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskySumarPorodnickaAnamneza END");
            }
        }

        /// <summary>
        /// Goes through the contact-details endpoint but fills only
        /// PreferovaniZdravotnickiPracovnici besides the patient id. It returns the service's
        /// ZapisUspesny flag instead of ids.
        /// </summary>
        public async Task<bool> ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync(
            IList<PreferovanyZdravotnickyPracovnik> preferovaniZdravotnickiPracovnici,
            JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup
                {
                    IdPrZs = patientJruz,
                    PreferovaniZdravotnickiPracovnici = preferovaniZdravotnickiPracovnici
                };

                // Unlike the other writers, this call awaits a
                // ZapisPacientskehoSumaruKontaktneUdajeVystup, which carries a success flag rather
                // than a list of written ids.
                var result = await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>
                    .EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler>(
                        Client,
                        e => e.Data,
                        (client, userState) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, userState),
                        (client, eventHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += eventHandler,
                        (client, eventHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= eventHandler,
                        action => (sender, args) => action((EHealthClient)sender, args),
                        null
                    );
                // A null response counts as not written, so false is returned instead of an
                // exception being thrown.
                var val = result?.ZapisUspesny ?? false;
                return val;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync END");
            }
        }

        /// <summary>
        /// Takes Abuzus items, but the request carries them as
        /// PacientskySumarSocialnaAnamnezaAbuzy, so each item must already be of that type.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarSocialnaAnamneza(IList<Abuzus> items, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarSocialnaAnamneza BEGIN");
            try
            {
                // Cast<T>() throws InvalidCastException for any element that is not a
                // PacientskySumarSocialnaAnamnezaAbuzy, and ArgumentNullException when items is
                // null. ToList() forces that check here, before the call starts. An empty list is
                // sent as an empty list.
                var input = new ZapisPacientskehoSumaruSocialnaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    SocialneAnamnezyAbuzy = items.Cast<PacientskySumarSocialnaAnamnezaAbuzy>().ToList()
                };

                var result = await EapToTap<ZapisPacientskehoSumaruVystup>
                    .EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler>(
                        Client,
                        e => e.Data,
                        (client, userState) => client.ZapisPacientskehoSumaruSocialnaAnamnezaAsync(input, userState),
                        (client, eventHandler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted += eventHandler,
                        (client, eventHandler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted -= eventHandler,
                        action => (sender, args) => action((EHealthClient)sender, args),
                        null
                    );
                // For example, a response listing three written ids returns those three, and a
                // null response returns a new empty list.
                var riadky = result?.IdZapisanychPacientskychSumarov
                    ?? new List<IdPacientskehoSumaru>();
                return riadky;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarSocialnaAnamneza THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskySumarSocialnaAnamneza END");
            }
        }

        /// <summary>
        /// Writes warnings for the patient, passing the list as it is and returning the written
        /// ids, or an empty list when the response is null.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarVarovania(IList<PacientskySumarVarovania> items,
            JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarVarovania BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruVarovaniaVstup
                {
                    IdPrZs = patientJruz,
                    Varovania = items
                };

                // Uses the same adapter pattern as the other writers, bound to the warnings
                // endpoint's own Completed event and handler type.
                var result = await EapToTap<ZapisPacientskehoSumaruVystup>
                    .EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruVarovaniaCompletedHandler>(
                        Client,
                        e => e.Data,
                        (client, userState) => client.ZapisPacientskehoSumaruVarovaniaAsync(input, userState),
                        (client, eventHandler) => client.ZapisPacientskehoSumaruVarovaniaCompleted += eventHandler,
                        (client, eventHandler) => client.ZapisPacientskehoSumaruVarovaniaCompleted -= eventHandler,
                        action => (sender, args) => action((EHealthClient)sender, args),
                        null
                    );
                var riadky = result?.IdZapisanychPacientskychSumarov
                    ?? new List<IdPacientskehoSumaru>();
                return riadky;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarVarovania THROW");
                throw;
            }
            finally
            {
                // Runs after both the return and a rethrow, so each BEGIN trace is matched by an
                // END trace.
                Logger?.Trace("ZapisPacientskySumarVarovania END");
            }
        }
    }
}
