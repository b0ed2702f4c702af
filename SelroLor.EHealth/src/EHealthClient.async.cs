using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.EHealth.Events;

namespace SelroLor.EHealth
{
    public partial class EHealthClient
    {
        #region Messages / Requests

        #region PrevezmiVymennyListokAsync

        /// <summary>
        /// Vyprázdní zásobník prichádzajúcich výmenných lístkov.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid PrevezmiVymennyListokAsync(PrevezmiVymennyListokVstup vstup, object callerParams = null)
        {
            // Authentication runs before the request is built, so if it throws, nothing is
            // dispatched and no MessageId is returned.
            Authenticate();
            var request =
                new PrevezmiVymennyListokRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            // Dispatch only queues the request. The answer arrives later through
            // PrevezmiVymennyListokCompleted, carrying the same MessageId.
            DispatchRequest(request);
            // The MessageId is read after dispatch and is the caller's only key for matching the
            // later completion event to this call.
            return request.MessageId;
        }

        #endregion

        #region PrevezmiVymennyListokCompleted

        public event PrevezmiVymennyListokCompletedHandler PrevezmiVymennyListokCompleted;

        protected virtual void OnPrevezmiVymennyListokCompleted(RequestCompletedEventArgs<PrevezmiVymennyListokVystup> e)
        {
            // The delegate is copied to a local first, so a handler unsubscribing between the null
            // check and the loop cannot leave a null reference in use.
            var eventHandler = PrevezmiVymennyListokCompleted;

            if (eventHandler == null) return;
            
            // Each subscriber is invoked separately, so an exception in one handler is logged and
            // the remaining handlers still run. Exceptions are never rethrown to the code that
            // raised the event.
            foreach (var o in eventHandler.GetInvocationList())
            {
                // Every entry in the invocation list of this event has this delegate type, so the
                // cast yields null only if the list is empty of such entries. The null-conditional
                // call then skips it.
                var handler = o as PrevezmiVymennyListokCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    // When Logger is null, the handler's exception is dropped without any trace.
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {PrevezmiVymennyListokCompleted}.");
                }
            }
        }

        #endregion

        #region NastavRestrikciuZaznamuAsync

