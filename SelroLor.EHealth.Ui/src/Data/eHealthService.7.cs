/*
 * Exposes five service calls on the shared Client as awaitable methods of EHealthService, all
 * built on one shape. Each traces BEGIN and hands EapToTap.EhCallAsync the Client, a selector that
 * reads Result from the completion arguments, a lambda that starts the client's matching Async
 * call with a state object, and lambdas that attach and detach a handler on the matching Completed
 * event. Failures are logged and rethrown, and END is traced in finally. Only
 * DajZaznamOVysetreniAsync reshapes what the call returns; the others pass the output object
 * through unchanged.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Params;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Returns the output object exactly as the r =&gt; r.Result selector yields it, so callers
        /// handle any null themselves.
        /// </summary>
        public async Task<DajPacientskySumarKontaktneUdajeVystup> DajPacientskySumarKontaktneUdajeAsync(
            DajPacientskySumarKontaktneUdajeVstup searchCriteria)
        {
            try
            {
                // Logger is null-conditional, so a service with no logger still makes the call and
                // only skips the trace lines.
                Logger?.Trace("DajPacientskySumarKontaktneUdajeAsync BEGIN");

                // The state argument handed to the start lambda must reach the client's Async call
                // unchanged, since it is the only link the lambda passes on between this call and
                // its completion.
                return await EapToTap<DajPacientskySumarKontaktneUdajeVystup>
                  .EhCallAsync<EHealthClient, EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler>(
                  Client, r => r.Result, (clnt, state) => clnt.DajPacientskySumarKontaktneUdajeAsync(searchCriteria, state),
                  (clnt, evt) =>
                  {
                      // The handler is built by the factory passed in below and attached through
                      // this lambda, so the Completed event and the handler delegate type must
                      // belong to the same operation.
                      clnt.DajPacientskySumarKontaktneUdajeCompleted += evt;
                  },
                  (clnt, evt) =>
                  {
                      // Detaching goes through this lambda; if it named a different event, the
                      // handler would stay subscribed to
                      // DajPacientskySumarKontaktneUdajeCompleted.
                      clnt.DajPacientskySumarKontaktneUdajeCompleted -= evt;
                  },
                  handler => new EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler(handler),
                  null);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "DajPacientskySumarKontaktneUdajeAsync THROW");

                // A bare throw keeps the original stack trace, so the caller sees the same
                // exception that was logged here.
                throw;
            }
            finally
            {
                // Because the method is async, finally runs only once the awaited call has
                // completed or failed, so END also follows THROW on the failure path.
                Logger?.Trace("DajPacientskySumarKontaktneUdajeAsync END");
            }
        }

        /// <summary>
        /// Same shape as the method above, paired with the Eds start call, event and handler type.
        /// </summary>
        public async Task<DajPacientskySumarEdsVystup> DajPacientskySumarAsync(DajPacientskySumarEdsVstup searchCriteria)
        {
            try
            {
                Logger?.Trace("DajPacientskySumarAsync BEGIN");

                return await EapToTap<DajPacientskySumarEdsVystup>
                  .EhCallAsync<EHealthClient, EHealthClient.DajPacientskySumarEdsCompletedHandler>(
                  Client, r => r.Result, (clnt, state) => clnt.DajPacientskySumarEdsAsync(searchCriteria, state),
                  (clnt, evt) =>
                  {
                      clnt.DajPacientskySumarEdsCompleted += evt;
                  },
                  (clnt, evt) =>
                  {
                      clnt.DajPacientskySumarEdsCompleted -= evt;
                  },
                  handler => new EHealthClient.DajPacientskySumarEdsCompletedHandler(handler),
                  null);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "DajPacientskySumarAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("DajPacientskySumarAsync END");
            }
        }

        /// <summary>
        /// Returns the inner ZaznamOVysetreniBase record rather than the DajZaznamOVysetreniVystup
        /// wrapper the client produces.
        /// </summary>
        public async Task<SelroLor.EHealth.Api.ZaznamOVysetreniBase> DajZaznamOVysetreniAsync(DajZaznamOVysetreniVstup searchCriteria)
        {
            try
            {
                Logger?.Trace("DajZaznamOVysetreniAsync BEGIN");

                var callResult = await EapToTap<DajZaznamOVysetreniVystup>
                  .EhCallAsync<EHealthClient, EHealthClient.DajZaznamOVysetreniCompletedHandler>(
                  Client, r => r.Result, (clnt, state) => clnt.DajZaznamOVysetreniAsync(searchCriteria, state),
                  (clnt, evt) =>
                  {
                      clnt.DajZaznamOVysetreniCompleted += evt;
                  },
                  (clnt, evt) =>
                  {
                      clnt.DajZaznamOVysetreniCompleted -= evt;
                  },
                  handler => new EHealthClient.DajZaznamOVysetreniCompletedHandler(handler),
                  null);

                // If the selected result is null, the null-conditional access returns null rather
                // than throwing, so callers must check for a missing record.
                return callResult?.ZaznamOVysetreni;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "DajZaznamOVysetreniAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("DajZaznamOVysetreniAsync END");
            }
        }

        /// <summary>
        /// Uses its own name in the trace and error messages while starting the
        /// DajVysledokVysetreniaCovid19 call, so logs must be searched under
        /// GetCovidFormResultsAsync.
        /// </summary>
        public async Task<DajVysledokVysetreniaCovid19Vystup> GetCovidFormResultsAsync(DajVysledokVysetreniaCovid19Vstup input)
        {
            try
            {
                Logger?.Trace("GetCovidFormResultsAsync BEGIN");

                return await EapToTap<DajVysledokVysetreniaCovid19Vystup>
                  .EhCallAsync<EHealthClient, EHealthClient.DajVysledokVysetreniaCovid19CompletedHandler>(
                    Client,
                    r => r.Result,
                    (clnt, state) => clnt.DajVysledokVysetreniaCovid19Async(input, state),
                    (clnt, evt) =>
                    {
                        clnt.DajVysledokVysetreniaCovid19Completed += evt;
                    },
                    (clnt, evt) =>
                    {
                        clnt.DajVysledokVysetreniaCovid19Completed -= evt;
                    },
                    handler => new EHealthClient.DajVysledokVysetreniaCovid19CompletedHandler(handler),
                    null);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "GetCovidFormResultsAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("GetCovidFormResultsAsync END");
            }
        }

        /// <summary>
        /// Same wrapper shape, with the input passed straight into PrevezmiVymennyListokAsync and
        /// the output returned as selected.
        /// </summary>
        public async Task<PrevezmiVymennyListokVystup> PrevezmiVymennyListokAsync(PrevezmiVymennyListokVstup searchCriteria)
        {
            try
            {
                Logger?.Trace("PrevezmiVymennyListokAsync BEGIN");

                return await EapToTap<PrevezmiVymennyListokVystup>
                  .EhCallAsync<EHealthClient, EHealthClient.PrevezmiVymennyListokCompletedHandler>(
                    Client,
                    r => r.Result,
                    (clnt, state) => clnt.PrevezmiVymennyListokAsync(searchCriteria, state),
                    (clnt, evt) =>
                    {
                        clnt.PrevezmiVymennyListokCompleted += evt;
                    },
                    (clnt, evt) =>
                    {
                        clnt.PrevezmiVymennyListokCompleted -= evt;
                    },
                    handler => new EHealthClient.PrevezmiVymennyListokCompletedHandler(handler),
                    null);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "PrevezmiVymennyListokAsync THROW");

                throw;
            }
            finally
            {
                // Trace names match the method name, so BEGIN, THROW and END lines can be paired
                // per call in the log.
                Logger?.Trace("PrevezmiVymennyListokAsync END");
            }
        }
    }
}
