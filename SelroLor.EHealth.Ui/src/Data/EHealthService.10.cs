/*
 * Wraps five remote eHealth operations of the partial EHealthService as awaitable methods: a
 * search for examination records, two writes of patient summary contact data, a write of patient
 * summary anamnesis items, and a vaccination write. Each method hands the shared Client to a
 * generic EapToTap helper. It also passes lambdas that start the call with a user state, attach
 * and detach the matching Completed event handler, and either take Result from the completion args
 * or adapt the handler delegate. Every method logs BEGIN and END at trace level, logs any
 * exception at error level and rethrows it.
 */
using System;
using System.Threading.Tasks;
using NLog;
using System.Linq;
using System.Collections.Generic;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        public async Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniachAsync(
            VyhladajZaznamyOVysetreniachVstup searchCriteria)
        {
            // Logger is used null-conditionally, so with no logger set the call still runs but
            // nothing is recorded.
            Logger?.Trace("VyhladajZaznamyOVysetreniachAsync BEGIN");
            try
            {
                // Arguments in order: the shared Client, a selector taking Result from the
                // completion args, a starter issuing the call with the helper's userState, an add
                // and a remove of the Completed handler, an adapter turning a (sender, args)
                // action into the handler delegate type, and null as the last argument, where the
                // vaccination write passes its info object instead.
                VyhladajZaznamyOVysetreniachVystup task =
                    await EapToTap<VyhladajZaznamyOVysetreniachVystup>.EhCallAsync
                    (
                        Client,
                        (RequestCompletedEventArgs<VyhladajZaznamyOVysetreniachVystup> r) => r.Result,
                        (EHealthClient ehClient, object userState) => { return ehClient.VyhladajZaznamyOVysetreniachCommonAsync(searchCriteria, userState); },
                        (EHealthClient ehClient, EHealthClient.VyhladajZaznamyOVysetreniachCompletedHandler handler) =>
                        {
                            ehClient.VyhladajZaznamyOVysetreniachCompleted += handler;
                        },
                        (EHealthClient ehClient, EHealthClient.VyhladajZaznamyOVysetreniachCompletedHandler handler) =>
                        {
                            // The removal must name the same event as the add above; pointing it
                            // at another event would leave this handler attached to the shared
                            // Client.
                            ehClient.VyhladajZaznamyOVysetreniachCompleted -= handler;
                        },
                        action => (sender, args) => action(sender, args),
                        null
                    );
                return task;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajZaznamyOVysetreniachAsync THROW");
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // still sees the failure after it is logged, and the finally block still writes
                // END.
                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajZaznamyOVysetreniachAsync END");
            }
        }

        public async Task<bool> ZapisPacientskySumarInformacieOPacientoviAsync(
            Api.InformacieOPacientovi informacieOPacientovi, Api.JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarInformacieOPacientoviAsync BEGIN");
            
            try
            {
                // Only IdPrZs and InformacieOPacientovi are set, so KontaktneOsoby keeps its
                // default; contact persons go through the sibling method that fills the same input
                // type the other way round.
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup
                {
                    IdPrZs = patientJruz,
                    InformacieOPacientovi = informacieOPacientovi
                };

                var zapisPacientskehoSumaruKontaktneUdajeVystup =
                    await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync
                    (
                        Client,
                        (RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> r) => r.Result,
                        (EHealthClient ehClient, object userState) => { return ehClient.ZapisPacientskehoSumaruKontaktneUdajeCommonAsync(input, userState); },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler;
                        },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler;
                        },
                        action => (sender, args) => action(sender, args),
                        null
                    );

                // Reduces the output to a flag: a null output, or a ZapisUspesny that is not true,
                // gives false, and only an explicit true gives true. Exceptions from the call are
                // not turned into false; they propagate through the catch below.
                return zapisPacientskehoSumaruKontaktneUdajeVystup?.ZapisUspesny == true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarInformacieOPacientoviAsync THROW");
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so every BEGIN in the trace log has a
                // matching END.
                Logger?.Trace("ZapisPacientskySumarInformacieOPacientoviAsync END");
            }
        }

        public async Task<bool> ZapisPacientskySumarKontaktneOsobyAsync(
            IList<Api.KontaktnaOsoba> kontaktneOsoby, Api.JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarKontaktneOsobyAsync BEGIN");
            
            try
            {
                // Mirror of the patient-information write: here only KontaktneOsoby is filled,
                // with the same IdPrZs, and InformacieOPacientovi stays at its default.
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup
                {
                    IdPrZs = patientJruz,
                    KontaktneOsoby = kontaktneOsoby
                };

                var zapisPacientskehoSumaruKontaktneUdajeVystup =
                    await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync
                    (
                        Client,
                        (RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> r) => r.Result,
                        (EHealthClient ehClient, object userState) => { return ehClient.ZapisPacientskehoSumaruKontaktneUdajeCommonAsync(input, userState); },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler;
                        },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler;
                        },
                        action => (sender, args) => action(sender, args),
                        null
                    );

                // Same reduction as the patient-information write: null output or a flag other
                // than true yields false.
                return zapisPacientskehoSumaruKontaktneUdajeVystup?.ZapisUspesny == true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarKontaktneOsobyAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskySumarKontaktneOsobyAsync END");
            }
        }

        public async Task<IList<Api.IdPacientskehoSumaru>> ZapisPacientskehoSumaruAnamnezyAsync(
            IList<Api.PacientskySumarOsobnaAnamneza> items, Api.JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskehoSumaruAnamnezyAsync BEGIN");
            
            try
            {
                // This input type names the patient identifier IdPrZsslEsz, not IdPrZs as in the
                // contact-data input, so the same JruzEntity is mapped to a differently named
                // field.
                var input = new ZapisPacientskehoSumaruVstup
                {
                    IdPrZsslEsz = patientJruz,
                    PacientskySumar = items
                };

                // This goes through EhQueueableCallAsync, whose argument order differs from
                // EhCallAsync: the starter and the handler add and remove come first, the Result
                // selector is last, and no handler adapter or trailing state is passed.
                var zapisPacientskehoSumaruVystup =
                    await EapToTap<ZapisPacientskehoSumaruVystup>.EhQueueableCallAsync
                    (
                        Client,
                        (EHealthClient ehClient, object userState) => { return ehClient.ZapisPacientskehoSumaruCommonAsync(input, userState); },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruCompleted += handler;
                        },
                        (EHealthClient ehClient, EHealthClient.ZapisPacientskehoSumaruCompletedHandler handler) =>
                        {
                            ehClient.ZapisPacientskehoSumaruCompleted -= handler;
                        },
                        (RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> r) => r.Result
                    );

                // Returns null when the output or its IdPacientskehoSumaru is null; otherwise
                // ToList copies the ids into a new list, so the caller's list is separate from the
                // one held by the output object.
                return zapisPacientskehoSumaruVystup?.IdPacientskehoSumaru?.ToList();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskehoSumaruAnamnezyAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("ZapisPacientskehoSumaruAnamnezyAsync END");
            }
        }

        public async Task<RequestCompletedEventArgs<ZapisOckovanieVystup>> ZapisOckovanieAsync(
            ZapisOckovanieVstup input
            , SelroLor.EHealth.Bl.Vaccination.SendVaccinationInfoData info
            )
        {
            Logger?.Trace($"ZapisOckovanieAsync BEGIN");
            try
            {
                // No Result selector is passed here, and the awaited value is the whole
                // RequestCompletedEventArgs rather than its Result, so callers receive the
                // completion args as they are. The info object is passed as the final argument,
                // where the other calls in this class pass null or nothing.
                var zapisOckovanieVystup =
                    await EapToTap<ZapisOckovanieVystup>.EhQueueableCallAsync
                    (
                        Client,
                        (EHealthClient ehClient, object userState) => { return ehClient.ZapisOckovanieCommonAsync(input, userState); },
                        (EHealthClient ehClient, EHealthClient.ZapisOckovanieCompletedHandler handler) =>
                        {
                            ehClient.ZapisOckovanieCompleted += handler;
                        },
                        (EHealthClient ehClient, EHealthClient.ZapisOckovanieCompletedHandler handler) =>
                        {
                            ehClient.ZapisOckovanieCompleted -= handler;
                        },
                        action => (sender, args) => action(sender, args)
                        ,info
                    );

                // Returned unchanged; any inspection of the outcome inside the args is left to the
                // caller.
                return zapisOckovanieVystup;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, $"ZapisOckovanieAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"ZapisOckovanieAsync END");
            }
        }
    }
}
