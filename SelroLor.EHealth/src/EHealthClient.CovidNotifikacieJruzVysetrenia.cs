using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EmbedIO;
using EmbedIO.Routing;
using EmbedIO.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.Utils;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Client Ehealth sluzby
    /// </summary>
    public partial class EHealthClient : IClient
    {
        /// <summary>
        /// Vyvola event <see cref="AktualizujZiadostNaVysetrenieCovid19Completed" />. Ak je pre dany event pripojeny handler, potom je
        /// zavolany.
        /// </summary>
        /// <param name="e">Parametry pre handler.</param>
        protected virtual void InvokeAktualizujZiadostNaVysetrenieCovid19Completed(
            RequestCompletedEventArgs<AktualizujZiadostNaVysetrenieCovid19Vystup> e)
        {
            // With no subscribers, the completed result is discarded without any notification.
            if (AktualizujZiadostNaVysetrenieCovid19Completed == null)
            {
                return;
            }

            // Each subscriber is called separately, so an exception in one handler is logged and
            // the remaining handlers still run. Exceptions never propagate back to the code that
            // completed the request.
            foreach (var @delegate in AktualizujZiadostNaVysetrenieCovid19Completed.GetInvocationList())
            {
                var handler = @delegate as AktualizujZiadostNaVysetrenieCovid19CompletedHandler;
                try
                {
                    // A delegate of another type is skipped rather than cast-failing.
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    // When Logger is null, the handler's exception is dropped without any trace.
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {AktualizujZiadostNaVysetrenieCovid19Completed}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne storno zadosti o vysetrenie covid-19
        /// vyvola event <see cref="StornujZiadostNaVysetrenieCovid19Completed" />
        /// </summary>
        /// <param name="vstup">
        /// Parametry pre COVID-19 požiadavku. Musia byt poskytnute tie parametre, ktorych
        /// <see cref="RequestParameterAttribute.EhealthParameterType" /> figuruje medzi parametrami
        /// <see cref="CovidConfiguration.DefaultRequestParameters" />
        /// </param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid StornujZiadostNaVysetrenieCovid19Async(StornujZiadostNaVysetrenieCovid19Vstup vstup,
            object callerParams = null)
        {
            // COVID requests authenticate only when the COVID configuration asks for it. All other
            // request kinds in this class always authenticate.
            if (GlobalConfiguration.CovidConfiguration.ShouldAuthenticate)
            {
                Authenticate();
            }

            var request = new StornujZiadostNaVysetrenieCovid19Request(vstup) {CallerParams = callerParams};
            DispatchCovidRequest<StornujZiadostNaVysetrenieCovid19Vstup, StornujZiadostNaVysetrenieCovid19Vystup>(request);
            // COVID requests return RequestId, while the other request kinds return MessageId.
            // Callers matching completion events must compare against the id returned here.
            return request.RequestId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni StornujZiadostNaVysetrenieCovid19 požiadavky.
        /// </summary>
        public event StornujZiadostNaVysetrenieCovid19CompletedHandler StornujZiadostNaVysetrenieCovid19Completed;

        /// <summary>
        /// Vyvola event <see cref="StornujZiadostNaVysetrenieCovid19Completed" />. Ak je pre dany event pripojeny handler, potom je
        /// zavolany.
        /// </summary>
        /// <param name="e">Parametry pre handler.</param>
        protected virtual void InvokeStornujZiadostNaVysetrenieCovid19Completed(
            RequestCompletedEventArgs<StornujZiadostNaVysetrenieCovid19Vystup> e)
        {
            if (StornujZiadostNaVysetrenieCovid19Completed == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in StornujZiadostNaVysetrenieCovid19Completed.GetInvocationList())
            {
                var handler = @delegate as StornujZiadostNaVysetrenieCovid19CompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {StornujZiadostNaVysetrenieCovid19Completed}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne dotaz na stav prebiehajuceho vysetrenia
        /// covid-19 vyvola event <see cref="DajVysledokVysetreniaCovid19Completed" />
        /// </summary>
        /// <param name="vstup">
        /// Parametry pre COVID-19 požiadavku. Musia byt poskytnute tie parametre, ktorych
        /// <see cref="RequestParameterAttribute.EhealthParameterType" /> figuruje medzi parametrami
        /// <see cref="CovidConfiguration.DefaultRequestParameters" />
        /// </param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajVysledokVysetreniaCovid19Async(DajVysledokVysetreniaCovid19Vstup vstup,
            object callerParams = null)
        {
            // COVID requests authenticate only when the COVID configuration asks for it.
            if (GlobalConfiguration.CovidConfiguration.ShouldAuthenticate)
            {
                Authenticate();
            }

            var request = new DajVysledokVysetreniaCovid19Request(vstup) {CallerParams = callerParams};
            DispatchCovidRequest<DajVysledokVysetreniaCovid19Vstup, DajVysledokVysetreniaCovid19Vystup>(request);
            // This returns RequestId, not MessageId, the same as the other COVID request.
            return request.RequestId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajVysledokVysetreniaCovid19 požiadavky.
        /// </summary>
        public event DajVysledokVysetreniaCovid19CompletedHandler DajVysledokVysetreniaCovid19Completed;

        /// <summary>
        /// Vyvola event <see cref="DajVysledokVysetreniaCovid19Completed" />. Ak je pre dany event pripojeny handler, potom je
        /// zavolany.
        /// </summary>
        /// <param name="e">Parametry pre handler.</param>
        protected virtual void InvokeDajVysledokVysetreniaCovid19Completed(
            RequestCompletedEventArgs<DajVysledokVysetreniaCovid19Vystup> e)
        {
            if (DajVysledokVysetreniaCovid19Completed == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajVysledokVysetreniaCovid19Completed.GetInvocationList())
            {
                var handler = @delegate as DajVysledokVysetreniaCovid19CompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajVysledokVysetreniaCovid19Completed}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vyhladanie Covid certifikátov vyvola event
        /// <see cref="VyhladajCovidCertifikatyCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre VyhladajCovidCertifikaty požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid VyhladajCovidCertifikatyAsync(VyhladajCovidCertifikatyVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the department
            // and specialization sent with the request.
            Authenticate();
            var request = new VyhladajCovidCertifikatyRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            // The returned MessageId is the key a caller uses to match this request to its
            // completion event.
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni VyhladajCovidCertifikaty požiadavky.
        /// </summary>
        public event VyhladajCovidCertifikatyCompletedHandler VyhladajCovidCertifikatyCompleted;

        /// <summary>
        /// Vyvola event <see cref="VyhladajCovidCertifikatyCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeVyhladajCovidCertifikatyCompleted(
            RequestCompletedEventArgs<VyhladajCovidCertifikatyVystup> e)
        {
            if (VyhladajCovidCertifikatyCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in VyhladajCovidCertifikatyCompleted.GetInvocationList())
            {
                var handler = @delegate as VyhladajCovidCertifikatyCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {VyhladajCovidCertifikatyCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vyhladanie Covid certifikátu vyvola event
        /// <see cref="DajCovidCertifikatCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajCovidCertifikat požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajCovidCertifikatAsync(DajCovidCertifikatVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new DajCovidCertifikatRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                                   {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajCovidCertifikat požiadavky.
        /// </summary>
        public event DajCovidCertifikatCompletedHandler DajCovidCertifikatCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajCovidCertifikatCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajCovidCertifikatCompleted(
            RequestCompletedEventArgs<DajCovidCertifikatVystup> e)
        {
            if (DajCovidCertifikatCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajCovidCertifikatCompleted.GetInvocationList())
            {
                var handler = @delegate as DajCovidCertifikatCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajCovidCertifikatCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne zapisanie precitania spravy vyvola event
        /// <see cref="ZapisPrecitanieSpravyCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre ZapisPrecitanieSpravy požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid ZapisPrecitanieSpravyAsync(ZapisPrecitanieSpravyVstup vstup,
            object callerParams = null)
        {
            Authenticate();
            // The caller's ZdravotnickyPracovnik is always replaced with the logged-in
            // professional, so the read is recorded under that identity.
            vstup.ZdravotnickyPracovnik = HealthProfessionalInformations;
            var request = new ZapisPrecitanieSpravyRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni ZapisPrecitanieSpravy požiadavky.
        /// </summary>
        public event ZapisPrecitanieSpravyCompletedHandler ZapisPrecitanieSpravyCompleted;

        /// <summary>
        /// Vyvola event <see cref="ZapisPrecitanieSpravyCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeZapisPrecitanieSpravyCompleted(
            RequestCompletedEventArgs<ZapisPrecitanieSpravyVystup> e)
        {
            if (ZapisPrecitanieSpravyCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in ZapisPrecitanieSpravyCompleted.GetInvocationList())
            {
                var handler = @delegate as ZapisPrecitanieSpravyCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {ZapisPrecitanieSpravyCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vyhladanie sprav pre zdravotnickeho pracovnika vyvola event
        /// <see cref="DajSpravyPreZdravotnickehoPracovnikaCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajSpravyPreZdravotnickehoPracovnika požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajSpravyPreZdravotnickehoPracovnikaAsync(DajSpravyPreZdravotnickehoPracovnikaVstup vstup,
            object callerParams = null)
        {
            Authenticate();
            // The caller's ZdravotnickyPracovnik is always replaced with the logged-in
            // professional, so only that professional's messages are requested.
            vstup.ZdravotnickyPracovnik = HealthProfessionalInformations;
            var request = new DajSpravyPreZdravotnickehoPracovnikaRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajSpravyPreZdravotnickehoPracovnika požiadavky.
        /// </summary>
        public event DajSpravyPreZdravotnickehoPracovnikaCompletedHandler DajSpravyPreZdravotnickehoPracovnikaCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajSpravyPreZdravotnickehoPracovnikaCompleted" />. Ak je pre dany event pripojeny handler,
        /// potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajSpravyPreZdravotnickehoPracovnikaCompleted(
            RequestCompletedEventArgs<DajSpravyPreZdravotnickehoPracovnikaVystup> e)
        {
            if (DajSpravyPreZdravotnickehoPracovnikaCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajSpravyPreZdravotnickehoPracovnikaCompleted.GetInvocationList())
            {
                var handler = @delegate as DajSpravyPreZdravotnickehoPracovnikaCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajSpravyPreZdravotnickehoPracovnikaCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie DajZPr požiadavky vyvola event
        /// <see cref="DajZPrCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajZPr požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajZPrAsync(DajZPrVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new DajZPrRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajZPr požiadavky.
        /// </summary>
        public event DajZPrCompletedHandler DajZPrCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajZPrCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajZPrCompleted(
            RequestCompletedEventArgs<DajZPrVystup> e)
        {
            if (DajZPrCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajZPrCompleted.GetInvocationList())
            {
                var handler = @delegate as DajZPrCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajZPrCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie DajRodneCisloPrZs požiadavky vyvola event
        /// <see cref="DajRodneCisloPrZsCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajRodneCisloPrZs požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajRodneCisloPrZsAsync(DajRodneCisloPrZsVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new DajRodneCisloPrZsRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajRodneCisloPrZs požiadavky.
        /// </summary>
        public event DajRodneCisloPrZsCompletedHandler DajRodneCisloPrZsCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajRodneCisloPrZsCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajRodneCisloPrZsCompleted(
            RequestCompletedEventArgs<DajRodneCisloPrZsVystup> e)
        {
            if (DajRodneCisloPrZsCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajRodneCisloPrZsCompleted.GetInvocationList())
            {
                var handler = @delegate as DajRodneCisloPrZsCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajRodneCisloPrZsCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie DajZdravotnuPoistovnuPrZs požiadavky vyvola event
        /// <see cref="DajZdravotnuPoistovnuPrZsCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajZdravotnuPoistovnuPrZs požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajZdravotnuPoistovnuPrZsAsync(DajZdravotnuPoistovnuPrZsVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new DajZdravotnuPoistovnuPrZsRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajZdravotnuPoistovnuPrZs požiadavky.
        /// </summary>
        public event DajZdravotnuPoistovnuPrZsCompletedHandler DajZdravotnuPoistovnuPrZsCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajZdravotnuPoistovnuPrZsCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajZdravotnuPoistovnuPrZsCompleted(
            RequestCompletedEventArgs<DajZdravotnuPoistovnuPrZsVystup> e)
        {
            if (DajZdravotnuPoistovnuPrZsCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajZdravotnuPoistovnuPrZsCompleted.GetInvocationList())
            {
                var handler = @delegate as DajZdravotnuPoistovnuPrZsCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajZdravotnuPoistovnuPrZsCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorPrZs požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="rcPrZs">Rodné Číslo PZS ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorPrZsAsync(BirthNumber rcPrZs,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.RodneCisloPrijimatelaZdravotnejStarostlivosti;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = rcPrZs.NormalizedValue,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.PrijimatelZdravotnejStarostlivosti,
            };
            // The birth number is sent in its normalized form, so differently formatted inputs for
            // the same person produce the same query.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorPrZs požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="icPrZs">Identifikačné Číslo PZS ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorPrZsAsync(string icPrZs,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.IdentifikacneCisloPrijimatelaZdravotnejStarostlivosti;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = icPrZs,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.PrijimatelZdravotnejStarostlivosti,
            };
            // This overload takes the receiver's identification number as a raw string, with no
            // normalization as the BirthNumber overload has.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorPzs požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="icoPzs">Identifikačné Číslo PZS ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorPzsAsync(string icoPzs,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.IcoPoskytovatelaZdravotnejStarostlivosti;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = icoPzs,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.PoskytovatelZdravotnejStarostlivosti,
            };
            // The ICO is passed through unchanged, and the search targets the provider rather than
            // the receiver.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorOupzs požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="kodOupzs">Kód odborného útvaru poskytovateľa zdravotnej starostlivosti ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorOupzsAsync(string kodOupzs,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.KodOdbornehoUtvaruPoskytovatelaZdravotnejStarostlivosti;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = kodOupzs,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti,
            };
            // The search targets the provider's department.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorZPr požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="kodZdravotnickehoPracovnika">Kód zdravotnícky pracovník ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorZPrAsync(string kodZdravotnickehoPracovnika,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.KodZdravotnickehoPracovnika;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = kodZdravotnickehoPracovnika,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.ZdravotnickyPracovnik,
            };
            // The search targets a health professional by their own code.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorKoduKomory požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="kodKomory">Kód komory ktorého JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorKoduKomoryAsync(string kodKomory,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.KodKomory;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = kodKomory,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.ZdravotnickyPracovnik,
            };
            // A chamber code looks up a health professional, the same target type as
            // DajJruzIdentifikatorZPrAsync, and only the input identifier type differs.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Asynchronne vykonanie DajJruzIdentifikatorZp požiadavky vyvola event
        /// <see cref="DajJruzIdentifikatorCompleted" />
        /// </summary>
        /// <param name="kodZp">Kód zdravotnej poisťovne ktorej JRUZ identifikátor chceme.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajJruzIdentifikatorZpAsync(string kodZp,
            object callerParams = null)
        {
            Authenticate();
            var typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.KodZdravotnejPoistovne;
            var vstup = new DajJruzIdentifikatorVstup()
            {
                ZadanyIdentifikator = kodZp,
                TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                TypHladanehoIdentifikatora = JruzType.ZdravotnaPoistovna,
            };
            // The search targets a health insurer.
            return GetJruzFromService(vstup, callerParams);
        }

        /// <summary>
        /// Metoda vykoná dotaz na service
        /// </summary>
        /// <param name="vstup">Parametry pre DajJruzIdentifikator požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        private Guid GetJruzFromService(
            DajJruzIdentifikatorVstup vstup,
            object callerParams = null)
        {
            // This method does not authenticate. Every public caller must call Authenticate before
            // reaching it, because the department and specialization are read here.
            var request = new DajJruzIdentifikatorRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
                {CallerParams = callerParams};
            DispatchRequest(request);
            // Every JRUZ lookup overload finishes through this method, so all of them raise the
            // single DajJruzIdentifikatorCompleted event. Handlers must tell lookups apart by
            // MessageId or CallerParams.
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajJruzIdentifikator požiadavky.
        /// </summary>
        public event DajJruzIdentifikatorCompletedHandler DajJruzIdentifikatorCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajJruzIdentifikatorCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajJruzIdentifikatorCompleted(
            RequestCompletedEventArgs<DajJruzIdentifikatorVystup> e)
        {
            if (DajJruzIdentifikatorCompleted == null)
            {
                return;
            }

            // All JRUZ lookup kinds reach these handlers. Each handler runs in isolation, and its
            // exceptions are only logged.
            foreach (var @delegate in DajJruzIdentifikatorCompleted.GetInvocationList())
            {
                var handler = @delegate as DajJruzIdentifikatorCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajJruzIdentifikatorCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie ZapisZaznamOVysetreni požiadavky vyvola event
        /// <see cref="ZapisZaznamOVysetreniCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre ZapisZaznamOVysetreni požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid ZapisZaznamOVysetreniAsync(ZapisZaznamOVysetreniVstup vstup,
            object callerParams = null)
        {
            Authenticate();
            // The caller's performer is overwritten with the logged-in professional. If
            // ZaznamOVysetreni is null, this throws before any request is dispatched.
            vstup.ZaznamOVysetreni.Performer = HealthProfessionalInformations;
            var request = new ZapisZaznamOVysetreniRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            { CallerParams = callerParams };
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni ZapisZaznamOVysetreni požiadavky.
        /// </summary>
        public event ZapisZaznamOVysetreniCompletedHandler ZapisZaznamOVysetreniCompleted;

        /// <summary>
        /// Vyvola event <see cref="ZapisZaznamOVysetreniCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeZapisZaznamOVysetreniCompleted(
            RequestCompletedEventArgs<ZapisZaznamOVysetreniVystup> e)
        {
            if (ZapisZaznamOVysetreniCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in ZapisZaznamOVysetreniCompleted.GetInvocationList())
            {
                var handler = @delegate as ZapisZaznamOVysetreniCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {ZapisZaznamOVysetreniCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie StornujZaznamOVysetreni požiadavky vyvola event
        /// <see cref="StornujZaznamOVysetreniCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre StornujZaznamOVysetreni požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid StornujZaznamOVysetreniAsync(StornujZaznamOVysetreniVstup vstup,
            object callerParams = null)
        {
            Authenticate();

            // Any HealthRecord the caller put on vstup is replaced here, so the cancellation
            // always carries the logged-in professional as performer. Sensitivity is
            // Velmiciastocne only when that professional's specialization is in
            // GlobalConstants.SensitiveSpecializations, and Neciastocne otherwise. The Id takes
            // its JRUZ type from the record being cancelled, so IdStornovanehoZaznamu must be set
            // before this call.
            vstup.HealthRecord = new HealthRecord
            {
                Performer = HealthProfessionalInformations,
                Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation =>
                    specialisation.Equals(HealthProfessionalInformations.HealthProfessionalSpecialization))
                    ? Citlivost.Velmiciastocne
                    : Citlivost.Neciastocne,
                Id = JruzExtId.FromJruzType(vstup.IdStornovanehoZaznamu.JruzType),
            };

            var request = new StornujZaznamOVysetreniRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            { CallerParams = callerParams };
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni StornujZaznamOVysetreni požiadavky.
        /// </summary>
        public event StornujZaznamOVysetreniCompletedHandler StornujZaznamOVysetreniCompleted;

        /// <summary>
        /// Vyvola event <see cref="StornujZaznamOVysetreniCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeStornujZaznamOVysetreniCompleted(
            RequestCompletedEventArgs<StornujZaznamOVysetreniVystup> e)
        {
            if (StornujZaznamOVysetreniCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in StornujZaznamOVysetreniCompleted.GetInvocationList())
            {
                var handler = @delegate as StornujZaznamOVysetreniCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {StornujZaznamOVysetreniCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie VyhladajZaznamyOVysetreniach požiadavky vyvola event
        /// <see cref="VyhladajZaznamyOVysetreniachCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre VyhladajZaznamyOVysetreniach požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid VyhladajZaznamyOVysetreniachAsync(VyhladajZaznamyOVysetreniachVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new VyhladajZaznamyOVysetreniachRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            { CallerParams = callerParams };
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni VyhladajZaznamyOVysetreniach požiadavky.
        /// </summary>
        public event VyhladajZaznamyOVysetreniachCompletedHandler VyhladajZaznamyOVysetreniachCompleted;

        /// <summary>
        /// Vyvola event <see cref="VyhladajZaznamyOVysetreniachCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeVyhladajZaznamyOVysetreniachCompleted(
            RequestCompletedEventArgs<VyhladajZaznamyOVysetreniachVystup> e)
        {
            if (VyhladajZaznamyOVysetreniachCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in VyhladajZaznamyOVysetreniachCompleted.GetInvocationList())
            {
                var handler = @delegate as VyhladajZaznamyOVysetreniachCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {VyhladajZaznamyOVysetreniachCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie DajZaznamOVysetreni požiadavky vyvola event
        /// <see cref="DajZaznamOVysetreniCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre DajZaznamOVysetreni požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid DajZaznamOVysetreniAsync(DajZaznamOVysetreniVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new DajZaznamOVysetreniRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            { CallerParams = callerParams };
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni DajZaznamOVysetreni požiadavky.
        /// </summary>
        public event DajZaznamOVysetreniCompletedHandler DajZaznamOVysetreniCompleted;

        /// <summary>
        /// Vyvola event <see cref="DajZaznamOVysetreniCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeDajZaznamOVysetreniCompleted(
            RequestCompletedEventArgs<DajZaznamOVysetreniVystup> e)
        {
            if (DajZaznamOVysetreniCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in DajZaznamOVysetreniCompleted.GetInvocationList())
            {
                var handler = @delegate as DajZaznamOVysetreniCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {DajZaznamOVysetreniCompleted}.");
                }
            }
        }

        /// <summary>
        /// Asynchronne vykonanie VyhladajZaznamyOVysetreniPreZiadatela požiadavky vyvola event
        /// <see cref="VyhladajZaznamyOVysetreniPreZiadatelaCompleted" />
        /// </summary>
        /// <param name="vstup">Parametre pre VyhladajZaznamyOVysetreniPreZiadatela požiadavku.</param>
        /// <param name="callerParams">
        /// Ubezpecuje sa, ze event bude mat informacie navyse ak mu ich caller pripojil cez tento
        /// parameter.
        /// Tento parameter ma hodnotu null.
        /// </param>
        /// <returns>Id request (ziadosti).</returns>
        public Guid VyhladajZaznamyOVysetreniPreZiadatelaAsync(VyhladajZaznamyOVysetreniPreZiadatelaVstup vstup,
            object callerParams = null)
        {
            // Authenticate runs before HealthProfessionalInformations is read for the request
            // header.
            Authenticate();
            var request = new VyhladajZaznamyOVysetreniPreZiadatelaRequest(
                HealthProfessionalInformations.Department,
                HealthProfessionalInformations.HealthProfessionalSpecialization,
                vstup)
            { CallerParams = callerParams };
            DispatchRequest(request);
            return request.MessageId;
        }

        /// <summary>
        /// Event vyvolany po dokonceni VyhladajZaznamyOVysetreniPreZiadatela požiadavky.
        /// </summary>
        public event VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler VyhladajZaznamyOVysetreniPreZiadatelaCompleted;

        /// <summary>
        /// Vyvola event <see cref="VyhladajZaznamyOVysetreniPreZiadatelaCompleted" />. Ak je pre dany event pripojeny handler, potom je zavolany.
        /// </summary>
        /// <param name="e">
        /// Parametry pre handler.
        /// </param>
        protected virtual void InvokeVyhladajZaznamyOVysetreniPreZiadatelaCompleted(
            RequestCompletedEventArgs<VyhladajZaznamyOVysetreniPreZiadatelaVystup> e)
        {
            if (VyhladajZaznamyOVysetreniPreZiadatelaCompleted == null)
            {
                return;
            }

            // Each subscriber runs in isolation, so one throwing handler does not stop the others,
            // and nothing is rethrown.
            foreach (var @delegate in VyhladajZaznamyOVysetreniPreZiadatelaCompleted.GetInvocationList())
            {
                var handler = @delegate as VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler;
                try
                {
                    if (handler == null)
                    {
                        continue;
                    }

                    handler.Invoke(this, e);
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex,
                        $"Nastala exception pri invokovaní eventu {VyhladajZaznamyOVysetreniPreZiadatelaCompleted}.");
                }
            }
        }
    }
}
