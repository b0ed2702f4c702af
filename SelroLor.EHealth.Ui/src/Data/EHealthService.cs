/*
 * Wraps each request of one shared EHealthClient in an awaitable method. Each method hands the
 * client, a selector for the answer and four lambdas to EapToTap<T>.EhCallAsync, awaits the answer
 * and reduces it to the value the caller needs. The lambdas start the client call with the request
 * and the token given as t, attach and detach a handler on the matching Completed event, and adapt
 * a plain handler to the client's handler type. Most methods log BEGIN and END at trace level and
 * log, then rethrow, any failure. The list searches turn a missing answer into an empty list.
 */
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Assigned in the constructor. The private setter keeps code outside the class from
        /// replacing it, so the calls below go through one client instance and its Completed
        /// events.
        /// </summary>
        public EHealthClient Client { get; private set; }

        public EHealthService(EHealthClient client)
        {
            // Logger is only read through Logger?. in the methods below. If CreateLogger leaves it
            // null, the calls still run and simply skip logging.
            CreateLogger();

            Client = client;
        }

        /// <summary>
        /// Sends the consent input exactly as passed in. There is no logging and no try/catch here,
        /// so a failure reaches the caller unlogged. The await has no ConfigureAwait(false), so the
        /// method resumes on the caller's synchronization context when there is one.
        /// </summary>
        public async Task<bool> ZapisSuhlasOsobyPrePzsAsync(ZapisSuhlasOsobyPrePzsVstup searchCriteria)
        {
            // e => e.Result picks the answer out of the completion event arguments. Begin starts
            // the request with the token t it receives, Add and Remove attach and detach the
            // completion handler, and Handle wraps a plain (sender, args) handler into the
            // client's ZapisSuhlasOsobyPrePzsCompletedHandler type. Every method below repeats
            // this shape with its own request, event and handler type.
            var response = await EapToTap<ZapisSuhlasOsobyPrePzsVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisSuhlasOsobyPrePzsCompletedHandler>(
                Client, e => e.Result,
                (c, t) => c.ZapisSuhlasOsobyPrePzsAsync(searchCriteria, t), //Begin
                (c, h) => c.ZapisSuhlasOsobyPrePzsCompleted += h, //Add
                (c, h) => c.ZapisSuhlasOsobyPrePzsCompleted -= h, //Remove
                (h) => (c, e) => h(c, e)); //Handle

            // An error answer fails the task above, so an answer means the consent was written (the
            // answer's consent id may be empty even then).
            return response != null;
        }

        /// <summary>
        /// Looks up the identifier from a birth number. It shares DajJruzIdentifikatorCompleted
        /// with the next two methods, so concurrent lookups on the one client all attach to the
        /// same event. This method does no matching of answers to calls itself.
        /// </summary>
        public async Task<JruzEntity> DajJruzIdentifikatorPrZsAsync(string birthNumber)
        {
            // ConfigureAwait(false) lets the method continue without returning to the caller's
            // synchronization context. Nothing after the await depends on that context.
            var response = await 
                EapToTap<DajJruzIdentifikatorVystup>.EhCallAsync<EHealthClient, EHealthClient.DajJruzIdentifikatorCompletedHandler>(
                    Client, 
                    e => e.Result, 
                    (c, t) => c.DajJruzIdentifikatorPrZsAsync(birthNumber, t), //Begin
                    (c, h) => c.DajJruzIdentifikatorCompleted += h, //Add
                    (c, h) => c.DajJruzIdentifikatorCompleted -= h, //Remove
                    (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

            // A null response or identifier gives the empty identifier rather than an exception.
            return response?.Identifikator ?? default;
        }

        /// <summary>
        /// Sends the same request as DajJruzIdentifikatorPrZsAsync and uses the same fallback to
        /// default. Its await has no ConfigureAwait(false), so the continuation returns to the
        /// caller's synchronization context when there is one.
        /// </summary>
        public async Task<JruzEntity> DajJruzIdentifikatorPrZsConfiguredAsync(string birthNumber)
        {
            var response = await
                EapToTap<DajJruzIdentifikatorVystup>.EhCallAsync<EHealthClient, EHealthClient.DajJruzIdentifikatorCompletedHandler>(
                    Client,
                    e => e.Result,
                    (c, t) => c.DajJruzIdentifikatorPrZsAsync(birthNumber, t), //Begin
                    (c, h) => c.DajJruzIdentifikatorCompleted += h, //Add
                    (c, h) => c.DajJruzIdentifikatorCompleted -= h, //Remove
                    (h) => (c, e) => h(c, e)); //Handle

            // Falls back to default for the same missing cases as the lookup above.
            return response?.Identifikator ?? default;
        }

        /// <summary>
        /// Looks up the identifier from a health professional code rather than a birth number,
        /// through the same DajJruzIdentifikatorCompleted event. There is no ?? default fallback
        /// here. The nullable return type carries a missing answer or identifier out to the caller
        /// as null.
        /// </summary>
        public async Task<JruzEntity?> DajJruzIdentifikatorZPrAsync(string healthProCode)
        {
            Logger?.Trace("DajJruzIdentifikatorZPrAsync BEGIN");

            // The catch logs the exception and rethrows with throw;, which keeps the original
            // stack trace. The finally writes END on success and failure alike, so a failed call
            // logs BEGIN, THROW and END in that order. Every logged method below follows the same
            // pattern.
            try
            {
                var response = await
                    EapToTap<DajJruzIdentifikatorVystup>.EhCallAsync<EHealthClient, EHealthClient.DajJruzIdentifikatorCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.DajJruzIdentifikatorZPrAsync(healthProCode, t), //Begin
                        (c, h) => c.DajJruzIdentifikatorCompleted += h, //Add
                        (c, h) => c.DajJruzIdentifikatorCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                        .ConfigureAwait(false);

                return response?.Identifikator;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "DajJruzIdentifikatorZPrAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("DajJruzIdentifikatorZPrAsync END");
            }
        }

        /// <summary>
        /// Returns the single examination record taken from the answer. The result is null when the
        /// answer or its record is missing, because the return uses ?. with no fallback.
        /// </summary>
        public async Task<ZaznamOVysetreniBase> DajZaznamOVysetreniAsync(DajZaznamOVysetreniVstup searchCriteria)
        {
            Logger?.Trace("DajZaznamOVysetreniAsync BEGIN");

            try
            {
                var response = await
                    EapToTap<DajZaznamOVysetreniVystup>.EhCallAsync<EHealthClient, EHealthClient.DajZaznamOVysetreniCompletedHandler>(
                       Client,
                        e => e.Result,
                        (c, t) => c.DajZaznamOVysetreniAsync(searchCriteria, t), //Begin
                        (c, h) => c.DajZaznamOVysetreniCompleted += h, //Add
                        (c, h) => c.DajZaznamOVysetreniCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                        .ConfigureAwait(false);

                return response?.ZaznamOVysetreni;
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
        /// Medication search with the same logging and rethrow as the lookups above.
        /// </summary>
        public async Task<IList<MedikacnyZaznam>> VyhladajMedikacneZaznamyAsync(VyhladajMedikacneZaznamyVstup searchCriteria)
        {
            Logger?.Trace("VyhladajMedikacneZaznamyAsync BEGIN");

            try
            {
                var response = 
                    await EapToTap<VyhladajMedikacneZaznamyVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajMedikacneZaznamyCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.VyhladajMedikacneZaznamyAsync(searchCriteria, t), //Begin
                        (c, h) => c.VyhladajMedikacneZaznamyCompleted += h, //Add
                        (c, h) => c.VyhladajMedikacneZaznamyCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                        .ConfigureAwait(false);

                // A missing answer or missing list gives a new empty list, so callers can
                // enumerate the result without a null check. Each fallback is a fresh list, so
                // adding to it changes nothing shared.
                return response?.MedikacneZaznamy ?? new List<MedikacnyZaznam>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajMedikacneZaznamyAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajMedikacneZaznamyAsync END");
            }
        }

        /// <summary>
        /// Vaccination history search. The answer's OckovaniaPacienta list is returned as is, or a
        /// fresh empty list when it or the answer is missing.
        /// </summary>
        public async Task<IList<OckovaciZaznam>> VyhladajOckovacieZaznamyAsync(VyhladajOckovaniaPacientaVstup searchCriteria)
        {
            Logger?.Trace("VyhladajOckovacieZaznamyAsync BEGIN");

            try
            {
                var response =
                    await EapToTap<VyhladajOckovaniaPacientaVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajOckovaniaPacientaCompletedHandler>(
                        Client, //TAP Reference
                            e => e.Result, //Result
                            (c, t) => c.VyhladajOckovaniaPacientaAsync(searchCriteria, t), //Begin
                            (c, h) => c.VyhladajOckovaniaPacientaCompleted += h, //Add
                            (c, h) => c.VyhladajOckovaniaPacientaCompleted -= h, //Remove
                            (h) => (c, e) => h(c, e)) //Handle
                        .ConfigureAwait(false);

                return response?.OckovaniaPacienta ?? new List<OckovaciZaznam>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajOckovacieZaznamyAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajOckovacieZaznamyAsync END");
            }
        }
        /// <summary>
        /// Planned vaccination search. Its items are the PlanovaneOckovanie values that
        /// ZrusPlanovaneOckovanieAsync takes when cancelling one.
        /// </summary>
        public async Task<IList<PlanovaneOckovanie>> VyhladajPlanovaneOckovaniaAsync(VyhladajPlanovaneOckovaniaPacientaVstup searchCriteria)
        {
            Logger?.Trace("VyhladajPlanovaneOckovaniaAsync BEGIN");

            try
            {
                var response = await EapToTap<VyhladajPlanovaneOckovaniaPacientaVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajPlanovaneOckovaniaPacientaCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.VyhladajPlanovaneOckovaniaPacientaAsync(searchCriteria, t), //Begin
                        (c, h) => c.VyhladajPlanovaneOckovaniaPacientaCompleted += h, //Add
                        (c, h) => c.VyhladajPlanovaneOckovaniaPacientaCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                // Same empty-list fallback as the other two searches.
                return response?.PlanovaneOckovania ?? new List<PlanovaneOckovanie>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajPlanovaneOckovaniaAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajPlanovaneOckovaniaAsync END");
            }
        }

        /// <summary>
        /// Hands back the whole answer, ResponseMessage included, rather than only the records. A
        /// null answer passes through as null.
        /// </summary>
        public async Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniachAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria)
        {
            Logger?.Trace("VyhladajZaznamyOVysetreniachAsync BEGIN");

            try
            {
                var response = await EapToTap<VyhladajZaznamyOVysetreniachVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajZaznamyOVysetreniachCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.VyhladajZaznamyOVysetreniachAsync(searchCriteria, t), //Begin
                        (c, h) => c.VyhladajZaznamyOVysetreniachCompleted += h, //Add
                        (c, h) => c.VyhladajZaznamyOVysetreniachCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajZaznamyOVysetreniachAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajZaznamyOVysetreniachAsync END");
            }
        }

        /// <summary>
        /// Returns the full answer unchanged after the awaited call, with the same logging around
        /// it.
        /// </summary>
        public async Task<PrevezmiVymennyListokVystup> PrevezmiVymennyListokAsync(PrevezmiVymennyListokVstup searchCriteria)
        {
            Logger?.Trace("PrevezmiVymennyListokAsync BEGIN");

            try
            {
                var response = await EapToTap<PrevezmiVymennyListokVystup>.EhCallAsync<EHealthClient, EHealthClient.PrevezmiVymennyListokCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.PrevezmiVymennyListokAsync(searchCriteria, t), //Begin
                        (c, h) => c.PrevezmiVymennyListokCompleted += h, //Add
                        (c, h) => c.PrevezmiVymennyListokCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "PrevezmiVymennyListokAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("PrevezmiVymennyListokAsync END");
            }
        }

        /// <summary>
        /// Restriction search. The whole answer is returned unchanged.
        /// </summary>
        public async Task<VyhladajMojeRestrikcieZaznamovVystup> VyhladajMojeRestrikcieZaznamovAsync(VyhladajMojeRestrikcieZaznamovVstup searchCriteria)
        {
            Logger?.Trace("VyhladajMojeRestrikcieZaznamovAsync BEGIN");

            try
            {
                var response = await EapToTap<VyhladajMojeRestrikcieZaznamovVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajMojeRestrikcieZaznamovCompletedHandler>(
                    Client,
                    e => e.Result,
                    (c, t) => c.VyhladajMojeRestrikcieZaznamovAsync(searchCriteria, t), //Begin
                    (c, h) => c.VyhladajMojeRestrikcieZaznamovCompleted += h, //Add
                    (c, h) => c.VyhladajMojeRestrikcieZaznamovCompleted -= h, //Remove
                    (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajMojeRestrikcieZaznamovAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajMojeRestrikcieZaznamovAsync END");
            }
        }

        /// <summary>
        /// Searches with requester-specific criteria but returns the general
        /// VyhladajZaznamyOVysetreniachVystup type. Callers can therefore handle this search and
        /// VyhladajZaznamyOVysetreniachAsync with one type.
        /// </summary>
        public async Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniPreZiadatelaAsync(VyhladajZaznamyOVysetreniPreZiadatelaVstup searchCriteria)
        {
            Logger?.Trace("VyhladajZaznamyOVysetreniPreZiadatelaAsync BEGIN");

            try
            {
                var response = await EapToTap<VyhladajZaznamyOVysetreniPreZiadatelaVystup>.EhCallAsync<EHealthClient, EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler>(
                    Client,
                    e => e.Result,
                    (c, t) => c.VyhladajZaznamyOVysetreniPreZiadatelaAsync(searchCriteria, t), //Begin
                    (c, h) => c.VyhladajZaznamyOVysetreniPreZiadatelaCompleted += h, //Add
                    (c, h) => c.VyhladajZaznamyOVysetreniPreZiadatelaCompleted -= h, //Remove
                    (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                // Only ResponseMessage and ZaznamyOVysetreniach are carried over, and the list is
                // shared by reference, not copied. response is read here without ?., so a null
                // answer raises NullReferenceException, which the catch logs and rethrows.
                VyhladajZaznamyOVysetreniachVystup result = new()
                {
                    ResponseMessage = response.ResponseMessage,
                    ZaznamyOVysetreniach = response.ZaznamyOVysetreniach
                };

                return result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajZaznamyOVysetreniPreZiadatelaAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajZaznamyOVysetreniPreZiadatelaAsync END");
            }
        }

        /// <summary>
        /// Cancels a planned vaccination by writing a vaccination record whose only content is the
        /// cancellation. That content is the planned date and time plus the reason, filed under the
        /// given patient identifier.
        /// </summary>
        public async Task<JruzExtId?> ZrusPlanovaneOckovanieAsync(PlanovaneOckovanie plannedVaccination, JruzCodingSchemeEntry reason, JruzEntity patientJruz)
        {
            Logger?.Trace("ZrusPlanovaneOckovanieAsync BEGIN");

            try
            {
                // The input is built inside the try, so a null plannedVaccination fails here and
                // is logged like a service error. Termin! only silences the nullable warning.
                // GetValueOrDefault turns a missing Termin into its type's default instead of
                // throwing, and that default is the value sent.
                var input = new ZapisOckovanieVstup()
                {
                    IdPrZs = patientJruz,
                    Ockovanie = new()
                    {
                        ZruseneOckovanie = new()
                        {
                            DatumACasPlanovanehoOckovania = plannedVaccination.Termin!.GetValueOrDefault(),
                            DovodZruseniaOckovania = reason,
                        }
                    }
                };

                // Sends the cancellation through the write-vaccination call and waits on its
                // ZapisOckovanieCompleted event.
                var response = await EapToTap<ZapisOckovanieVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisOckovanieCompletedHandler>(
                        Client,
                        e => e.Result,
                        (c, t) => c.ZapisOckovanieAsync(input, t), //Begin
                        (c, h) => c.ZapisOckovanieCompleted += h, //Add
                        (c, h) => c.ZapisOckovanieCompleted -= h, //Remove
                        (h) => (c, e) => h(c, e)) //Handle
                    .ConfigureAwait(false);

                // Returns the identifier of the written record, or null when the answer or its
                // identifier is missing.
                return response?.IdOckovaciehoZaznamu;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ZrusPlanovaneOckovanieAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("ZrusPlanovaneOckovanieAsync END");
            }
        }

        /// <summary>
        /// Patient summary request. The answer is returned whole. Its lambdas carry no
        /// //Begin-style tags but play the same roles as in the methods above.
        /// </summary>
        public async Task<DajPacientskySumarVystup> DajPacientskySumarAsync(DajPacientskySumarVstup searchCriteria)
        {
            Logger?.Trace("DajPacientskySumarAsync BEGIN");

            try
            {
                var response = await EapToTap<DajPacientskySumarVystup>.EhCallAsync<EHealthClient, EHealthClient.DajPacientskySumarCompletedHandler>(
                    Client,
                    e => e.Result,
                    (c, t) => c.DajPacientskySumarAsync(searchCriteria, t),
                    (c, h) => c.DajPacientskySumarCompleted += h,
                    (c, h) => c.DajPacientskySumarCompleted -= h,
                    (h) => (c, e) => h(c, e)
                    )
                    .ConfigureAwait(false);

                return response;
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
        /// Same flow for the Eds summary. It has its own handler type and
        /// DajPacientskySumarEdsCompleted event, so its completions are kept apart from those of
        /// DajPacientskySumarAsync.
        /// </summary>
        public async Task<DajPacientskySumarEdsVystup> DajPacientskySumarEdsAsync(DajPacientskySumarEdsVstup searchCriteria)
        {
            Logger?.Trace("DajPacientskySumarEdsAsync BEGIN");
            
            try
            {
                var response = await EapToTap<DajPacientskySumarEdsVystup>.EhCallAsync<EHealthClient, EHealthClient.DajPacientskySumarEdsCompletedHandler>(
                    Client,
                    e => e.Result,
                    (c, t) => c.DajPacientskySumarEdsAsync(searchCriteria, t),
                    (c, h) => c.DajPacientskySumarEdsCompleted += h,
                    (c, h) => c.DajPacientskySumarEdsCompleted -= h,
                    (h) => (c, e) => h(c, e)
                    )
                    .ConfigureAwait(false);

                return response;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "DajPacientskySumarEdsAsync THROW");

                throw;
            }
            finally
            {
                Logger?.Trace("DajPacientskySumarEdsAsync END");
            }
        }
    }
}
