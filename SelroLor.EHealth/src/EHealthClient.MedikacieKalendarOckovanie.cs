/*
 * Builds and dispatches requests for medication records, OUPZS registration, calendars,
 * patient-summary entries and vaccinations, and raises a typed completion event for each kind.
 * Every public ...Async method follows one order. It calls Authenticate, stamps identity fields
 * from HealthProfessionalInformations onto the caller's input (most methods do this), and wraps
 * the input in a request built with the profile's Department and HealthProfessionalSpecialization.
 * It then hands the request to DispatchRequest and returns request.MessageId. The caller's input
 * objects are changed in place, so stamped Performer, Id, department and HealthRecord values are
 * visible to the caller afterwards. Each Invoke...Completed method calls its event's subscribers
 * one at a time and logs any handler exception instead of letting it escape.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using BspConsulting.Security.SmartCards;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.Utils;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Hlavny EHealhtClient.
    /// </summary>
    public partial class EHealthClient
    {
        #region Medikacny zaznam

        /// <summary>
        /// Writes a medication record. vstup and vstup.MedikacnyZaznam must both be non-null;
        /// otherwise a NullReferenceException is thrown after Authenticate has already run, and
        /// nothing is dispatched.
        /// </summary>
        public Guid ZapisMedikacnyZaznamAsync(ZapisMedikacnyZaznamVstup vstup, object callerParams = null)
        {
            // Authentication comes first in every method of this file, before the profile is read
            // or any request is built.
            Authenticate();

            // Replaces whatever Performer the caller set with the current profile, so the record
            // always names the professional this client works for.
            vstup.MedikacnyZaznam.Performer = HealthProfessionalInformations;
            var request = new ZapisMedikacnyZaznamRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            // MessageId is read from the request after DispatchRequest returns, and that same Guid
            // is what the caller gets back; nothing here waits for the completion event.
            return request.MessageId;
        }

        /// <summary>
        /// Raised through InvokeZapisMedikacnyZaznamCompleted, with this client as sender and the
        /// typed result wrapped in RequestCompletedEventArgs.
        /// </summary>
        public event ZapisMedikacnyZaznamCompletedHandler ZapisMedikacnyZaznamCompleted;

        /// <summary>
        /// Calls each subscriber separately: a handler that throws is logged and the remaining
        /// handlers still run, so the exception never reaches whoever raised the event. Being
        /// protected virtual, it can be overridden by a derived client.
        /// </summary>
        protected virtual void InvokeZapisMedikacnyZaznamCompleted(RequestCompletedEventArgs<ZapisMedikacnyZaznamVystup> e)
        {
            // Copying the event into a local means a subscriber removed on another thread between
            // the null check and the loop cannot cause a NullReferenceException; the loop works on
            // this snapshot.
            var handler = ZapisMedikacnyZaznamCompleted;
            if (handler == null) return;
            // GetInvocationList splits the multicast delegate so that each subscriber gets its own
            // try block. Invoking handler directly would stop at the first subscriber that throws.
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                // The as-cast gives null only for an entry that is not of the handler type, and
                // the null check then skips that entry instead of throwing.
                var typedHandler = invocation as ZapisMedikacnyZaznamCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    // Logger is used null-conditionally, so when no Logger is set the handler's
                    // exception is dropped without any trace.
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisMedikacnyZaznamCompleted}.");
                }
            }
        }

        /// <summary>
        /// Search parameters go into the request unchanged; the profile contributes only the
        /// department and specialization passed to the request constructor.
        /// </summary>
        public Guid VyhladajMedikacneZaznamyAsync(VyhladajMedikacneZaznamyVstup parametreVyhladavania, object callerParams = null)
        {
            Authenticate();

            var request = new VyhladajMedikacneZaznamyRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, parametreVyhladavania)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the medication-record search; its Invoke method below uses the same
        /// per-subscriber pattern.
        /// </summary>
        public event VyhladajMedikacneZaznamyCompletedHandler VyhladajMedikacneZaznamyCompleted;

        protected virtual void InvokeVyhladajMedikacneZaznamyCompleted(RequestCompletedEventArgs<VyhladajMedikacneZaznamyVystup> e)
        {
            var handler = VyhladajMedikacneZaznamyCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as VyhladajMedikacneZaznamyCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajMedikacneZaznamyCompleted}.");
                }
            }
        }

        /// <summary>
        /// Cancels a medication record. Any HealthRecord the caller put on vstup is replaced by a
        /// new one built from the profile, so a value set there beforehand is lost.
        /// </summary>
        public Guid StornujMedikacnyZaznamAsync(StornujMedikacnyZaznamVstup vstup, object callerParams = null)
        {
            Authenticate();

            // Citlivost is UPLNY_PRISTUP when the profile's specialization equals any entry of
            // GlobalConstants.SensitiveSpecializations, and STANDARDNA otherwise. For example, a
            // specialization S found in that list gives UPLNY_PRISTUP, and an empty list always
            // gives STANDARDNA. The same expression appears in five methods of this file, so a
            // change to the rule must be made in each of them.
            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Id = JruzExtId.MedikacnyZaznam(),
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization)) ? Citlivost.UPLNY_PRISTUP :  Citlivost.STANDARDNA
            };

            var request = new StornujMedikacnyZaznamRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }
        /// <summary>
        /// Completion of the medication-record cancel, raised by
        /// InvokeStornujMedikacnyZaznamCompleted below.
        /// </summary>
        public event StornujMedikacnyZaznamCompletedHandler StornujMedikacnyZaznamCompleted;

        protected virtual void InvokeStornujMedikacnyZaznamCompleted(RequestCompletedEventArgs<StornujMedikacnyZaznamVystup> e)
        {
            var handler = StornujMedikacnyZaznamCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as StornujMedikacnyZaznamCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {StornujMedikacnyZaznamCompleted}.");
                }
            }
        }

        /// <summary>
        /// Invalidates a medication record. It builds the same fresh HealthRecord as the cancel
        /// above: the Performer is the profile, the Id comes from JruzExtId.MedikacnyZaznam(), and
        /// Citlivost follows the sensitive-specialization rule.
        /// </summary>
        public Guid ZneplatniMedikacnyZaznamAsync(ZneplatniMedikacnyZaznamVstup vstup, object callerParams = null)
        {
            Authenticate();

            // Overwrites any HealthRecord already on vstup, exactly as in the cancel path.
            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Id = JruzExtId.MedikacnyZaznam(),
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization)) ? Citlivost.UPLNY_PRISTUP : Citlivost.STANDARDNA
            };

            var request = new ZneplatniMedikacnyZaznamRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        public event ZneplatniMedikacnyZaznamCompletedHandler ZneplatniMedikacnyZaznamCompleted;

        protected virtual void InvokeZneplatniMedikacnyZaznamCompleted(RequestCompletedEventArgs<ZneplatniMedikacnyZaznamVystup> e)
        {
            var handler = ZneplatniMedikacnyZaznamCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZneplatniMedikacnyZaznamCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZneplatniMedikacnyZaznamCompleted}.");
                }
            }
        }

        /// <summary>
        /// Records a refusal of medication. vstup is passed on without any field being stamped from
        /// the profile, unlike the record-writing methods above.
        /// </summary>
        public Guid ZapisOdmietnutiaMedikaciaAsync(ZapisOdmietnutiaMedikaciaVstup vstup, object callerParams = null)
        {
            Authenticate();

            var request = new ZapisOdmietnutiaMedikaciaRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the refusal write; its subscribers are called one by one in the Invoke
        /// method below.
        /// </summary>
        public event ZapisOdmietnutiaMedikaciaCompletedHandler ZapisOdmietnutiaMedikaciaCompleted;

        protected virtual void InvokeZapisOdmietnutiaMedikaciaCompleted(RequestCompletedEventArgs<ZapisOdmietnutiaMedikaciaVystup> e)
        {
            var handler = ZapisOdmietnutiaMedikaciaCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZapisOdmietnutiaMedikaciaCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisOdmietnutiaMedikaciaCompleted}.");
                }
            }
        }

        #endregion

        #region OUPZS
        /// <summary>
        /// Registers an OUPZS. The input's Department is overwritten with the profile's Department,
        /// so it always matches the department passed to the request constructor.
        /// </summary>
        public Guid ZapisRegistraciuOupzsAsync(ZapisRegistraciuOupzsVstup zapisRegistraciuOupzsVstup, object callerParams = null)
        {
            Authenticate();
            zapisRegistraciuOupzsVstup.Department = HealthProfessionalInformations.Department;
            var request = new ZapisRegistraciuOupzsRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, zapisRegistraciuOupzsVstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the OUPZS registration, raised through
        /// InvokeZapisRegistraciuOupzsCompleted.
        /// </summary>
        public event ZapisRegistraciuOupzsCompletedHandler ZapisRegistraciuOupzsCompleted;

        protected virtual void InvokeZapisRegistraciuOupzsCompleted(RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e)
        {
            var handler = ZapisRegistraciuOupzsCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZapisRegistraciuOupzsCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisRegistraciuOupzsCompleted}.");
                }
            }
        }
        #endregion

        #region Kalendar
        /// <summary>
        /// Writes a calendar. IdZPr and IdOupzs are overwritten with the profile's
        /// HealthProfessional and Department, so the request always carries the current profile's
        /// identity, whatever the caller set.
        /// </summary>
        public Guid ZapisKalendarAsync(ZapisKalendarVstup zapisKalendarVstup, object callerParams = null)
        {
            Authenticate();
            zapisKalendarVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            zapisKalendarVstup.IdOupzs = HealthProfessionalInformations.Department;
            var request = new ZapisKalendarRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, zapisKalendarVstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the calendar write; it uses the same per-subscriber dispatch as every
        /// other event here.
        /// </summary>
        public event ZapisKalendarCompletedHandler ZapisKalendarCompleted;

        protected virtual void InvokeZapisKalendarCompleted(RequestCompletedEventArgs<ZapisKalendarVystup> e)
        {
            var handler = ZapisKalendarCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZapisKalendarCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisKalendarCompleted}.");
                }
            }
        }

        /// <summary>
        /// Reads a calendar. The two identity fields are stamped as in the write, so the lookup
        /// always uses the current profile's professional and department.
        /// </summary>
        public Guid DajKalendarAsync(DajKalendarVstup dajKalendarVstup, object callerParams = null)
        {
            Authenticate();

            dajKalendarVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            dajKalendarVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request = new DajKalendarRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, dajKalendarVstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        public event DajKalendarCompletedHandler DajKalendarCompleted;

        protected virtual void InvokeDajKalendarCompleted(RequestCompletedEventArgs<DajKalendarVystup> e)
        {
            var handler = DajKalendarCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as DajKalendarCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {DajKalendarCompleted}.");
                }
            }
        }

        /// <summary>
        /// Ends a calendar's validity. IdZPr and IdOupzs are stamped from the profile before the
        /// request is built, the same as in the other calendar methods.
        /// </summary>
        public Guid UkonciPlatnostKalendaraAsync(UkonciPlatnostKalendaraVstup ukonciPlatnostKalendaraVstup, object callerParams = null)
        {
            Authenticate();
            ukonciPlatnostKalendaraVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            ukonciPlatnostKalendaraVstup.IdOupzs = HealthProfessionalInformations.Department;
            var request =
                new UkonciPlatnostKalendaraRequest(HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization, ukonciPlatnostKalendaraVstup)
                {
                    CallerParams = callerParams
                };

            DispatchRequest(request);

            return request.MessageId;
        }

        public event UkonciPlatnostKalendaraCompletedHandler UkonciPlatnostKalendaraCompleted;

        /// <summary>
        /// Each subscriber runs in its own try block, so a failing handler does not keep the others
        /// from seeing the result.
        /// </summary>
        protected virtual void InvokeUkonciPlatnostKalendaraCompleted(
            RequestCompletedEventArgs<UkonciPlatnostKalendaraVystup> e)
        {
            var handler = UkonciPlatnostKalendaraCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as UkonciPlatnostKalendaraCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {UkonciPlatnostKalendaraCompleted}.");
                }
            }
        }

        /// <summary>
        /// Updates a calendar with the same identity stamping; a caller-supplied IdZPr or IdOupzs
        /// never reaches the request.
        /// </summary>
        public Guid AktualizujKalendarAsync(AktualizujKalendarVstup aktualizujKalendarVstup, object callerParams = null)
        {
            Authenticate();
            aktualizujKalendarVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            aktualizujKalendarVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request =
                new AktualizujKalendarRequest(HealthProfessionalInformations.Department,
                    HealthProfessionalInformations.HealthProfessionalSpecialization, aktualizujKalendarVstup)
                {
                    CallerParams = callerParams
                };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the calendar update, raised by InvokeAktualizujKalendarCompleted.
        /// </summary>
        public event AktualizujKalendarCompletedHandler AktualizujKalendarCompleted;

        protected virtual void InvokeAktualizujKalendarCompleted(RequestCompletedEventArgs<AktualizujKalendarVystup> e)
        {
            var handler = AktualizujKalendarCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as AktualizujKalendarCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {AktualizujKalendarCompleted}.");
                }
            }
        }
        #endregion


        #region ZrusZapisZPacientskehoSumaru

        /// <summary>
        /// Cancels an entry in the patient summary. Unlike the medication cancel, the HealthRecord
        /// Id is derived from vstup.IdRusenehoZaznamu.JruzType, so the record type follows the
        /// entry being cancelled. IdRusenehoZaznamu must be set, or reading its JruzType throws
        /// NullReferenceException before anything is dispatched.
        /// </summary>
        public Guid ZrusZapisZPacientskehoSumaruAsync(ZrusZapisZPacientskehoSumaruVstup vstup, object callerParams = null)
        {
            Authenticate();

            // Replaces any HealthRecord on vstup. Citlivost uses the same sensitive-specialization
            // rule as the other cancel methods.
            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Id = JruzExtId.FromJruzType(vstup.IdRusenehoZaznamu.JruzType),
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization)) ? Citlivost.UPLNY_PRISTUP : Citlivost.STANDARDNA
            };

            var request = new ZrusZapisZPacientskehoSumaruRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }
        /// <summary>
        /// Completion of the patient-summary cancel; its handlers are invoked one by one below.
        /// </summary>
        public event ZrusZapisZPacientskehoSumaruCompletedHandler ZrusZapisZPacientskehoSumaruCompleted;

        protected virtual void InvokeZrusZapisZPacientskehoSumaruCompleted(RequestCompletedEventArgs<ZrusZapisZPacientskehoSumaruVystup> e)
        {
            var handler = ZrusZapisZPacientskehoSumaruCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZrusZapisZPacientskehoSumaruCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZrusZapisZPacientskehoSumaruCompleted}.");
                }
            }
        }

        #endregion

        #region Očkovanie

        /// <summary>
        /// Writes a reaction to a vaccination. A null ReakciaNaOckovanie is allowed here: the
        /// Performer stamp is skipped and the request is still dispatched.
        /// </summary>
        public Guid ZapisReakcieNaOckovanieAsync(ZapisReakcieNaOckovanieVstup vstup, object callerParams = null)
        {
            Authenticate();

            if (vstup.ReakciaNaOckovanie != null)
            {
                vstup.ReakciaNaOckovanie.Performer = HealthProfessionalInformations;
            }
            var request = new ZapisReakcieNaOckovanieRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the reaction write, raised through InvokeZapisReakcieNaOckovanieCompleted.
        /// </summary>
        public event ZapisReakcieNaOckovanieCompletedHandler ZapisReakcieNaOckovanieCompleted;

        protected virtual void InvokeZapisReakcieNaOckovanieCompleted(
            RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup> e)
        {
            var handler = ZapisReakcieNaOckovanieCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZapisReakcieNaOckovanieCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisReakcieNaOckovanieCompleted}.");
                }
            }
        }

        /// <summary>
        /// Writes a vaccination together with its reactions. vstup.Ockovanie must be non-null, but
        /// its ReakcieNaOckovanie list may be null, in which case only the vaccination itself is
        /// stamped.
        /// </summary>
        public Guid ZapisOckovanieAsync(ZapisOckovanieVstup vstup, object callerParams = null)
        {
            Authenticate();
            vstup.Ockovanie.Performer = HealthProfessionalInformations;

            if (vstup.Ockovanie.ReakcieNaOckovanie != null)
            {
                // Each nested reaction is tied to its parent by taking Ockovanie.Id into
                // IdOckovaciehoZaznamu, and gets the same Performer. Ockovanie.Id should therefore
                // be set before the call. With two reactions, both end up pointing at the
                // vaccination's Id.
                foreach (var reakcieNaOckovanie in vstup.Ockovanie.ReakcieNaOckovanie)
                {
                    reakcieNaOckovanie.IdOckovaciehoZaznamu = vstup.Ockovanie.Id;
                    reakcieNaOckovanie.Performer = HealthProfessionalInformations;
                }
            }

            var request = new ZapisOckovanieRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the vaccination write; handler exceptions are logged in the Invoke method
        /// below.
        /// </summary>
        public event ZapisOckovanieCompletedHandler ZapisOckovanieCompleted;

        protected virtual void InvokeZapisOckovanieCompleted(RequestCompletedEventArgs<ZapisOckovanieVystup> e)
        {
            var handler = ZapisOckovanieCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as ZapisOckovanieCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisOckovanieCompleted}.");
                }
            }
        }


        /// <summary>
        /// Searches a patient's vaccinations. The input goes into the request unchanged, with only
        /// the profile's department and specialization added.
        /// </summary>
        public Guid VyhladajOckovaniaPacientaAsync(VyhladajOckovaniaPacientaVstup vyhladajOckovaniaPacientaVstup, object callerParams = null)
        {
            Authenticate();

            var request = new VyhladajOckovaniaPacientaRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vyhladajOckovaniaPacientaVstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        public event VyhladajOckovaniaPacientaCompletedHandler VyhladajOckovaniaPacientaCompleted;

        /// <summary>
        /// Walks the subscribers of the vaccination-search event; a throwing handler is logged and
        /// the rest still run.
        /// </summary>
        protected virtual void InvokeVyhladajOckovaniaPacientaCompleted(
            RequestCompletedEventArgs<VyhladajOckovaniaPacientaVystup> e)
        {
            var handler = VyhladajOckovaniaPacientaCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as VyhladajOckovaniaPacientaCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajOckovaniaPacientaCompleted}.");
                }
            }
        }

        /// <summary>
        /// Searches a patient's planned vaccinations. No field is stamped here; the parameter
        /// object is forwarded as given.
        /// </summary>
        public Guid VyhladajPlanovaneOckovaniaPacientaAsync(VyhladajPlanovaneOckovaniaPacientaVstup nameVstup, object callerParams = null)
        {
            Authenticate();

            var request = new VyhladajPlanovaneOckovaniaPacientaRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, nameVstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        public event VyhladajPlanovaneOckovaniaPacientaCompletedHandler VyhladajPlanovaneOckovaniaPacientaCompleted;

        /// <summary>
        /// Same per-subscriber dispatch as the other Invoke methods, here for planned-vaccination
        /// results.
        /// </summary>
        protected virtual void InvokeVyhladajPlanovaneOckovaniaPacientaCompleted(
            RequestCompletedEventArgs<VyhladajPlanovaneOckovaniaPacientaVystup> e)
        {
            var handler = VyhladajPlanovaneOckovaniaPacientaCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as VyhladajPlanovaneOckovaniaPacientaCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajPlanovaneOckovaniaPacientaCompleted}.");
                }
            }
        }


        /// <summary>
        /// Cancels a vaccination record. The HealthRecord Id takes its type from
        /// IdStornovanehoZaznamu.JruzType, as in the patient-summary cancel, so
        /// IdStornovanehoZaznamu must be non-null.
        /// </summary>
        public Guid StornujOckovaciZaznamAsync(StornujOckovaciZaznamVstup vstup, object callerParams = null)
        {
            Authenticate();

            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Id = JruzExtId.FromJruzType(vstup.IdStornovanehoZaznamu.JruzType),
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization)) ? Citlivost.UPLNY_PRISTUP : Citlivost.STANDARDNA
            };

            var request = new StornujOckovaciZaznamRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the vaccination-record cancel, raised by
        /// InvokeStornujOckovaciZaznamCompleted.
        /// </summary>
        public event StornujOckovaciZaznamCompletedHandler StornujOckovaciZaznamCompleted;

        protected virtual void InvokeStornujOckovaciZaznamCompleted(RequestCompletedEventArgs<StornujOckovaciZaznamVystup> e)
        {
            var handler = StornujOckovaciZaznamCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as StornujOckovaciZaznamCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {StornujOckovaciZaznamCompleted}.");
                }
            }
        }

        /// <summary>
        /// Cancels a vaccination reaction. It builds the same HealthRecord as the vaccination
        /// cancel, with the Id type read from IdStornovanehoZaznamu.JruzType, and overwrites any
        /// HealthRecord the caller set.
        /// </summary>
        public Guid StornujReakciuNaOckovanieAsync(StornujReakciuNaOckovanieVstup vstup, object callerParams = null)
        {
            Authenticate();

            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Id = JruzExtId.FromJruzType(vstup.IdStornovanehoZaznamu.JruzType),
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization)) ? Citlivost.UPLNY_PRISTUP : Citlivost.STANDARDNA
            };

            var request = new StornujReakciuNaOckovanieRequest(HealthProfessionalInformations.Department, HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            {
                CallerParams = callerParams
            };

            DispatchRequest(request);

            return request.MessageId;
        }

        /// <summary>
        /// Completion of the reaction cancel; its subscribers are called one by one in the method
        /// below.
        /// </summary>
        public event StornujReakciuNaOckovanieCompletedHandler StornujReakciuNaOckovanieCompleted;

        /// <summary>
        /// Errors in any subscriber are logged through Logger when it is set, and the loop
        /// continues with the next subscriber.
        /// </summary>
        protected virtual void InvokeStornujReakciuNaOckovanieCompleted(RequestCompletedEventArgs<StornujReakciuNaOckovanieVystup> e)
        {
            var handler = StornujReakciuNaOckovanieCompleted;
            if (handler == null) return;
            foreach (Delegate invocation in handler.GetInvocationList())
            {
                var typedHandler = invocation as StornujReakciuNaOckovanieCompletedHandler;
                try
                {
                    if (typedHandler != null)
                        typedHandler(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {StornujReakciuNaOckovanieCompleted}.");
                }
            }
        }
        #endregion

    }
}
