/*
 * Wraps event-based calls on Client as awaitable tasks, for patient-summary writes and
 * cancellation and for COVID-19 request and certificate operations. Each method builds a request
 * from its arguments, or takes one ready-made, and hands EapToTap.EhCallAsync a set of lambdas.
 * Those lambdas start the call, attach and detach the completed handler, and read Vysledok from
 * the event args. The method then shapes the response, returning an empty list, null, the raw
 * object or decoded bytes. All methods share the static Logger set by CreateLogger and log a trace
 * line at start and end. Any exception is logged at Error level and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Api;
using NLog;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Sends every item together with the patient's JruzEntity in a single request and returns
        /// the ids from the response. When either the response or its id list is null, it returns a
        /// new empty list rather than null.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarVarovania(IList<PacientskySumarVarovania> items, JruzEntity patientJruz)
        {
            // The null-conditional call skips logging entirely while Logger is null, that is
            // before CreateLogger has run or when it failed.
            Logger?.Trace($"{nameof(ZapisPacientskySumarVarovania)} BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruVarovaniaVstup
                {
                    IdPrZs = patientJruz,
                    Varovania = items,
                };

                // The first lambda picks the payload out of the completed event args. The second
                // starts the call and forwards the userToken supplied by EhCallAsync. The next two
                // subscribe and unsubscribe the handler on this operation's own Completed event.
                // The last wraps a generic delegate as this operation's typed handler.
                // ConfigureAwait(false) lets the rest of the method continue without returning to
                // the caller's synchronization context.
                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruVarovaniaCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.ZapisPacientskehoSumaruVarovaniaAsync(input, userToken),
                    (s, r) => s.ZapisPacientskehoSumaruVarovaniaCompleted += r,
                    (s, r) => s.ZapisPacientskehoSumaruVarovaniaCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // For example, a null response or a null IdZapisanychPacientskychSumarov both
                // yield an empty list, so callers can enumerate the result without a null check.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ZapisPacientskySumarVarovania)} THROW");
                // A bare throw keeps the original stack trace, so callers see the same exception
                // that EhCallAsync raised, after it has been logged.
                throw;
            }
            finally
            {
                // The finally block runs on both success and failure, so an END trace follows
                // every BEGIN, including after an Error entry.
                Logger?.Trace($"{nameof(ZapisPacientskySumarVarovania)} END");
            }
        }

        /// <summary>
        /// Follows the same shape as ZapisPacientskySumarVarovania, but the items go into
        /// VysledkyVysetreni and the call uses the Vysetrenia operation and its completed event.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarVysledkyVysetreni(IList<PacientskySumarVysledokVysetrenia> items, JruzEntity patientJruz)
        {
            Logger?.Trace($"{nameof(ZapisPacientskySumarVysledkyVysetreni)} BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruVysetreniaVstup
                {
                    IdPrZs = patientJruz,
                    VysledkyVysetreni = items,
                };

                // The handler type argument and the event used in both the subscribe and
                // unsubscribe lambdas must belong to the same operation whose Async method is
                // started, or the completion will not reach EhCallAsync.
                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruVysetreniaCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.ZapisPacientskehoSumaruVysetreniaAsync(input, userToken),
                    (s, r) => s.ZapisPacientskehoSumaruVysetreniaCompleted += r,
                    (s, r) => s.ZapisPacientskehoSumaruVysetreniaCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // A null response or a null id list turns into an empty list here as well.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ZapisPacientskySumarVysledkyVysetreni)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(ZapisPacientskySumarVysledkyVysetreni)} END");
            }
        }

        /// <summary>
        /// Follows the same shape again, with the items placed in ZaznamyZdravotnychProblemov and
        /// sent through the ZdravotneProblemy operation.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarZdravotneProblemy(IList<PacientskySumarZaznamZdravotnehoProblemu> items, JruzEntity patientJruz)
        {
            Logger?.Trace($"{nameof(ZapisPacientskySumarZdravotneProblemy)} BEGIN");
            try
            {
                var input = new ZapisPacientskehoSumaruZdravotneProblemyVstup
                {
                    IdPrZs = patientJruz,
                    ZaznamyZdravotnychProblemov = items,
                };

                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.ZapisPacientskehoSumaruZdravotneProblemyAsync(input, userToken),
                    (s, r) => s.ZapisPacientskehoSumaruZdravotneProblemyCompleted += r,
                    (s, r) => s.ZapisPacientskehoSumaruZdravotneProblemyCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // The output type is shared with the other two write methods, so the same id list
                // is read and the same empty-list default applies.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ZapisPacientskySumarZdravotneProblemy)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(ZapisPacientskySumarZdravotneProblemy)} END");
            }
        }

        /// <summary>
        /// Copies the record id, reason text, cancellation type and patient JruzEntity into one
        /// request and returns a single id.
        /// </summary>
        public async Task<IdPacientskehoSumaru> ZrusPacientskySumar(JruzExtId extId, string reason, TypZruseniaZaznamu deletionType, JruzEntity patientJruz)
        {
            Logger?.Trace($"{nameof(ZrusPacientskySumar)} BEGIN");
            try
            {
                var input = new ZrusZapisZPacientskehoSumaruVstup
                {
                    DovodPreZrusenieZaznamu = reason,
                    IdRusenehoZaznamu = extId,
                    IdPrZs = patientJruz,
                    TypZrusenia = deletionType,
                };

                var response = await EapToTap<ZrusZapisZPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZrusZapisZPacientskehoSumaruCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<ZrusZapisZPacientskehoSumaruVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.ZrusZapisZPacientskehoSumaruAsync(input, userToken),
                    (s, r) => s.ZrusZapisZPacientskehoSumaruCompleted += r,
                    (s, r) => s.ZrusZapisZPacientskehoSumaruCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // Unlike the list-returning methods, this one has no default and returns null when
                // the response is null.
                return response?.IdZrusenehoPacientskhoSumaru;
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ZrusPacientskySumar)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(ZrusPacientskySumar)} END");
            }
        }

        /// <summary>
        /// Takes a fully built request from the caller and returns the response object as received,
        /// which may be null. Any check on its contents is left to the caller.
        /// </summary>
        internal async Task<StornujZiadostNaVysetrenieCovid19Vystup> CancelCovidFormAsync(StornujZiadostNaVysetrenieCovid19Vstup input)
        {

            Logger?.Trace($"{nameof(CancelCovidFormAsync)} BEGIN");
            try
            {
                // The result type is given twice, once for EapToTap and once for the event args in
                // the selector lambda, and both must match the operation's output type.
                var response = await EapToTap<StornujZiadostNaVysetrenieCovid19Vystup>.EhCallAsync<EHealthClient, EHealthClient.StornujZiadostNaVysetrenieCovid19CompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<StornujZiadostNaVysetrenieCovid19Vystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.StornujZiadostNaVysetrenieCovid19Async(input, userToken),
                    (s, r) => s.StornujZiadostNaVysetrenieCovid19Completed += r,
                    (s, r) => s.StornujZiadostNaVysetrenieCovid19Completed -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                return response;
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(CancelCovidFormAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(CancelCovidFormAsync)} END");
            }

        }

        /// <summary>
        /// Also passes the caller's request through unchanged and returns the raw response without
        /// any null substitution.
        /// </summary>
        internal async Task<ZapisZiadostNaVysetrenieCovid19Vystup> CreateCovidFormAsync(ZapisZiadostNaVysetrenieCovid19Vstup apiCovidForm)
        {

            Logger?.Trace($"{nameof(CreateCovidFormAsync)} BEGIN");
            try
            {
                var response = await EapToTap<ZapisZiadostNaVysetrenieCovid19Vystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisZiadostNaVysetrenieCovid19CompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<ZapisZiadostNaVysetrenieCovid19Vystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.ZapisZiadostNaVysetrenieCovid19Async(apiCovidForm, userToken),
                    (s, r) => s.ZapisZiadostNaVysetrenieCovid19Completed += r,
                    (s, r) => s.ZapisZiadostNaVysetrenieCovid19Completed -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                return response;
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(CreateCovidFormAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(CreateCovidFormAsync)} END");
            }

        }

        /// <summary>
        /// Returns the response of the results call as is, so a null result reaches the caller as
        /// null.
        /// </summary>
        internal async Task<DajVysledokVysetreniaCovid19Vystup> GetCovidFormResultsAsync(DajVysledokVysetreniaCovid19Vstup input)
        {

            Logger?.Trace($"{nameof(GetCovidFormResultsAsync)} BEGIN");
            try
            {
                var response = await EapToTap<DajVysledokVysetreniaCovid19Vystup>.EhCallAsync<EHealthClient, EHealthClient.DajVysledokVysetreniaCovid19CompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<DajVysledokVysetreniaCovid19Vystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.DajVysledokVysetreniaCovid19Async(input, userToken),
                    (s, r) => s.DajVysledokVysetreniaCovid19Completed += r,
                    (s, r) => s.DajVysledokVysetreniaCovid19Completed -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                return response;
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetCovidFormResultsAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(GetCovidFormResultsAsync)} END");
            }
        }

        /// <summary>
        /// Has the same pass-through shape as CreateCovidFormAsync, only with the update request
        /// and its own completed event.
        /// </summary>
        internal async Task<AktualizujZiadostNaVysetrenieCovid19Vystup> UpdateCovidFormAsync(AktualizujZiadostNaVysetrenieCovid19Vstup apiCovidForm)
        {

            Logger?.Trace($"{nameof(UpdateCovidFormAsync)} BEGIN");
            try
            {
                var response = await EapToTap<AktualizujZiadostNaVysetrenieCovid19Vystup>.EhCallAsync<EHealthClient, EHealthClient.AktualizujZiadostNaVysetrenieCovid19CompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<AktualizujZiadostNaVysetrenieCovid19Vystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.AktualizujZiadostNaVysetrenieCovid19Async(apiCovidForm, userToken),
                    (s, r) => s.AktualizujZiadostNaVysetrenieCovid19Completed += r,
                    (s, r) => s.AktualizujZiadostNaVysetrenieCovid19Completed -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                return response;
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(UpdateCovidFormAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(UpdateCovidFormAsync)} END");
            }

        }

        /// <summary>
        /// Fetches a document and decodes its Dokument text from Base64 into bytes; for example,
        /// "QUJD" becomes the three bytes 0x41 0x42 0x43.
        /// </summary>
        public async Task<Byte[]> DajCovidCertifikatAsync(DajCovidCertifikatVstup input)
        {
            Logger?.Trace($"{nameof(DajCovidCertifikatAsync)} BEGIN");
            try
            {
                var response = await EapToTap<DajCovidCertifikatVystup>.EhCallAsync<EHealthClient, EHealthClient.DajCovidCertifikatCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<DajCovidCertifikatVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.DajCovidCertifikatAsync(input, userToken),
                    (s, r) => s.DajCovidCertifikatCompleted += r,
                    (s, r) => s.DajCovidCertifikatCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // If the response or Dokument is null, Convert.FromBase64String throws
                // ArgumentNullException. Text that is not valid Base64 throws FormatException.
                // Either exception is logged by the catch below and rethrown.
                return Convert.FromBase64String(response?.Dokument);
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(DajCovidCertifikatAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(DajCovidCertifikatAsync)} END");
            }
        }

        /// <summary>
        /// Returns the certificate metadata list from the search response.
        /// </summary>
        public async Task<IList<CovidCertifikatMetadata>> VyhladajCovidCertifikatyAsync(VyhladajCovidCertifikatyVstup input)
        {
            Logger?.Trace($"{nameof(VyhladajCovidCertifikatyAsync)} BEGIN");
            try
            {
                var response = await EapToTap<VyhladajCovidCertifikatyVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajCovidCertifikatyCompletedHandler>(
                    Client,
                    (RequestCompletedEventArgs<VyhladajCovidCertifikatyVystup> r) => { return r.Vysledok; },
                    (s, userToken) => s.VyhladajCovidCertifikatyAsync(input, userToken),
                    (s, r) => s.VyhladajCovidCertifikatyCompleted += r,
                    (s, r) => s.VyhladajCovidCertifikatyCompleted -= r,
                    (r) => { return (s, e) => r(s, e); }
                ).ConfigureAwait(false);

                // A null response or a null Certifikaty list gives a new empty list.
                return response?.Certifikaty ?? new List<CovidCertifikatMetadata>();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(VyhladajCovidCertifikatyAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace($"{nameof(VyhladajCovidCertifikatyAsync)} END");
            }
        }

        /// <summary>
        /// Being static, this logger is shared by every EHealthService instance, and each call to
        /// CreateLogger replaces it for all of them.
        /// </summary>
        private static Logger Logger { get; set; }
        /// <summary>
        /// Obtains an NLog logger named after the current class. If that throws, it only writes a
        /// message to the debug output and leaves Logger unchanged, so logging elsewhere stays
        /// silently disabled while Logger is null.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                // Debug.WriteLine is compiled only into DEBUG builds, so in other builds the
                // failure leaves no trace.
                Debug.WriteLine("EHealthService.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