        /// <summary>
        /// Založí alebo aktualizuje záznam o nastavení práv pre prístup k jednotlivým záznamom v sumáre vybranému pacientovi.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid NastavRestrikciuZaznamuAsync(NastavRestrikciuZaznamuVstup vstup, object callerParams = null)
        {
            Authenticate();
            // The performer is always overwritten with the signed-in professional, replacing any
            // value the caller set. This mutates the caller's own input object. A null
            // RestrikcnyZaznam throws here, before anything is dispatched.
            vstup.RestrikcnyZaznam.Performer = HealthProfessionalInformations;
            var request =
                new NastavRestrikciuZaznamuRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region NastavRestrikciuZaznamuCompleted

        public event NastavRestrikciuZaznamuCompletedHandler NastavRestrikciuZaznamuCompleted;

        protected virtual void OnNastavRestrikciuZaznamuCompleted(RequestCompletedEventArgs<NastavRestrikciuZaznamuVystup> e)
        {
            // The local copy protects against concurrent unsubscription between the null check and
            // the invocation loop.
            var eventHandler = NastavRestrikciuZaznamuCompleted;

            if (eventHandler == null) return;
            
            // Handlers run one by one inside their own try block, so one failing subscriber cannot
            // stop the others.
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as NastavRestrikciuZaznamuCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {NastavRestrikciuZaznamuCompleted}.");
                }
            }
        }

        #endregion

        #region VyhladajMojeRestrikcieZaznamovAsync

        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid VyhladajMojeRestrikcieZaznamovAsync(VyhladajMojeRestrikcieZaznamovVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new VyhladajMojeRestrikcieZaznamovRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region VyhladajMojeRestrikcieZaznamovCompleted

        public event VyhladajMojeRestrikcieZaznamovCompletedHandler VyhladajMojeRestrikcieZaznamovCompleted;

        protected virtual void OnVyhladajMojeRestrikcieZaznamovCompleted(RequestCompletedEventArgs<VyhladajMojeRestrikcieZaznamovVystup> e)
        {
            // Same pattern as the other completion raisers: a local copy, then per-handler
            // isolation of exceptions.
            var eventHandler = VyhladajMojeRestrikcieZaznamovCompleted;

            if (eventHandler == null) return;
            
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as VyhladajMojeRestrikcieZaznamovCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajMojeRestrikcieZaznamovCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisSuhlasOsobyPrePzsAsync

        /// <summary>
        /// Zapíše súhlas osoby pre poskytnutie postupu zdieľania sumára.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisSuhlasOsobyPrePzsAsync(ZapisSuhlasOsobyPrePzsVstup vstup, object callerParams = null)
        {
            Authenticate();
            // The professional is taken from the signed-in identity, and any value the caller
            // supplied in vstup is replaced.
            vstup.HealthProfessional = HealthProfessionalInformations.HealthProfessional;

            // Patient presence confirmation is always required for a consent record. Only the PIN
            // prompt and the challenge come from the input, so the caller cannot switch
            // confirmation off.
            var request = new ZapisSuhlasOsobyPrePzsRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            {
                CallerParams = callerParams,
                PatientPresenceConfirmationRequired = true,
                PatientPresenceConfirmationAskForPin = vstup.AskForPin,
                PatientPresenceConfirmationChallenge = vstup.Challenge
            };

            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisSuhlasOsobyPrePzsCompleted

        public event ZapisSuhlasOsobyPrePzsCompletedHandler ZapisSuhlasOsobyPrePzsCompleted;

        protected virtual void InvokeZapisSuhlasOsobyPrePzsCompleted(
            RequestCompletedEventArgs<ZapisSuhlasOsobyPrePzsVystup> e)
        {
            // The local copy keeps the null check and the invocation on the same delegate
            // instance.
            var eventHandler = ZapisSuhlasOsobyPrePzsCompleted;

            if (eventHandler == null) return;
            // Per-handler try/catch lets every subscriber receive the result even if an earlier
            // one throws.
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisSuhlasOsobyPrePzsCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisSuhlasOsobyPrePzsCompleted}.");
                }
            }
        }

        #endregion

        #region DajPacientskySumarEdsAsync

        /// <summary>
        /// V systéme EDS sa vyhľadá pacient, k ktorému výberom získame zjednodušené demografické údaje a/alebo 
        /// údaje o jeho zdravotnom stave formou odkazu na IPS EDS (odkaz na lokálny sumár pacienta). 
        /// 
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid DajPacientskySumarEdsAsync(DajPacientskySumarEdsVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new DajPacientskySumarEdsRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region DajPacientskySumarEdsCompleted

        public event DajPacientskySumarEdsCompletedHandler DajPacientskySumarEdsCompleted;

        protected virtual void InvokeDajPacientskySumarEdsCompleted(RequestCompletedEventArgs<DajPacientskySumarEdsVystup> e)
        {
            // The local copy guards against a race with unsubscription.
            var eventHandler = DajPacientskySumarEdsCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as DajPacientskySumarEdsCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {DajPacientskySumarEdsCompleted}.");
                }
            }
        }

        #endregion

        #region DajPacientskySumarKontaktneUdajeAsync

        /// <summary>
        /// Vráti kontaktné údaje k danému konkrétnemu záznamu zo sumáru pre oblasť prvého kontaktu
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid DajPacientskySumarKontaktneUdajeAsync(DajPacientskySumarKontaktneUdajeVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new DajPacientskySumarKontaktneUdajeRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region DajPacientskySumarKontaktneUdajeCompleted

        public event DajPacientskySumarKontaktneUdajeCompletedHandler DajPacientskySumarKontaktneUdajeCompleted;

        protected virtual void InvokeDajPacientskySumarKontaktneUdajeCompleted(RequestCompletedEventArgs<DajPacientskySumarKontaktneUdajeVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = DajPacientskySumarKontaktneUdajeCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as DajPacientskySumarKontaktneUdajeCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {DajPacientskySumarKontaktneUdajeCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruKontaktneUdajeAsync

        /// <summary>
        /// Aktualizuje/založí v systéme kontaktné údaje pacienta.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruKontaktneUdajeAsync(ZapisPacientskehoSumaruKontaktneUdajeVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new ZapisPacientskehoSumaruKontaktneUdajeRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruKontaktneUdajeCompleted

        public event ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler ZapisPacientskehoSumaruKontaktneUdajeCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruKontaktneUdajeCompleted(RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruKontaktneUdajeCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruKontaktneUdajeCompleted}.");
                }
            }
        }

        #endregion

        #region ZrusKontaktneUdajePacientskehoSumaruAsync

        /// <summary>
        /// Zruší produkčnú platnosť v centrále existujúceho záznamu kontaktných údajov daného pacienta v sumáre.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZrusKontaktneUdajePacientskehoSumaruAsync(ZrusKontaktneUdajePacientskehoSumaruVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new ZrusKontaktneUdajePacientskehoSumaruRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZrusKontaktneUdajePacientskehoSumaruCompleted

        public event ZrusKontaktneUdajePacientskehoSumaruCompletedHandler ZrusKontaktneUdajePacientskehoSumaruCompleted;

        protected virtual void InvokeZrusKontaktneUdajePacientskehoSumaruCompleted(RequestCompletedEventArgs<ZrusKontaktneUdajePacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZrusKontaktneUdajePacientskehoSumaruCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZrusKontaktneUdajePacientskehoSumaruCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZrusKontaktneUdajePacientskehoSumaruCompleted}.");
                }
            }
        }

        #endregion

        #region DajPacientskySumarAsync

        /// <summary>
        /// Vráti sumár vybraného pacienta v požadovanom formáte a požadovanom rozsahu.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid DajPacientskySumarAsync(DajPacientskySumarVstup vstup, object callerParams = null)
        {
            Authenticate();
            var request =
                new DajPacientskySumarRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region DajPacientskySumarCompleted

        public event DajPacientskySumarCompletedHandler DajPacientskySumarCompleted;

        protected virtual void InvokeDajPacientskySumarCompleted(RequestCompletedEventArgs<DajPacientskySumarVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = DajPacientskySumarCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as DajPacientskySumarCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {DajPacientskySumarCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruVarovaniaAsync

        /// <summary>
        /// Zapíše do záznamu pacientovho sumáru jeden alebo viac záznamov typu Varovanie.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruVarovaniaAsync(ZapisPacientskehoSumaruVarovaniaVstup vstup, object callerParams = null)
        {
            Authenticate();
            // A null Varovania collection throws before dispatch. An empty one modifies nothing,
            // but the request is still sent.
            foreach (var varovanie in vstup.Varovania)
            {
                // Each warning's performer is forced to the signed-in professional, overwriting
                // what the caller put in the caller's own objects.
                varovanie.Performer = HealthProfessionalInformations;
                // Sensitivity depends only on the professional's specialization, so every warning
                // in one call gets the same value. When the specialization equals any entry of
                // SensitiveSpecializations, Citlivost.Verejny is set; otherwise
                // Citlivost.Neverejny is set. The caller's Citlivost is always replaced.
                varovanie.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Verejny
                    : Citlivost.Neverejny;
            }
            var request =
                new ZapisPacientskehoSumaruVarovaniaRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruVarovaniaCompleted

        public event ZapisPacientskehoSumaruVarovaniaCompletedHandler ZapisPacientskehoSumaruVarovaniaCompleted;

        /// <summary>
        /// Warnings, problems and the three kinds of history all complete with the shared
        /// ZapisPacientskehoSumaruVystup type, but each is raised on its own event.
        /// </summary>
        protected virtual void InvokeZapisPacientskehoSumaruVarovaniaCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruVarovaniaCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruVarovaniaCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruVarovaniaCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruZdravotneProblemyAsync

        /// <summary>
        /// Zapíše do záznamu pacientovho sumáru jeden alebo viac záznamov typu Zdravotný problém.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruZdravotneProblemyAsync(ZapisPacientskehoSumaruZdravotneProblemyVstup vstup, object callerParams = null)
        {
            Authenticate();
            // A null collection throws before dispatch. An empty one still sends the request with
            // no records changed.
            foreach (var zaznamZdravotnehoProblemu in vstup.ZaznamyZdravotnychProblemov)
            {
                // The performer is always the signed-in professional, whatever the caller
                // supplied.
                zaznamZdravotnehoProblemu.Performer = HealthProfessionalInformations;
                // One sensitivity value is applied to every problem record in the call: Verejny
                // when the specialization matches an entry of SensitiveSpecializations, Neverejny
                // otherwise.
                zaznamZdravotnehoProblemu.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Verejny
                    : Citlivost.Neverejny;
            }
            var request =
                new ZapisPacientskehoSumaruZdravotneProblemyRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruZdravotneProblemyCompleted

        public event ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler ZapisPacientskehoSumaruZdravotneProblemyCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruZdravotneProblemyCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruZdravotneProblemyCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruZdravotneProblemyCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruPorodnickaAnamnezaAsync

        /// <summary>
        /// Zapisuje do pacientovho sumáru záznam o údajoch z jeho porodníckej anamnézy.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(ZapisPacientskehoSumaruPorodnickaAnamnezaVstup vstup, object callerParams = null)
        {
            Authenticate();
            // This is a single record rather than a list, so a null PorodnickaAnamneza throws here
            // before dispatch.
            vstup.PorodnickaAnamneza.Performer = HealthProfessionalInformations;
            // The same specialization rule as the list writers: Verejny when the specialization is
            // listed in SensitiveSpecializations, Neverejny otherwise.
            vstup.PorodnickaAnamneza.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                ? Citlivost.Verejny
                : Citlivost.Neverejny;
            var request =
                new ZapisPacientskehoSumaruPorodnickaAnamnezaRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted

        public event ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruPorodnickaAnamnezaCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruOsobnaAnamnezaAsync

        /// <summary>
        /// Zapisuje do pacientovho sumáru jeden alebo viac záznamov typu Osobná anamnéza.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruOsobnaAnamnezaAsync(ZapisPacientskehoSumaruOsobnaAnamnezaVstup vstup, object callerParams = null)
        {
            Authenticate();
            // A null OsobneAnamnezy throws before dispatch. An empty list is still sent.
            foreach (var osobnaAnamneza in vstup.OsobneAnamnezy)
            {
                // The performer and the sensitivity of each entry are overwritten in place on the
                // caller's objects.
                osobnaAnamneza.Performer = HealthProfessionalInformations;
                // Every entry gets the same value, derived only from the professional's
                // specialization against SensitiveSpecializations.
                osobnaAnamneza.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Verejny
                    : Citlivost.Neverejny;
            }
            var request =
                new ZapisPacientskehoSumaruOsobnaAnamnezaRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruOsobnaAnamnezaCompleted

        public event ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler ZapisPacientskehoSumaruOsobnaAnamnezaCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruOsobnaAnamnezaCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruOsobnaAnamnezaCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruOsobnaAnamnezaCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruSocialnaAnamnezaAsync

        /// <summary>
        /// Zapisuje do pacientovho sumáru jeden alebo viac záznamov typu Sociálna anamnéza/Abuzy.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruSocialnaAnamnezaAsync(ZapisPacientskehoSumaruSocialnaAnamnezaVstup vstup, object callerParams = null)
        {
            Authenticate();
            // A null SocialneAnamnezyAbuzy throws before dispatch. An empty list is still sent.
            foreach (var i in vstup.SocialneAnamnezyAbuzy)
            {
                i.Performer = HealthProfessionalInformations;
                // Verejny is set when the specialization is listed in SensitiveSpecializations,
                // Neverejny otherwise. The same value applies to all entries.
                i.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Verejny
                    : Citlivost.Neverejny;
            }
            var request =
                new ZapisPacientskehoSumaruSocialnaAnamnezaRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruSocialnaAnamnezaCompleted

        public event ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler ZapisPacientskehoSumaruSocialnaAnamnezaCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruSocialnaAnamnezaCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruSocialnaAnamnezaCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruSocialnaAnamnezaCompleted}.");
                }
            }
        }

        #endregion

        #region ZapisPacientskehoSumaruVysetreniaAsync

        /// <summary>
        /// Zapisuje do pacientovho sumáru jeden alebo viac záznamov typu Výsledok vyšetrenia.
        /// </summary>
        /// <param name="vstup"></param>
        /// <param name="callerParams">Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</param>
        /// <returns>MessageId - Každý request (odchádzajúca správa) má vlastný MessageId (id správy), ktorým sa následne identifikuje odpoveď (prichádzajúca správa).</returns>
        public Guid ZapisPacientskehoSumaruVysetreniaAsync(ZapisPacientskehoSumaruVysetreniaVstup vstup, object callerParams = null)
        {
            Authenticate();
            // A null VysledkyVysetreni throws before dispatch. An empty list is still sent.
            foreach (var vysledokVysetrenia in vstup.VysledkyVysetreni)
            {
                // The performer is always the signed-in professional, overwriting the caller's
                // value.
                vysledokVysetrenia.Performer = HealthProfessionalInformations;
                // Every result gets one sensitivity from the specialization check: Verejny when it
                // matches an entry of SensitiveSpecializations, Neverejny otherwise.
                vysledokVysetrenia.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Verejny
                    : Citlivost.Neverejny;
            }
            var request =
                new ZapisPacientskehoSumaruVysetreniaRequest(
                    HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization,
                    vstup)
                {
                    CallerParams = callerParams
                };
            DispatchRequest(request);
            return request.MessageId;
        }

        #endregion

        #region ZapisPacientskehoSumaruVysetreniaCompleted

        public event ZapisPacientskehoSumaruVysetreniaCompletedHandler ZapisPacientskehoSumaruVysetreniaCompleted;

        protected virtual void InvokeZapisPacientskehoSumaruVysetreniaCompleted(
            RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e)
        {
            // The local copy guards against a race with unsubscription. Handler exceptions below
            // are logged, not propagated.
            var eventHandler = ZapisPacientskehoSumaruVysetreniaCompleted;

            if (eventHandler == null) return;
            foreach (var o in eventHandler.GetInvocationList())
            {
                var handler = o as ZapisPacientskehoSumaruVysetreniaCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPacientskehoSumaruVysetreniaCompleted}.");
                }
            }
        }

        #endregion

        #endregion
    }
}
