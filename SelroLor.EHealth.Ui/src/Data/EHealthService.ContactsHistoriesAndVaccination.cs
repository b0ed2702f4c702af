/*
 * Wraps calls on the shared Client that read and write a patient summary's contact data, personal,
 * obstetric and social history, and vaccination records and reactions; each call is an
 * EHealthClient operation that reports through its own Completed event. Every method has the same
 * frame: trace BEGIN, give EapToTap delegates that start the operation with a state object and
 * attach and detach a typed Completed handler, then trace END in finally, with any exception
 * logged as THROW and rethrown. The EhCallAsync methods pick Output from the event arguments and
 * pass null state. Most of them reduce that output to a success flag or an ID list. The
 * vaccination methods use EhQueueableCallAsync, pass their info object as state, and return the
 * whole RequestCompletedEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        #region DajPacientskySumarKontaktneUdaje

        /// <summary>
        /// Reads the contact section of a patient summary for the given criteria, and returns the
        /// service output object that the Output selector picks from the completed event arguments.
        /// </summary>
        public async Task<DajPacientskySumarKontaktneUdajeVystup> DajPacientskySumarKontaktneUdajeAsync(DajPacientskySumarKontaktneUdajeVstup searchCriteria)
        {
            // Logger is reached through ?. in every method, so when no logger is set, tracing and
            // error logging are skipped and the call still runs.
            Logger?.Trace("DajPacientskySumarKontaktneUdajeAsync BEGIN");

            try
            {
                // The delegates passed in order are: select Output from the event arguments, start
                // the operation with the state EapToTap supplies, subscribe and unsubscribe the
                // handler on DajPacientskySumarKontaktneUdajeCompleted, and wrap a plain handler
                // in the operation's own delegate type; the final null is the state for this call.
                var response = await EapToTap<DajPacientskySumarKontaktneUdajeVystup>.EhCallAsync<EHealthClient, EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler>(Client,
                                                                                                   args => args.Output,
                                                                                                   (client, state) => client.DajPacientskySumarKontaktneUdajeAsync(searchCriteria, state),
                                                                                                   (client, executeHandler) => client.DajPacientskySumarKontaktneUdajeCompleted += executeHandler,
                                                                                                   (client, executeHandler) => client.DajPacientskySumarKontaktneUdajeCompleted -= executeHandler,
                                                                                                   handler => new EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler(handler),
                                                                                                   null);
                // The output is returned as is, with no null fallback, unlike the write methods
                // below, so callers must handle whatever value the selector produced.
                return response;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "DajPacientskySumarKontaktneUdajeAsync THROW");
                // A bare throw rethrows the same exception with its stack trace kept, and finally
                // still runs, so the log shows THROW followed by END for a failed call.
                throw;
            }

            finally
            {
                Logger?.Trace("DajPacientskySumarKontaktneUdajeAsync END");
            }
        }


        #endregion



        #region ZapisPacientskySumarKontaktneUdaje

        /// <summary>
        /// Sends only the contact persons of a patient summary and reports whether the service
        /// accepted the write.
        /// </summary>
        public async Task<bool> ZapisPacientskySumarKontaktneOsobyAsync(IList<KontaktnaOsoba> kontaktneOsoby, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarKontaktneOsobyAsync BEGIN");

            try
            {
                // Only KontaktneOsoby is filled, and the other sections of the shared input type
                // keep their defaults; the next two methods send the same operation with a
                // different single section set.
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup { IdPrZs = patientJruz, KontaktneOsoby = kontaktneOsoby };

                var response = await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler>(Client,
                                                                                                       args => args.Output,
                                                                                                       (client, state) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, state),
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += executeHandler,
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= executeHandler,
                                                                                                       handler => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler),
                                                                                                       null);
                // If the response is null or its ZapisUspesny value is null, the result is false,
                // so callers cannot tell a missing answer from a rejected write.
                return response?.ZapisUspesny ?? false;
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

        /// <summary>
        /// Sends only the preferred health workers of a patient summary through the same
        /// contact-data write operation as the method above.
        /// </summary>
        public async Task<bool> ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync(IList<PreferovanyZdravotnickyPracovnik> preferovaniZdravotnickiPracovnici, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync BEGIN");

            try
            {
                // PreferovaniZdravotnickiPracovnici is the only section set here, and IdPrZs
                // identifies the patient, as in the sibling write methods.
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup { IdPrZs = patientJruz, PreferovaniZdravotnickiPracovnici = preferovaniZdravotnickiPracovnici };

                var response = await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler>(Client,
                                                                                                       args => args.Output,
                                                                                                       (client, state) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, state),
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += executeHandler,
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= executeHandler,
                                                                                                       handler => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler),
                                                                                                       null);
                // Same reduction as in the contact-person write: a null response or null flag
                // gives false.
                return response?.ZapisUspesny ?? false;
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
        /// Sends only the general patient information block of a patient summary, using the same
        /// contact-data write operation as the two methods above.
        /// </summary>
        public async Task<bool> ZapisPacientskySumarInformacieOPacientoviAsync(InformacieOPacientovi informacieOPacientovi, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarInformacieOPacientoviAsync BEGIN");

            try
            {
                // Only InformacieOPacientovi is set, so the contact persons and preferred workers
                // sections of this input stay at their defaults.
                var input = new ZapisPacientskehoSumaruKontaktneUdajeVstup { IdPrZs = patientJruz, InformacieOPacientovi = informacieOPacientovi };

                var response = await EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler>(Client,
                                                                                                       args => args.Output,
                                                                                                       (client, state) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, state),
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += executeHandler,
                                                                                                       (client, executeHandler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= executeHandler,
                                                                                                       handler => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler),
                                                                                                       null);
                // The success flag is unwrapped the same way as in the other contact writes, with
                // false when the response or flag is null.
                return response?.ZapisUspesny ?? false;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarInformacieOPacientoviAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZapisPacientskySumarInformacieOPacientoviAsync END");
            }
        }

        /// <summary>
        /// Removes contact records of a patient summary, named by their JruzExtId, and reports
        /// whether the service confirmed the removal.
        /// </summary>
        public async Task<bool> ZrusKontaktneUdajePacientskehoSumaruAsync(IList<JruzExtId> kontaktyNaZrusenie, JruzEntity patientJruz)
        {
            Logger?.Trace("ZrusKontaktneUdajePacientskehoSumaruAsync BEGIN");

            try
            {
                // This input type names the patient IdPacienta rather than IdPrZs and takes the
                // whole list of record IDs in one request.
                var input = new ZrusKontaktneUdajePacientskehoSumaruVstup { IdPacienta = patientJruz, IdZaznamovNaZrusenie = kontaktyNaZrusenie };

                var response = await EapToTap<ZrusKontaktneUdajePacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompletedHandler>(Client,
                                                                                                       args => args.Output,
                                                                                                       (client, state) => client.ZrusKontaktneUdajePacientskehoSumaruAsync(input, state),
                                                                                                       (client, executeHandler) => client.ZrusKontaktneUdajePacientskehoSumaruCompleted += executeHandler,
                                                                                                       (client, executeHandler) => client.ZrusKontaktneUdajePacientskehoSumaruCompleted -= executeHandler,
                                                                                                       handler => new EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompletedHandler(handler),
                                                                                                       null);
                // The success value comes from ZrusenieUspesne, not ZapisUspesny; a null response
                // or null value gives false.
                return response?.ZrusenieUspesne ?? false;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "ZrusKontaktneUdajePacientskehoSumaruAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZrusKontaktneUdajePacientskehoSumaruAsync END");
            }
        }


        #endregion



        #region ZapisPacientskySumarOsobnaAnamneza


        /// <summary>
        /// Writes a list of personal history entries for the patient, and returns the IDs of the
        /// summary records the service reports as written.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarOsobnaAnamneza(IList<PacientskySumarOsobnaAnamneza> items, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarOsobnaAnamneza BEGIN");

            try
            {
                // The caller's list is passed straight into OsobneAnamnezy without copying or
                // checking, so a null or empty list goes to the service as given.
                var input = new ZapisPacientskehoSumaruOsobnaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    OsobneAnamnezy = items
                };

                // This operation's completed event carries the general
                // ZapisPacientskehoSumaruVystup output, which is shared with the obstetric and
                // social history writes below.
                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler>(Client,
                    args => args.Output,
                    (client, state) => client.ZapisPacientskehoSumaruOsobnaAnamnezaAsync(input, state),
                    (client, executeHandler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted += executeHandler,
                    (client, executeHandler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted -= executeHandler,
                    handler => new EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler(handler),
                    null);
                // A null response, or a null ID list in it, becomes a new empty list, so callers
                // can iterate the result without a null check.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisPacientskySumarOsobnaAnamneza THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZapisPacientskySumarOsobnaAnamneza END");
            }
        }

        #endregion

        #region StornujOckovaciZaznam

        /// <summary>
        /// Cancels a vaccination record and returns the full completed event arguments, not only
        /// the output, so callers can inspect what the helper reports beside the output.
        /// </summary>
        public async Task<RequestCompletedEventArgs<StornujOckovaciZaznamVystup>> StornujOckovaciZaznamAsync(StornujOckovaciZaznamVstup input, CancelVaccinationInfoData info)
        {
            Logger?.Trace("StornujOckovaciZaznamAsync BEGIN");

            try
            {
                // EhQueueableCallAsync takes no Output selector, and the info object is passed
                // where the EhCallAsync methods pass null.
                var result = await EapToTap<StornujOckovaciZaznamVystup>.EhQueueableCallAsync<EHealthClient, EHealthClient.StornujOckovaciZaznamCompletedHandler>(Client,
                                                                                                                    (client, state) => client.StornujOckovaciZaznamAsync(input, state),
                                                                                                                    (client, executeHandler) => client.StornujOckovaciZaznamCompleted += executeHandler,
                                                                                                                    (client, executeHandler) => client.StornujOckovaciZaznamCompleted -= executeHandler,
                                                                                                                    handler => new EHealthClient.StornujOckovaciZaznamCompletedHandler(handler),
                                                                                                                    info);
                // The result is returned unchanged; whatever it holds is for the caller to check.
                return result;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "StornujOckovaciZaznamAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("StornujOckovaciZaznamAsync END");
            }
        }

        /// <summary>
        /// Cancels a recorded reaction to a vaccination, in the same way as the record cancellation
        /// above, but with its own input, handler type and info data.
        /// </summary>
        public async Task<RequestCompletedEventArgs<StornujReakciuNaOckovanieVystup>> StornujReakciuNaOckovanieAsync(StornujReakciuNaOckovanieVstup input, CancelVaccinationReactionInfoData info)
        {
            Logger?.Trace("StornujReakciuNaOckovanieAsync BEGIN");

            try
            {
                // The info object passed last is the reaction-cancel data given by the caller, and
                // the helper receives it the same way as in the other queueable calls.
                var result = await EapToTap<StornujReakciuNaOckovanieVystup>.EhQueueableCallAsync<EHealthClient, EHealthClient.StornujReakciuNaOckovanieCompletedHandler>(Client,
                                                                                                                    (client, state) => client.StornujReakciuNaOckovanieAsync(input, state),
                                                                                                                    (client, executeHandler) => client.StornujReakciuNaOckovanieCompleted += executeHandler,
                                                                                                                    (client, executeHandler) => client.StornujReakciuNaOckovanieCompleted -= executeHandler,
                                                                                                                    handler => new EHealthClient.StornujReakciuNaOckovanieCompletedHandler(handler),
                                                                                                                    info);
                return result;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "StornujReakciuNaOckovanieAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("StornujReakciuNaOckovanieAsync END");
            }
        }

        #endregion



        #region Vaccination

        /// <summary>
        /// Writes a vaccination and returns the full completed event arguments from the queueable
        /// helper, with SendVaccinationInfoData passed in as the info object.
        /// </summary>
        public async Task<RequestCompletedEventArgs<ZapisOckovanieVystup>> ZapisOckovanieAsync(ZapisOckovanieVstup input, SendVaccinationInfoData info)
        {
            Logger?.Trace("ZapisOckovanieAsync BEGIN");

            try
            {
                // The start delegate sends the caller's input object directly; nothing in it is
                // built or changed here.
                var result = await EapToTap<ZapisOckovanieVystup>.EhQueueableCallAsync<EHealthClient, EHealthClient.ZapisOckovanieCompletedHandler>(Client,
                                                                                                      (client, state) => client.ZapisOckovanieAsync(input, state),
                                                                                                      (client, executeHandler) => client.ZapisOckovanieCompleted += executeHandler,
                                                                                                      (client, executeHandler) => client.ZapisOckovanieCompleted -= executeHandler,
                                                                                                      handler => new EHealthClient.ZapisOckovanieCompletedHandler(handler),
                                                                                                      info);
                return result;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisOckovanieAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZapisOckovanieAsync END");
            }
        }

        #endregion



        #region VaccinationReaction

        /// <summary>
        /// Writes a reaction to a vaccination, using the same queueable pattern as the vaccination
        /// write, with SendVaccinationReactionInfoData as the info object.
        /// </summary>
        public async Task<RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup>> ZapisReakcieNaOckovanieAsync(ZapisReakcieNaOckovanieVstup input, SendVaccinationReactionInfoData info)
        {
            Logger?.Trace("ZapisReakcieNaOckovanieAsync BEGIN");

            try
            {
                // The handler is attached to and detached from ZapisReakcieNaOckovanieCompleted
                // only through these delegates, so the subscription is left to EapToTap.
                var result = await EapToTap<ZapisReakcieNaOckovanieVystup>.EhQueueableCallAsync<EHealthClient, EHealthClient.ZapisReakcieNaOckovanieCompletedHandler>(Client,
                                                                                                                      (client, state) => client.ZapisReakcieNaOckovanieAsync(input, state),
                                                                                                                      (client, executeHandler) => client.ZapisReakcieNaOckovanieCompleted += executeHandler,
                                                                                                                      (client, executeHandler) => client.ZapisReakcieNaOckovanieCompleted -= executeHandler,
                                                                                                                      handler => new EHealthClient.ZapisReakcieNaOckovanieCompletedHandler(handler),
                                                                                                                      info);
                return result;
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "ZapisReakcieNaOckovanieAsync THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZapisReakcieNaOckovanieAsync END");
            }
        }

        #endregion

        /// <summary>
        /// Writes one obstetric history entry for the patient, and returns the IDs of the written
        /// summary records in the same way as the personal history write.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarPorodnickaAnamneza(PorodnickaAnamneza item, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarPorodnickaAnamneza BEGIN");

            try
            {
                // The explicit cast of item to PacientskySumarPorodnickaAnamneza is done while the
                // input is built. If the cast fails, the exception is raised before any call is
                // started, and it is logged and rethrown by the catch below.
                var input = new ZapisPacientskehoSumaruPorodnickaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    PorodnickaAnamneza = (PacientskySumarPorodnickaAnamneza)item
                };

                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler>(Client,
                    args => args.Output,
                    (client, state) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(input, state),
                    (client, executeHandler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted += executeHandler,
                    (client, executeHandler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted -= executeHandler,
                    handler => new EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler(handler),
                    null);
                // As in the other history writes, a missing response or ID list becomes a new
                // empty list rather than null.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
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
        /// Writes social history abuse entries for the patient, converting each Abuzus to the wire
        /// type before sending, and returns the written record IDs.
        /// </summary>
        public async Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarSocialnaAnamneza(IList<Abuzus> items, JruzEntity patientJruz)
        {
            Logger?.Trace("ZapisPacientskySumarSocialnaAnamneza BEGIN");

            try
            {
                // Enumerable.Cast only does reference and unboxing conversions, so every element
                // must already be a PacientskySumarSocialnaAnamnezaAbuzy or be null. ToList forces
                // this at once: for example, three such items give a three-element list, but one
                // plain Abuzus throws InvalidCastException here, before the call starts. A null
                // items list throws ArgumentNullException.
                var input = new ZapisPacientskehoSumaruSocialnaAnamnezaVstup
                {
                    IdPrZs = patientJruz,
                    SocialneAnamnezyAbuzy = items.Cast<PacientskySumarSocialnaAnamnezaAbuzy>().ToList()
                };

                var response = await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler>(Client,
                    args => args.Output,
                    (client, state) => client.ZapisPacientskehoSumaruSocialnaAnamnezaAsync(input, state),
                    (client, executeHandler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted += executeHandler,
                    (client, executeHandler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted -= executeHandler,
                    handler => new EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler(handler),
                    null);
                // A null response or ID list falls back to a new empty list, matching the
                // obstetric and personal history writes.
                return response?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
            }

            catch (Exception ex)
            {
                // Cast failures from building the input also land here, so they are logged under
                // this method's name before being rethrown.
                Logger?.Error(ex, "ZapisPacientskySumarSocialnaAnamneza THROW");
                throw;
            }

            finally
            {
                Logger?.Trace("ZapisPacientskySumarSocialnaAnamneza END");
            }
        }
    }
}
