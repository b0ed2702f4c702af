using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using NLog;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Requests;
using System.Net.Http.Headers;
using System.Net.Http;
using ServiceStack;
using System.IO.Compression;
using Iam.Client.CryptoController;
using Newtonsoft.Json;
using NLog.Config;
using NLog.Filters;
using NLog.Targets;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.Xml;
using EmbedIO;

namespace SelroLor.EHealth
{
    public partial class EHealthClient : SelroLor.Utils.IClient, IDisposable
    {   
        /// <summary>
        /// Metóda pre zápis nedostupnosti odosielateľa. Typ nedostupnosti sa
        /// terminologicky mapuje na číselník JRUZ00008 - NedostupnostTyp.
        /// Odosielateľ zapisuje nedostupnosť vo vlastnom mene.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event ZapisNedostupnostCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid ZapisNedostupnostAsync(ZapisNedostupnostVstup zapisNedostupnostVstup, object callerParams = null)
        {
            // Authenticate runs first because the lines after it read
            // HealthProfessionalInformations, and the request must carry the identity of the
            // current session. If authentication throws, nothing is changed on the input and
            // nothing is dispatched.
            Authenticate();

            // The sender identity is always overwritten from the session, so any IdZPr or IdOupzs
            // the caller put on the input is discarded. The caller's own object is changed in
            // place. A null input throws here, after authentication but before any dispatch.
            zapisNedostupnostVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            zapisNedostupnostVstup.IdOupzs = HealthProfessionalInformations.Department;

            // The department and specialization go into the request as well as into the input, so
            // both carry the same session values.
            var request = new ZapisNedostupnostRequest( HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, zapisNedostupnostVstup)
            { CallerParams = callerParams };

            // The request is built completely, including CallerParams, before it is dispatched.
            // The result comes back only through ZapisNedostupnostCompleted, not through this
            // return value.
            DispatchRequest(request);
            // The returned MessageId is the only key a caller has for matching this call to its
            // later event, together with CallerParams.
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu ZapisNedostupnostAsync.
        /// </summary>
        public event ZapisNedostupnostCompletedHandler ZapisNedostupnostCompleted;

        /// <summary>
        /// Each subscriber is called separately from the invocation list, so one handler that
        /// throws does not stop the others from running. Exceptions are logged and never rethrown,
        /// so a failing handler cannot break the code that raised the event.
        /// </summary>
        protected virtual void InvokeZapisNedostupnostCompleted(RequestCompletedEventArgs<ZapisNedostupnostVystup> e)
        {
            // With no subscribers the result is silently dropped. Nothing stores it for later.
            if (ZapisNedostupnostCompleted == null) return;

            // The invocation list is a snapshot. Handlers added or removed while this loop runs do
            // not change which handlers are called this time.
            foreach (var del in ZapisNedostupnostCompleted.GetInvocationList())
            {
                var handler = del as ZapisNedostupnostCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    // The exception is swallowed after logging, and the loop continues with the
                    // next handler.
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisNedostupnostCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre vymazanie zápisu nedostupnosti (metóda ZapisNedostupnost)
        /// odosielateľa. Odosielateľ môže vymazať len vlastný zápis nedostupnosti.
        /// Vstupným parametrom je ID zápisu, ktorý má odosielateľ z odpovede metódy ZapisNedostupnost
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event ZrusNedostupnostCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid ZrusNedostupnostAsync(ZrusNedostupnostVstup zrusNedostupnostVstup, object callerParams = null)
        {
            // Authentication comes first so the identity fields set below come from an
            // authenticated session. As the summary says, a sender may cancel only its own record,
            // so those fields must always be the session's.
            Authenticate();

            // Forcing IdZPr and IdOupzs from the session means a caller cannot cancel the record
            // of another sender by filling in these fields.
            zrusNedostupnostVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            zrusNedostupnostVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request = new ZrusNedostupnostRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, zrusNedostupnostVstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu ZrusNedostupnostAsync.
        /// </summary>
        public event ZrusNedostupnostCompletedHandler ZrusNedostupnostCompleted;

        protected virtual void InvokeZrusNedostupnostCompleted(RequestCompletedEventArgs<ZrusNedostupnostVystup> e)
        {
            // With no subscribers the result is dropped.
            if (ZrusNedostupnostCompleted == null) return;

            // Handlers are called one at a time, and an exception in one is logged without
            // affecting the rest.
            foreach (var del in ZrusNedostupnostCompleted.GetInvocationList())
            {
                var handler = del as ZrusNedostupnostCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {ZrusNedostupnostCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre získanie zoznamu nedostupností odosielateľa vlastného a
        /// iných odosielateľov/poskytovateľov. Odosielateľ vie získať výpis
        /// nedostupností vlastných a všetkých nedostupností poskytovateľov.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event DajNedostupnostCompleted.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid DajNedostupnostAsync(DajNedostupnostVstup dajNedostupnostVstup, object callerParams = null)
        {
            // The identity fields are set even for this read call, because the sender's own
            // identity decides which of its records are returned alongside those of other
            // providers.
            Authenticate();

            dajNedostupnostVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            dajNedostupnostVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request = new DajNedostupnostRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, dajNedostupnostVstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu DajNedostupnostAsync.
        /// </summary>
        public event DajNedostupnostCompletedHandler DajNedostupnostCompleted;

        protected virtual void InvokeDajNedostupnostCompleted(RequestCompletedEventArgs<DajNedostupnostVystup> e)
        {
            if (DajNedostupnostCompleted == null) return;

            foreach (var del in DajNedostupnostCompleted.GetInvocationList())
            {
                var handler = del as DajNedostupnostCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {DajNedostupnostCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre vytvorenie objednávky.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event VytvorObjednavkuCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid VytvorObjednavkuAsync(VytvorObjednavkuVstup objednavka, object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read, so the order is
            // created in the name of the session's health professional and department.
            Authenticate();

            // Any sender values already on the order input are replaced. A null order throws here,
            // and no request is sent.
            objednavka.IdZPr = HealthProfessionalInformations.HealthProfessional;
            objednavka.IdOupzs = HealthProfessionalInformations.Department;

            var request = new VytvorObjednavkuRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, objednavka)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu VytvorObjednavkuAsync.
        /// </summary>
        public event VytvorObjednavkuCompletedHandler VytvorObjednavkuCompleted;

        protected virtual void InvokeVytvorObjednavkuCompleted(RequestCompletedEventArgs<VytvorObjednavkuVystup> e)
        {
            if (VytvorObjednavkuCompleted == null) return;

            foreach (var del in VytvorObjednavkuCompleted.GetInvocationList())
            {
                var handler = del as VytvorObjednavkuCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {VytvorObjednavkuCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda slúži na potvrdenie termínu vytvoreného objednávkou.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event PotvrdTerminObjednavkyCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid PotvrdTerminObjednavkyAsync(PotvrdTerminObjednavkyVstup potvrdTerminObjednavkyVstup, object callerParams = null)
        {
            // Confirmation follows the same order as creation: authenticate, stamp the session
            // identity onto the input, build the request, then dispatch.
            Authenticate();

            potvrdTerminObjednavkyVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            potvrdTerminObjednavkyVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request = new PotvrdTerminObjednavkyRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, potvrdTerminObjednavkyVstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu PotvrdTerminObjednavkyAsync.
        /// </summary>
        public event PotvrdTerminObjednavkyCompletedHandler PotvrdTerminObjednavkyCompleted;

        protected virtual void InvokePotvrdTerminObjednavkyCompleted(RequestCompletedEventArgs<PotvrdTerminObjednavkyVystup> e)
        {
            if (PotvrdTerminObjednavkyCompleted == null) return;

            foreach (var del in PotvrdTerminObjednavkyCompleted.GetInvocationList())
            {
                var handler = del as PotvrdTerminObjednavkyCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {PotvrdTerminObjednavkyCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre zmenu termínu objednávky.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event ZmenTerminObjednavkyCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid ZmenTerminObjednavkyAsync(ZmenTerminObjednavkyVstup objednavka, object callerParams = null)
        {
            // A change of appointment time is stamped with the current session identity, not with
            // the identity used when the order was created.
            Authenticate();

            objednavka.IdZPr = HealthProfessionalInformations.HealthProfessional;
            objednavka.IdOupzs = HealthProfessionalInformations.Department;

            var request = new ZmenTerminObjednavkyRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, objednavka)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu ZmenTerminObjednavkyAsync.
        /// </summary>
        public event ZmenTerminObjednavkyCompletedHandler ZmenTerminObjednavkyCompleted;

        protected virtual void InvokeZmenTerminObjednavkyCompleted(RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e)
        {
            if (ZmenTerminObjednavkyCompleted == null) return;

            foreach (var del in ZmenTerminObjednavkyCompleted.GetInvocationList())
            {
                var handler = del as ZmenTerminObjednavkyCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {ZmenTerminObjednavkyCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre uzatvorenie objednávky.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event UzatvorObjednavkuCompleted.
        /// Sprava sa v rámci RAMP odošle do Integračnej zbernice.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid UzatvorObjednavkuAsync(UzatvorObjednavkuVstup objednavka, object callerParams = null)
        {
            // Closing an order also overwrites the sender fields on the caller's input object.
            Authenticate();

            objednavka.IdZPr = HealthProfessionalInformations.HealthProfessional;
            objednavka.IdOupzs = HealthProfessionalInformations.Department;

            var request = new UzatvorObjednavkuRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, objednavka)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu UzatvorObjednavkuAsync.
        /// </summary>
        public event UzatvorObjednavkuCompletedHandler UzatvorObjednavkuCompleted;

        protected virtual void InvokeUzatvorObjednavkuCompleted(RequestCompletedEventArgs<UzatvorObjednavkuVystup> e)
        {
            if (UzatvorObjednavkuCompleted == null) return;

            foreach (var del in UzatvorObjednavkuCompleted.GetInvocationList())
            {
                var handler = del as UzatvorObjednavkuCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {UzatvorObjednavkuCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Metóda pre získanie zoznamu objednávok v definovanom časovom okne.
        /// Metóda nie je synchrónna. Výsledok metódy vráti cez event VyhladajObjednavkyVCaseCompleted.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid VyhladajObjednavkyVCaseAsync(VyhladajObjednavkyVCaseVstup vyhladajObjednavkyVCaseVstup, object callerParams = null)
        {
            // The search input is mutated with the session identity before dispatch, so reusing
            // one input object across sessions always sends the latest identity.
            Authenticate();

            vyhladajObjednavkyVCaseVstup.IdZPr = HealthProfessionalInformations.HealthProfessional;
            vyhladajObjednavkyVCaseVstup.IdOupzs = HealthProfessionalInformations.Department;

            var request = new VyhladajObjednavkyVCaseRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vyhladajObjednavkyVCaseVstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu VyhladajObjednavkyVCaseAsync.
        /// </summary>
        public event VyhladajObjednavkyVCaseCompletedHandler VyhladajObjednavkyVCaseCompleted;

        protected virtual void InvokeVyhladajObjednavkyVCaseCompleted(RequestCompletedEventArgs<VyhladajObjednavkyVCaseVystup> e)
        {
            if (VyhladajObjednavkyVCaseCompleted == null) return;

            foreach (var del in VyhladajObjednavkyVCaseCompleted.GetInvocationList())
            {
                var handler = del as VyhladajObjednavkyVCaseCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajObjednavkyVCaseCompleted}.");
                }
            } //for
        }
        /// <summary>
        /// Zapíše potvrdenie o dočasnej práceneschopnosti.
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid ZapisPotvrdenieDocasnejPraceneschopnostiAsync(ZapisPotvrdenieDocasnejPraceneschopnostiVstup vstup, object callerParams = null)
        {
            // Authentication must come before Performer is assigned, because Performer takes the
            // whole session information object.
            Authenticate();
            // Here the whole HealthProfessionalInformations object is attached, not separate IdZPr
            // and IdOupzs fields. PotvrdenieDocasnejPraceneschopnosti must not be null, or this
            // line throws before dispatch.
            vstup.PotvrdenieDocasnejPraceneschopnosti.Performer = HealthProfessionalInformations;
            
            var request = new ZapisPotvrdenieDocasnejPraceneschopnostiRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu ZapisPotvrdenieDocasnejPraceneschopnostiAsync.
        /// </summary>
        public event ZapisPotvrdenieDocasnejPraceneschopnostiCompletedHandler ZapisPotvrdenieDocasnejPraceneschopnostiCompleted;

        protected virtual void InvokeZapisPotvrdenieDocasnejPraceneschopnostiCompleted(
            RequestCompletedEventArgs<ZapisPotvrdenieDocasnejPraceneschopnostiVystup> e)
        {
            // With no subscribers the confirmation result is dropped.
            if (ZapisPotvrdenieDocasnejPraceneschopnostiCompleted == null) return;

            foreach (var del in ZapisPotvrdenieDocasnejPraceneschopnostiCompleted.GetInvocationList())
            {
                var handler = del as ZapisPotvrdenieDocasnejPraceneschopnostiCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisPotvrdenieDocasnejPraceneschopnostiCompleted}.");
                }
            } //for
        } //InvokeZapisPotvrdenieDocasnejPraceneschopnostiCompleted

        /// <summary>
        /// Storno potrtvrdenia docasnej pracneschopnosti
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid StornujPotvrdenieDocasnejPraceneschopnostiAsync(StornujPotvrdenieDocasnejPraceneschopnostiVstup vstup, object callerParams = null)
        {
            // Authentication runs before the record is built, because the performer and the
            // sensitivity below both come from the session.
            Authenticate();
            // Any HealthRecord already on the input is replaced entirely, so values the caller put
            // there are lost.
            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Citlivost =
                    GlobalConstants.SensitiveSpecializations.Any(specialisation =>
                        specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                        ? Citlivost.Citliva
                        : Citlivost.Necitliva,

                Id = JruzExtId.FromJruzType(vstup.IdStornovanehoZaznamu.JruzType)
            };

            // The request is built after HealthRecord is filled in, so the dispatched input
            // already carries the performer, sensitivity and Id.
            var request = new StornujPotvrdenieDocasnejPraceneschopnostiRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        } //StornujPotvrdenieDocasnejPraceneschopnostiAsync

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu StornujPotvrdenieDocasnejPraceneschopnostiAsync.
        /// </summary>
        public event StornujPotvrdenieDocasnejPraceneschopnostiCompletedHandler StornujPotvrdenieDocasnejPraceneschopnostiCompleted;

        protected virtual void InvokeStornujPotvrdenieDocasnejPraceneschopnostiCompleted(
            RequestCompletedEventArgs<StornujPotvrdenieDocasnejPraceneschopnostiVystup> e)
        {
            if (StornujPotvrdenieDocasnejPraceneschopnostiCompleted == null) return;

            foreach (var del in StornujPotvrdenieDocasnejPraceneschopnostiCompleted.GetInvocationList())
            {
                var handler = del as StornujPotvrdenieDocasnejPraceneschopnostiCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {StornujPotvrdenieDocasnejPraceneschopnostiCompleted}.");
                }
            } //for
        } //InvokeStornujPotvrdenieDocasnejPraceneschopnostiCompleted

        /// <summary>
        /// Metóda pre získanie pozadovaného potvrdenia o dočasnej práceneschopnospti
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid DajPotvrdenieDocasnejPraceneschopnostiAsync(DajPotvrdenieDocasnejPraceneschopnostiVstup vstup, object callerParams = null)
        {
            // Unlike the scheduling calls, this call does not write the session identity onto the
            // input. The session identity reaches the request only through the department and
            // specialization passed to the constructor.
            Authenticate();
                                    
            var request = new DajPotvrdenieDocasnejPraceneschopnostiRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu DajPotvrdenieDocasnejPraceneschopnostiAsync.
        /// </summary>
        public event DajPotvrdenieDocasnejPraceneschopnostiCompletedHandler DajPotvrdenieDocasnejPraceneschopnostiCompleted;

        protected virtual void InvokeDajPotvrdenieDocasnejPraceneschopnostiCompleted(
            RequestCompletedEventArgs<DajPotvrdenieDocasnejPraceneschopnostiVystup> e)
        {
            if (DajPotvrdenieDocasnejPraceneschopnostiCompleted == null) return;

            foreach (var del in DajPotvrdenieDocasnejPraceneschopnostiCompleted.GetInvocationList())
            {
                var handler = del as DajPotvrdenieDocasnejPraceneschopnostiCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {DajPotvrdenieDocasnejPraceneschopnostiCompleted}.");
                }
            } //for
        } //InvokeDajPotvrdenieDocasnejPraceneschopnostiCompleted
        

         /// <summary>
        /// Metóda pre vyhladanie potvrdenia o dočasnej práceneschopnospti podla filtra
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid VyhladajPotvrdenieDocasnejPraceneschopnostiAsync(VyhladajPotvrdenieDocasnejPraceneschopnostiVstup vstup, object callerParams = null)
        {
            // The search filter is passed through unchanged. Only the department and
            // specialization from the session are added, through the request constructor.
            Authenticate();
                                    
            var request = new VyhladajPotvrdenieDocasnejPraceneschopnostiRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu VyhladajPotvrdenieDocasnejPraceneschopnostiAsync.
        /// </summary>
        public event VyhladajPotvrdenieDocasnejPraceneschopnostiCompletedHandler VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted;

        protected virtual void InvokeVyhladajPotvrdenieDocasnejPraceneschopnostiCompleted(
            RequestCompletedEventArgs<VyhladajPotvrdenieDocasnejPraceneschopnostiVystup> e)
        {
            if (VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted == null) return;

            foreach (var del in VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted.GetInvocationList())
            {
                var handler = del as VyhladajPotvrdenieDocasnejPraceneschopnostiCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted}.");
                }
            } //for
        } //InvokeVyhladajPotvrdenieDocasnejPraceneschopnostiCompleted
        
        
        /// <summary>
        /// Metóda pre vyhladanie historie potvrdenia o dočasnej práceneschopnospti
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiAsync(VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup vstup, object callerParams = null)
        {
            // The history search leaves the input untouched and relies on the constructor for the
            // session department and specialization.
            Authenticate();
                                    
            var request = new VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiAsync.
        /// </summary>
        public event VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompletedHandler VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted;

        protected virtual void InvokeVyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted(
            RequestCompletedEventArgs<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup> e)
        {
            if (VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted == null) return;

            foreach (var del in VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted.GetInvocationList())
            {
                var handler = del as VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted}.");
                }
            } //for
        } //InvokeVyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted


        
         /// <summary>
        /// Metóda pre vyhladanie Poisteni socialnej poistovne podla filtra
        /// </summary>
        /// <param name="callerParams">Vrátia sa ako event-argument pri ukončení requestu.</param>
        /// <returns>MessageId správy</returns>
        public Guid VyhladajPoisteniaSocialnejPoistovneAsync(VyhladajPoisteniaSocialnejPoistovneVstup vstup, object callerParams = null)
        {
            // The social insurance search also leaves the input untouched. The session identity
            // reaches it only through the request constructor.
            Authenticate();
                                    
            var request = new VyhladajPoisteniaSocialnejPoistovneRequest(HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization, vstup)
            { CallerParams = callerParams };

            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event nastane ako odpoveď na request na metódu VyhladajPoisteniaSocialnejPoistovneAsync.
        /// </summary>
        public event VyhladajPoisteniaSocialnejPoistovneCompletedHandler VyhladajPoisteniaSocialnejPoistovneCompleted;

        protected virtual void InvokeVyhladajPoisteniaSocialnejPoistovneCompleted(
            RequestCompletedEventArgs<VyhladajPoisteniaSocialnejPoistovneVystup> e)
        {
            // With no subscribers the search result is dropped.
            if (VyhladajPoisteniaSocialnejPoistovneCompleted == null) return;

            foreach (var del in VyhladajPoisteniaSocialnejPoistovneCompleted.GetInvocationList())
            {
                var handler = del as VyhladajPoisteniaSocialnejPoistovneCompletedHandler;
                try
                {
                    handler?.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Nastala exception pri invokovaní eventu {VyhladajPoisteniaSocialnejPoistovneCompleted}.");
                }
            } //for
        } //InvokeVyhladajPoisteniaSocialnejPoistovneCompleted

        /// <summary>
        /// There is one static logger shared by all instances. It is used to report exceptions
        /// thrown by event handlers.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static partial class EnvironmentConfiguration
        {
            /// <summary>
            /// Environment names are string constants, so any comparison against them depends on
            /// exact spelling and case.
            /// </summary>
            public const string EnvironmentPreprod = "PREPROD";
            public const string EnvironmentProd = "PROD";
        }
    }
}
