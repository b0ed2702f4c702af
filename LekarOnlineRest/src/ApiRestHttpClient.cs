/*
 * Wraps a JSON REST service behind blocking static calls that share one HttpClient and one
 * signed-in session. The public endpoint methods each build a VolanieRest holding a log name
 * (procName), a path with query, and a request text kept for logs. They call ApiRestHttpClientInit
 * with the caller's credentials, which signs in again when those credentials change or no user is
 * held, and then pass the call to one of the private Post, Put, Delete, Get, GetData or PostData
 * helpers. Those helpers optionally write request and response files and turn a non-success status
 * into an ApiRestChyba through SpracujHttpChybu. They rethrow any failure via SpracujChybu as an
 * Exception whose message is the text meant for display. Incoming patient messages that carry a
 * JSON request are rewritten into readable multi-line text before they are returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using LekarOnlineRest.Model;
using Newtonsoft.Json;

namespace LekarOnlineRest
{
    public static class ApiRestHttpClient
    {
        #region Premenne
        /// <summary>
        /// Single client shared by every call in this class. It is null until the first
        /// ApiRestHttpClientInit and is set back to null when initialisation fails, so the next
        /// call builds it again. Its default headers carry the JSON Accept type and the bearer
        /// token of whoever signed in last, so every request goes out under that one identity.
        /// </summary>
        private static HttpClient klient = null;

        /// <summary>
        /// Receives the error entries written by SpracujChybu.
        /// </summary>
        private static Logger Logger = new Logger();

        /// <summary>
        /// Copy of the LogujWS configuration value, refreshed whenever ApiRestHttpClientInit has to
        /// build the client or sign in.
        /// </summary>
        private static string loguj = "";

        /// <summary>
        /// Credentials of the session currently held. ApiRestHttpClientInit compares the Login,
        /// Heslo and Rola of each caller against it, and any difference forces a new sign-in.
        /// </summary>
        private static LekarHost LekarHost = null;

        /// <summary>
        /// Tagged text searched by SpracujHttpChybu as a last resort when an error response has an
        /// empty body. Markers are built from the call's procName and numeric HTTP status, and a
        /// non-blank result from StrExtract becomes the display text.
        /// </summary>
        private static string xmlChybovnik = "\r\n<PostNovaSprava 999>hhhhhhh aaaaaaaaaaaaaaaaaaaaaaaaaaa</PostNovaSprava 999>\r\n\r\n";
        #endregion Premenne

        #region Inicializacia
        /// <summary>
        /// Brings the shared client and session in line with the given credentials before any
        /// request. When Login, Heslo or Rola differ from the held LekarHost, the held user is
        /// dropped and the new host stored, so the block below signs in again. With the same
        /// credentials and a live client and user it does nothing. On the first call LekarHost is
        /// null, so the null-conditional reads give null, and any non-null field of the caller
        /// counts as a change.
        /// </summary>
        public static void ApiRestHttpClientInit(LekarHost lekarHost)
        {
            bool zmenaLekara = LekarHost?.Login != lekarHost.Login
                               || LekarHost?.Heslo != lekarHost.Heslo
                               || LekarHost?.Rola != lekarHost.Rola;

            if (zmenaLekara)
            {
                ApiRestParametre.User = null;
                LekarHost = lekarHost;
                ApiRestParametre.ApiRestParametreInit();
            }

            try
            {
                // Work is done only when there is no client yet or no signed-in user; otherwise
                // the existing bearer token is reused as it stands.
                if (klient == null || ApiRestParametre.User == null)
                {
                    loguj = Konfiguracia.DajKonfiguraciu().LogujWS;

                    if (klient == null)
                    {
                        klient = new HttpClient();
                    }

                    // An HttpClient does not allow its base address to be changed after it has
                    // sent a request, so it is set once per client instance. A later change of
                    // RestUrl in configuration only takes effect after the client has been dropped
                    // and rebuilt.
                    if (klient.BaseAddress == null)
                    {
                        klient.BaseAddress = new Uri(Konfiguracia.DajKonfiguraciu().RestUrl);
                    }

                    // Accept is cleared before JSON is added, so repeated initialisations of the
                    // same client do not stack duplicate Accept values.
                    klient.DefaultRequestHeaders.Accept.Clear();
                    klient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    if (ApiRestParametre.User == null)
                    {
                        try
                        {
                            // Configuration values and the held credentials are pushed into
                            // ApiRestParametre before signing in, so Anonymizuj and SpracujChybu
                            // mask and log with these credentials if the sign-in fails.
                            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl,
                                                                  LekarHost.Login,
                                                                  LekarHost.Heslo,
                                                                  Konfiguracia.DajKonfiguraciu().LogujWS,
                                                                  LorreRoRolastring.Lekar);

                            // PostUser goes through Post on the client configured above. The user
                            // record it returns supplies the bearer token for every following
                            // request; if the record or its token is null, the header is set
                            // without a token.
                            ApiRestParametre.User = PostUser(lekarHost);

                            klient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", ApiRestParametre.User?.token);
                        }
                        catch (Exception ex)
                        {
                            // On a failed sign-in the user and the bearer token are cleared, so
                            // the next call tries to sign in again instead of reusing an old
                            // token.
                            ApiRestParametre.User = null;

                            if (klient != null)
                            {
                                klient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "");
                            }

                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Dropping the client makes the next ApiRestHttpClientInit build a fresh instance
                // with its base address and headers.
                klient = null;
                throw ex;
            }
        }
        #endregion Inicializacia

        #region Volania Http
        /// <summary>
        /// Sends a JSON body and returns the response body passed through deserializujOdpoved,
        /// blocking on each task with Result. A non-success status is first turned into an
        /// ApiRestChyba by SpracujHttpChybu, which reads the error body. Only then does
        /// EnsureSuccessStatusCode throw, and that exception lands in the general catch, where
        /// SpracujChybu logs the call and returns an Exception carrying the display text. Failures
        /// surfaced through Result arrive as AggregateException and are handled one inner exception
        /// at a time.
        /// </summary>
        private static TModelOdpoved Post<TModelOdpoved, TModelPoziadavka>(VolanieRest volanieRest,
                                                                           Func<string, TModelOdpoved> deserializujOdpoved,
                                                                           Func<TModelPoziadavka, string> serializujPoziadavku,
                                                                           TModelPoziadavka poziadavkaModel)
        {
            // Starts empty, so failures that never reach a response, such as connection or
            // deserialisation errors, still have an ApiRestChyba to hand to SpracujChybu.
            ApiRestChyba restChyba = new ApiRestChyba();

            // Serialisation runs before the try, so an exception thrown by the serializer reaches
            // the caller directly, without logging or wrapping.
            string textPoziadavky = serializujPoziadavku(poziadavkaModel);

            StringContent obsahPoziadavky = new StringContent(textPoziadavky, Encoding.UTF8, "application/json");

            try
            {
                // Request and response files are written here only at the logging levels "1000" or
                // "1000Rest". SpracujChybu writes both files for a failure at any level.
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                // Result blocks the calling thread until the response arrives; any exception from
                // the task is wrapped in an AggregateException and caught below.
                HttpResponseMessage odpoved = klient.PostAsync(volanieRest.pathPlusQuery, obsahPoziadavky).Result;

                // This must run before EnsureSuccessStatusCode. Once that throws, the error body
                // is no longer read, and the display text in restChyba would stay empty.
                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                string textOdpovede = odpoved.Content.ReadAsStringAsync().Result;
                // The raw body is kept on volanieRest, so the response file and any error log show
                // exactly what the server sent.
                volanieRest.odpoved = textOdpovede;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                // A deserialisation error thrown here is caught by the general catch and logged
                // together with the body just stored.
                return deserializujOdpoved(textOdpovede);
            }
            catch (AggregateException ex)
            {
                // Builds one message from the outer message followed by " : " and then each
                // flattened inner message on its own line. Each inner exception is also appended
                // to odpoved and logged through SpracujChybu on its own.
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                // The thrown exception carries only the combined messages; the original exceptions
                // are not attached as inner exceptions.
                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                // Appends the exception text to whatever body was received, so the log shows both.
                // It then throws the wrapped exception, whose message is restChyba's display text,
                // or the original message when that text is null.
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }

        /// <summary>
        /// Same flow as Post but sent with PUT. Callers with nothing to send pass a serializer
        /// returning an empty string, which still goes out as empty application/json content.
        /// </summary>
        private static TModelOdpoved Put<TModelOdpoved, TModelPoziadavka>(VolanieRest volanieRest,
                                                                          Func<string, TModelOdpoved> deserializujOdpoved,
                                                                          Func<TModelPoziadavka, string> serializujPoziadavku,
                                                                          TModelPoziadavka poziadavkaModel)
        {
            ApiRestChyba restChyba = new ApiRestChyba();

            string textPoziadavky = serializujPoziadavku(poziadavkaModel);

            StringContent obsahPoziadavky = new StringContent(textPoziadavky, Encoding.UTF8, "application/json");

            try
            {
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                // The path is resolved against the client's base address; paths in this class
                // start with a slash, so they replace any path part of the base address.
                HttpResponseMessage odpoved = klient.PutAsync(volanieRest.pathPlusQuery, obsahPoziadavky).Result;

                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                string textOdpovede = odpoved.Content.ReadAsStringAsync().Result;
                volanieRest.odpoved = textOdpovede;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                return deserializujOdpoved(textOdpovede);
            }
            catch (AggregateException ex)
            {
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }

        /// <summary>
        /// Same flow as Get but with DELETE. The response body is still read and passed to
        /// deserializujOdpoved, whose result is returned.
        /// </summary>
        private static TModelOdpoved Delete<TModelOdpoved>(VolanieRest volanieRest, Func<string, TModelOdpoved> deserializujOdpoved)
        {
            ApiRestChyba restChyba = new ApiRestChyba();

            try
            {
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                // DELETE carries no body; anything the endpoint needs is in pathPlusQuery.
                HttpResponseMessage odpoved = klient.DeleteAsync(volanieRest.pathPlusQuery).Result;

                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                string textOdpovede = odpoved.Content.ReadAsStringAsync().Result;
                volanieRest.odpoved = textOdpovede;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                return deserializujOdpoved(textOdpovede);
            }
            catch (AggregateException ex)
            {
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }

        /// <summary>
        /// Sends a GET without a body to volanieRest.pathPlusQuery, and handles status, logging and
        /// errors exactly as Post does.
        /// </summary>
        private static TModelOdpoved Get<TModelOdpoved>(VolanieRest volanieRest, Func<string, TModelOdpoved> deserializujOdpoved)
        {
            ApiRestChyba restChyba = new ApiRestChyba();

            try
            {
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                HttpResponseMessage odpoved = klient.GetAsync(volanieRest.pathPlusQuery).Result;

                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                string textOdpovede = odpoved.Content.ReadAsStringAsync().Result;
                volanieRest.odpoved = textOdpovede;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                return deserializujOdpoved(textOdpovede);
            }
            catch (AggregateException ex)
            {
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }

        /// <summary>
        /// Binary variant of Get. The body is read once as bytes, which deserializujOdpoved
        /// receives, and once more as text, only so it can be logged.
        /// </summary>
        private static TModelOdpoved GetData<TModelOdpoved>(VolanieRest volanieRest, Func<byte[], TModelOdpoved> deserializujOdpoved)
        {
            ApiRestChyba restChyba = new ApiRestChyba();

            try
            {
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                HttpResponseMessage odpoved = klient.GetAsync(volanieRest.pathPlusQuery).Result;

                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                // GetAsync by default completes after buffering the whole content, so the content
                // can be read twice, as bytes and then as text.
                byte[] data = odpoved.Content.ReadAsByteArrayAsync().Result;
                volanieRest.odpoved = odpoved.Content.ReadAsStringAsync().Result;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                return deserializujOdpoved(data);
            }
            catch (AggregateException ex)
            {
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }

        /// <summary>
        /// Uploads one file as multipart form data in a part named "dokumenty", with the file's own
        /// name and a content type chosen from its extension. The byte array is sent as given;
        /// cestaSubor is used only for its file name.
        /// </summary>
        private static TModelOdpoved PostData<TModelOdpoved>(VolanieRest volanieRest,
                                                             Func<string, TModelOdpoved> deserializujOdpoved,
                                                             byte[] byteArrayPoziadavka,
                                                             string cestaSubor)
        {
            ApiRestChyba restChyba = new ApiRestChyba();

            string nazovSuboru = Path.GetFileName(cestaSubor);
            // ContentTypePodlaPripony is given the whole file name and the lookup goes by its
            // extension, for example "vysledok.pdf" gives "application/pdf".
            string contentType = ContentTypePodlaPripony(nazovSuboru);

            MultipartFormDataContent formular = new MultipartFormDataContent();
            ByteArrayContent obsahSuboru = new ByteArrayContent(byteArrayPoziadavka);
            obsahSuboru.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
            formular.Add(obsahSuboru, "dokumenty", nazovSuboru);

            try
            {
                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, true, false);
                }

                // The form is sent as multipart/form-data with a generated boundary; the client's
                // JSON Accept header still applies to the reply.
                HttpResponseMessage odpoved = klient.PostAsync(volanieRest.pathPlusQuery, formular).Result;

                if (!odpoved.IsSuccessStatusCode)
                {
                    restChyba = SpracujHttpChybu(odpoved, volanieRest);
                }

                odpoved.EnsureSuccessStatusCode();

                string textOdpovede = odpoved.Content.ReadAsStringAsync().Result;
                volanieRest.odpoved = textOdpovede;

                if (ApiRestParametre.LogujWS == "1000" || ApiRestParametre.LogujWS == "1000Rest")
                {
                    ZapisRequestResponse(volanieRest, false, true);
                }

                return deserializujOdpoved(textOdpovede);
            }
            catch (AggregateException ex)
            {
                string hlaska = ex.Message + " : ";

                foreach (Exception vnutornaChyba in ex.Flatten().InnerExceptions)
                {
                    volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, vnutornaChyba);
                    SpracujChybu(vnutornaChyba, restChyba, volanieRest);
                    hlaska = hlaska + "\n" + vnutornaChyba.Message;
                }

                throw new Exception(hlaska);
            }
            catch (Exception ex)
            {
                volanieRest.odpoved = string.Format("{0}\n{1}", volanieRest.odpoved, ex);
                throw SpracujChybu(ex, restChyba, volanieRest);
            }
        }
        #endregion Volania Http

        #region Prihlasenie
        /// <summary>
        /// Authenticates with login, password and role and returns the user record holding the
        /// bearer token. It runs inside ApiRestHttpClientInit before the new token is set in the
        /// Authorization header. If its request text contains "login" or "password", the log
        /// writers replace the body with a masked marker.
        /// </summary>
        private static User PostUser(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("PostUser",
                                                      "/api/v2/users2/authenticate",
                                                      JsonConvert.SerializeObject(new AuthenticateRequest(lekarHost.Login, lekarHost.Heslo, lekarHost.Rola)),
                                                      "");

            return Post<User, AuthenticateRequest>(volanieRest,
                                                   odpoved => JsonConvert.DeserializeObject<User>(odpoved),
                                                   poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                   new AuthenticateRequest(lekarHost.Login, lekarHost.Heslo, lekarHost.Rola));
        }

        /// <summary>
        /// Reports whether a fixed public address can be opened. It returns true when opening the
        /// response stream succeeds and false on any exception, such as a DNS failure, a timeout or
        /// an error status. The body is never read; the stream is closed straight away.
        /// </summary>
        public static bool KontrolaInternet()
        {
            try
            {
                using (WebClient webKlient = new WebClient())
                {
                    using (webKlient.OpenRead("http://google.com/generate_204"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion Prihlasenie

        #region Spracovanie chyb
        /// <summary>
        /// Builds the display text for a failed response, trying sources in order and returning at
        /// the first that yields text. The order is: the body parsed as an ApiRestChyba (its
        /// validation reasons, otherwise its message), the raw body itself, the xmlChybovnik entry
        /// for this call and status, and finally a fixed message for 401. Example: the body
        /// {"message":"M","data":[{"reasons":["a","b"]}]} gives the display text "a\n\nb\n\n" with
        /// message "M", while {"message":"M"} gives "M".
        /// </summary>
        private static ApiRestChyba SpracujHttpChybu(HttpResponseMessage response, VolanieRest volanieRest)
        {
            ApiRestChyba restChyba = new ApiRestChyba() { hlaskaNaZobrazenie = "" };

            // Result blocks here too; the body is read before the caller's EnsureSuccessStatusCode
            // throws.
            string textOdpovede = response.Content.ReadAsStringAsync().Result;

            try
            {
                restChyba = JsonConvert.DeserializeObject<ApiRestChyba>(textOdpovede);

                try
                {
                    // data is turned back into JSON text with ToString and parsed as a list of
                    // ValidacnaChyba. If data is missing or has another shape, the exception is
                    // swallowed and no reasons are added. Each reason is followed by a blank line.
                    List<ValidacnaChyba> validacneChyby = JsonConvert.DeserializeObject<List<ValidacnaChyba>>(restChyba?.data?.ToString());

                    foreach (ValidacnaChyba validacnaChyba in validacneChyby)
                    {
                        foreach (string dovod in validacnaChyba.reasons)
                        {
                            restChyba.hlaskaNaZobrazenie = restChyba.hlaskaNaZobrazenie + dovod + "\n\n";
                        }
                    }
                }
                catch
                {
                }

                // A parsed body counts only when message is non-blank, and reasons collected above
                // win over message as the display text. A JSON body without a message, or a body
                // that is not JSON, falls through to the raw-text step.
                if (restChyba?.message?.Trim().Length > 0)
                {
                    if (restChyba.hlaskaNaZobrazenie == null || restChyba.hlaskaNaZobrazenie.Trim().Length == 0)
                    {
                        restChyba.hlaskaNaZobrazenie = restChyba.message ?? "";
                    }

                    return restChyba;
                }
            }
            catch
            {
            }

            // Second attempt: the raw body text, such as a plain-text or HTML error page, becomes
            // both message and display text when it is not blank.
            restChyba = new ApiRestChyba() { hlaskaNaZobrazenie = "" };

            try
            {
                restChyba.message = textOdpovede;

                if (restChyba.message?.Trim().Length > 0)
                {
                    if (restChyba.hlaskaNaZobrazenie.Trim().Length == 0)
                    {
                        restChyba.hlaskaNaZobrazenie = restChyba.message ?? "";
                    }

                    return restChyba;
                }
            }
            catch
            {
            }

            // Third attempt, reached only with a blank body. The markers are built from procName
            // and the numeric status, for example "<GetLekar 404>" and "</GetLekar 404>" for a 404
            // on GetLekar.
            restChyba = new ApiRestChyba() { hlaskaNaZobrazenie = "" };

            string hlaskaChybovnik = Extension.Extension.StrExtract(xmlChybovnik,
                                                                    string.Format("<{0} {1}>", volanieRest.procName, (int)response.StatusCode),
                                                                    string.Format("</{0} {1}>", volanieRest.procName, (int)response.StatusCode),
                                                                    1,
                                                                    true,
                                                                    false);

            if (hlaskaChybovnik.Trim().Length > 0)
            {
                restChyba.hlaskaNaZobrazenie = hlaskaChybovnik;
                return restChyba;
            }

            // Last resort for 401 when nothing else gave text: fixed Slovak messages about
            // unauthorised access and a wrong login name or password. Any other status returns an
            // ApiRestChyba with an empty display text, so the exception from SpracujChybu has an
            // empty message.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                restChyba.message = "Neautorizovaný prístup.";

                if (restChyba.hlaskaNaZobrazenie.Trim().Length == 0)
                {
                    restChyba.hlaskaNaZobrazenie = "Nesprávne prihlasovacie meno alebo heslo";
                }
            }

            return restChyba;
        }

        /// <summary>
        /// Logs a failed call and converts it into the exception thrown to the caller. It writes
        /// both request and response files whatever the logging level. It then records an error
        /// with the masked path, the request body (replaced by a marker when it mentions login or
        /// password in any letter case), the received body and the masked credentials. The returned
        /// exception keeps ex as its inner exception.
        /// </summary>
        private static Exception SpracujChybu(Exception ex, ApiRestChyba restChyba, VolanieRest volanieRest)
        {
            try
            {
                // File-writing failures are swallowed so that logging never replaces the real
                // error.
                ZapisRequestResponse(volanieRest, true, true);
            }
            catch
            {
            }

            // The credentials held in ApiRestParametre are serialised and passed through
            // Anonymizuj, so the role shows as it is while a non-blank login and password appear
            // as masks.
            string prihlasovacieUdaje = Anonymizuj(JsonConvert.SerializeObject(new AuthenticateRequest(ApiRestParametre.Login, ApiRestParametre.Heslo, ApiRestParametre.Rola)));

            if (volanieRest.poziadavka.ToLower().Contains("login") || volanieRest.poziadavka.ToLower().Contains("password"))
            {
                Logger.Error("Chyba " + Anonymizuj(volanieRest.pathPlusQuery) + " \r\nPoziadavka***login *** or ***password***\r\n" + volanieRest.odpoved + " \r\n" + prihlasovacieUdaje,
                             ex,
                             volanieRest.procName);
            }
            else
            {
                Logger.Error("Chyba " + Anonymizuj(volanieRest.pathPlusQuery) + " \r\n" + volanieRest.poziadavka + "\r\n" + volanieRest.odpoved + " \r\n" + prihlasovacieUdaje,
                             ex,
                             volanieRest.procName);
            }

            if (ex is AggregateException)
            {
                return new AggregateException(restChyba?.hlaskaNaZobrazenie?.Replace("\"{", "").Replace("\"}", "").Replace("{\"", "").Replace("}\"", "") ?? ex.Message, ex);
            }

            // The message falls back to ex.Message only when the display text is null; an empty
            // display text gives an exception with an empty message.
            return new Exception(restChyba?.hlaskaNaZobrazenie ?? ex.Message, ex);
        }

        /// <summary>
        /// Masks secrets in text before it is logged. Every literal occurrence of the held login,
        /// password and token is replaced, then any noveHeslo query value and any JSON "token"
        /// string value. Example: "/api/v2/lekar/heslo/7?noveHeslo=abc" becomes
        /// "/api/v2/lekar/heslo/7?noveHeslo=***heslo***". Blank held values are skipped, so
        /// whitespace-only credentials never rewrite ordinary spaces. Any exception, including null
        /// text, ends masking early, and null text comes back as an empty string.
        /// </summary>
        private static string Anonymizuj(string text)
        {
            try
            {
                if (ApiRestParametre.Login?.Trim().Length > 0)
                {
                    text = text.Replace(ApiRestParametre.Login, "***login***");
                }

                if (ApiRestParametre.Heslo?.Trim().Length > 0)
                {
                    text = text.Replace(ApiRestParametre.Heslo, "***heslo***");
                }

                if (ApiRestParametre.User?.token?.Trim().Length > 0)
                {
                    text = text.Replace(ApiRestParametre.User.token, "***Token***");
                }

                // [^&]* stops at the next query parameter, so only the password value is masked:
                // "noveHeslo=x&y=1" keeps "&y=1".
                text = Regex.Replace(text, "noveHeslo=[^&]*", "noveHeslo=***heslo***");
                // Masks token values inside JSON such as a serialised User, even when that token
                // differs from the one currently held; the result is written without spaces around
                // the colon.
                text = Regex.Replace(text, "\"token\"\\s*:\\s*\"[^\"]*\"", "\"token\":\"***Token***\"");
            }
            catch
            {
            }

            return text ?? "";
        }

        /// <summary>
        /// Writes the request, the response, or both for one call as text files in a "temp" folder
        /// relative to the current working directory. File names carry procName and a timestamp
        /// down to milliseconds. Each file holds the base address, a slash and the path with query,
        /// then the body on the next line, all passed through Anonymizuj. Any exception is
        /// swallowed, so a file error never affects the call.
        /// </summary>
        private static void ZapisRequestResponse(VolanieRest volanieRest, bool poziadavka, bool odpoved)
        {
            try
            {
                // Both files of one call share this timestamp, so a request file and its response
                // file can be paired by name.
                string cas = DateTime.Now.ToString("yyyy-MM-dd-HH_mm_ss_fff");

                string suborPoziadavka = "temp\\MineNia-Rest-Request-" + volanieRest.procName + "-" + cas + ".txt";
                string suborOdpoved = "temp\\MineNia-Rest-Response-" + volanieRest.procName + "-" + cas + ".txt";

                // CreateDirectory does nothing when the folder already exists, so it can run on
                // every write.
                Directory.CreateDirectory("temp");

                if (poziadavka)
                {
                    using (StreamWriter zapisovac = File.CreateText(suborPoziadavka))
                    {
                        // Request bodies that mention login or password in any letter case are not
                        // written; a fixed marker line is written in their place.
                        if (volanieRest.poziadavka.ToLower().Contains("login") || volanieRest.poziadavka.ToLower().Contains("password"))
                        {
                            zapisovac.Write(Anonymizuj(Anonymizuj(klient?.BaseAddress?.ToString() + "/" + volanieRest.pathPlusQuery + "\n***login*** or ***password***")));
                        }
                        else
                        {
                            zapisovac.Write(Anonymizuj(Anonymizuj(klient?.BaseAddress?.ToString() + "/" + volanieRest.pathPlusQuery + "\n" + volanieRest.poziadavka)));
                        }
                    }
                }

                if (odpoved)
                {
                    using (StreamWriter zapisovac = File.CreateText(suborOdpoved))
                    {
                        // The response file is written whenever odpoved is requested, including
                        // after a failure, when volanieRest.odpoved also holds the exception text.
                        zapisovac.Write(Anonymizuj(Anonymizuj(klient?.BaseAddress?.ToString() + "/" + volanieRest.pathPlusQuery + "\n" + volanieRest.odpoved)));
                    }
                }
            }
            catch
            {
            }
        }
        #endregion Spracovanie chyb

        #region Ziadosti
        /// <summary>
        /// Turns a pandemic sick-leave request into readable lines of the form "label: value", one
        /// per filled field, skipping null or blank values. Each address block and the employer
        /// block get a heading only when at least one of their fields is non-blank, and their lines
        /// are indented under it. Returns null if anything throws, for instance when rodneCislo is
        /// null both in the request and in the argument.
        /// </summary>
        private static string KonvertujZiadostPandemickaPN(Ziadost ziadost, string rodneCislo, string priezvisko, string meno)
        {
            try
            {
                // A rodneCislo already present in the request wins over the one passed in.
                ziadost.rodneCislo = ziadost.rodneCislo ?? rodneCislo;

                string text = "Typ žiadosti: " + ziadost.typZiadosti;

                if (ziadost.rodneCislo.Trim().Length > 0)
                {
                    // The patient line is rodneCislo, surname and first name separated by single
                    // spaces.
                    text = text + "\r\n" + ziadost.rodneCislo + " " + priezvisko + " " + meno;
                }

                string telefon = ziadost.telefon ?? "";
                if (telefon.Trim().Length > 0)
                {
                    text = text + "\r\nTelefón: " + telefon;
                }

                string trvalaUlica = ziadost.trvalyPobyt?.ulica ?? "";
                string trvaleMesto = ziadost.trvalyPobyt?.mesto ?? "";
                string trvalePsc = ziadost.trvalyPobyt?.psc ?? "";

                // The lengths are summed only to test whether any of the three fields has text;
                // for example, only a town gives the heading and one indented "Mesto" line.
                if (trvalaUlica.Trim().Length + trvaleMesto.Trim().Length + trvalePsc.Trim().Length > 0)
                {
                    text += "\r\nAdresa trvalého pobytu";
                }
                if (trvalaUlica.Trim().Length > 0)
                {
                    text = text + "\r\n    Ulica: " + trvalaUlica;
                }
                if (trvaleMesto.Trim().Length > 0)
                {
                    text = text + "\r\n    Mesto: " + trvaleMesto;
                }
                if (trvalePsc.Trim().Length > 0)
                {
                    text = text + "\r\n    PSČ: " + trvalePsc;
                }

                string pnUlica = ziadost.pnPobyt?.ulica ?? "";
                string pnMesto = ziadost.pnPobyt?.mesto ?? "";
                string pnPsc = ziadost.pnPobyt?.psc ?? "";

                if (pnUlica.Trim().Length + pnMesto.Trim().Length + pnPsc.Trim().Length > 0)
                {
                    text += "\r\nAdresa pobytu na PN";
                }
                if (pnUlica.Trim().Length > 0)
                {
                    text = text + "\r\n    Ulica: " + pnUlica;
                }
                if (pnMesto.Trim().Length > 0)
                {
                    text = text + "\r\n    Mesto: " + pnMesto;
                }
                if (pnPsc.Trim().Length > 0)
                {
                    text = text + "\r\n    PSČ: " + pnPsc;
                }

                string typPoistenia = ziadost.typPoistenia ?? "";
                if (typPoistenia.Trim().Length > 0)
                {
                    text = text + "\r\nTyp poistenia: " + typPoistenia;
                }

                // Employer address lines are indented one level deeper than the employer name.
                if (ziadost.zamestnavatel != null)
                {
                    string nazov = ziadost.zamestnavatel.nazov ?? "";
                    string ulica = ziadost.zamestnavatel?.adresa?.ulica ?? "";
                    string mesto = ziadost.zamestnavatel?.adresa?.mesto ?? "";
                    string psc = ziadost.zamestnavatel?.adresa?.psc ?? "";

                    if (nazov.Trim().Length + ulica.Trim().Length + mesto.Trim().Length + psc.Trim().Length > 0)
                    {
                        text += "\r\nZamestnávateľ";
                    }
                    if (nazov.Trim().Length > 0)
                    {
                        text = text + "\r\n    Názov: " + nazov;
                    }
                    if (ulica.Trim().Length > 0)
                    {
                        text = text + "\r\n        Ulica: " + ulica;
                    }
                    if (mesto.Trim().Length > 0)
                    {
                        text = text + "\r\n        Mesto: " + mesto;
                    }
                    if (psc.Trim().Length > 0)
                    {
                        text = text + "\r\n        Psč: " + psc;
                    }
                }

                // Dates are shown as dd.MM.yyyy; a null date leaves its line out.
                string datumZaciatku = ziadost.datumZaciatku?.ToString("dd.MM.yyyy") ?? "";
                if (datumZaciatku.Trim().Length > 0)
                {
                    text = text + "\r\nDátum začiatku PN: " + datumZaciatku;
                }

                string datumKoncaKaranteny = ziadost.datumKoncaKaranteny?.ToString("dd.MM.yyyy") ?? "";
                if (datumKoncaKaranteny.Trim().Length > 0)
                {
                    text = text + "\r\nDátum ukončena karantény podľa RÚVZ: " + datumKoncaKaranteny;
                }

                string dovodPN = ziadost.dovodPN ?? "";
                if (dovodPN.Trim().Length > 0)
                {
                    text = text + "\r\nDôvod PN: " + dovodPN;
                }

                return text;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the request type, then the vaccination type and vaccinated person when rodneCislo
        /// is non-blank. A null rodneCislo throws inside and gives null.
        /// </summary>
        private static string KonvertujZiadostPotvrdenieOckovania(Ziadost ziadost, string rodneCislo, string priezvisko, string meno)
        {
            try
            {
                string text = "Typ žiadosti: " + ziadost.typZiadosti;

                if (ziadost.rodneCislo.Trim().Length > 0)
                {
                    text = text + "\r\nTyp očkovania: " + ziadost.typOckovania + " \r\nOčkovaná osoba: " + ziadost.ockovanaOsoba;
                }

                return text;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Chooses a formatter by comparing the request type, in lower case, with two fixed Slovak
        /// labels, and fills a missing rodneCislo from the message's patient first. Any other type
        /// returns null, as does a null typZiadosti, which throws inside; GetSpravyZaPacienta turns
        /// that null into empty message text.
        /// </summary>
        private static string KonvertujJsonNaText(Ziadost ziadost, string rodneCislo, string priezvisko, string meno)
        {
            try
            {
                string text = null;

                if (ziadost.typZiadosti.ToLower() == "žiadosť o pandemickú pn")
                {
                    ziadost.rodneCislo = ziadost.rodneCislo ?? rodneCislo;
                    text = KonvertujZiadostPandemickaPN(ziadost, rodneCislo, priezvisko, meno);
                }

                if (ziadost.typZiadosti.ToLower() == "žiadosť o potvrdenie o očkovaní")
                {
                    ziadost.rodneCislo = ziadost.rodneCislo ?? rodneCislo;
                    text = KonvertujZiadostPotvrdenieOckovania(ziadost, rodneCislo, priezvisko, meno);
                }

                return text;
            }
            catch
            {
                return null;
            }
        }
        #endregion Ziadosti

        #region Pacient
        /// <summary>
        /// Looks up the service's patient record for the given identification; GetSablona and
        /// GetSpravyZaPacienta pass birth number and e-mail, then use the returned id.
        /// </summary>
        public static Pacient PostPacientId(LekarHost lekarHost, IdentifikaciaPacienta identifikaciaPacienta)
        {
            VolanieRest volanieRest = new VolanieRest("PostPacientId", "/api/v2/pacient/id", JsonConvert.SerializeObject(identifikaciaPacienta), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Pacient, IdentifikaciaPacienta>(volanieRest,
                                                        odpoved => JsonConvert.DeserializeObject<Pacient>(odpoved),
                                                        poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                        identifikaciaPacienta);
        }

        /// <summary>
        /// Only pacient.id is read, to build the path; the result is a new object decoded from the
        /// reply.
        /// </summary>
        public static Pacient GetPacient(LekarHost lekarHost, Pacient pacient)
        {
            VolanieRest volanieRest = new VolanieRest("GetPacient", string.Format("/api/v2/pacient/{0}", pacient.id), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<Pacient>(volanieRest, odpoved => JsonConvert.DeserializeObject<Pacient>(odpoved));
        }
        #endregion Pacient

        #region Potvrdenia
        /// <summary>
        /// Reads the whole file into memory and uploads it. The file path is kept as the request
        /// text, so logs show the path rather than the contents. A missing file throws from
        /// ReadAllBytes after sign-in but before any upload, and it is not logged here.
        /// </summary>
        public static List<PotvrdenieInfo> PostPotvrdenie(LekarHost lekarHost, string cestaSubor)
        {
            VolanieRest volanieRest = new VolanieRest("PostPotvrdenie", "/api/v2/potvrdenie/", cestaSubor, "");

            ApiRestHttpClientInit(lekarHost);

            byte[] obsahSuboru = File.ReadAllBytes(cestaSubor);

            return PostData<List<PotvrdenieInfo>>(volanieRest,
                                                  odpoved => JsonConvert.DeserializeObject<List<PotvrdenieInfo>>(odpoved),
                                                  obsahSuboru,
                                                  cestaSubor);
        }

        /// <summary>
        /// Sends a PUT with an empty body; all data goes in the path and query. potvrdenieTyp is
        /// added only when non-blank: id 12, patient 34 and type "X" give
        /// "/api/v2/potvrdenie/12?pacientId=34&amp;potvrdenieTyp=X".
        /// </summary>
        public static PotvrdenieInfo PutPotvrdenie(LekarHost lekarHost, PacientHost pacienthost, PotvrdenieInfo potvrdenieInfo)
        {
            string cesta;

            if (potvrdenieInfo.potvrdenieTyp == null || potvrdenieInfo.potvrdenieTyp.Trim().Length == 0)
            {
                cesta = string.Format("/api/v2/potvrdenie/{0}?pacientId={1}", potvrdenieInfo.id, pacienthost.IdWs);
            }
            else
            {
                cesta = string.Format("/api/v2/potvrdenie/{0}?pacientId={1}&potvrdenieTyp={2}", potvrdenieInfo.id, pacienthost.IdWs, potvrdenieInfo.potvrdenieTyp);
            }

            VolanieRest volanieRest = new VolanieRest("PutPotvrdenie", cesta, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Put<PotvrdenieInfo, string>(volanieRest,
                                               odpoved => JsonConvert.DeserializeObject<PotvrdenieInfo>(odpoved),
                                               poziadavka => "",
                                               "");
        }
        #endregion Potvrdenia

        #region Recepty
        /// <summary>
        /// The doctor is identified by the bearer token alone; the path carries no id.
        /// </summary>
        public static List<Recept> GetReceptyPozadovaneZaLekara(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("GetReceptyPozadovaneZaLekara", "/api/recepty/pozadovane/lekar", "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<Recept>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<Recept>>(odpoved));
        }

        public static Recept PostReceptVystavenie(LekarHost lekarHost, LekarReceptVystavenieRequest vystavenyRecept)
        {
            VolanieRest volanieRest = new VolanieRest("PostReceptVystavenie", "/api/recepty/vystavenie", JsonConvert.SerializeObject(vystavenyRecept), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Recept, LekarReceptVystavenieRequest>(volanieRest,
                                                              odpoved => JsonConvert.DeserializeObject<Recept>(odpoved),
                                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                              vystavenyRecept);
        }

        /// <summary>
        /// Same endpoint as PostReceptVystavenie, but the reply is decoded as a JSON string: a body
        /// of "\"OK\"" returns OK, and a body that is not a JSON string fails through the error
        /// path. Its own procName keeps its log files apart.
        /// </summary>
        public static string PostReceptVystavenieString(LekarHost lekarHost, LekarReceptVystavenieRequest vystavenyRecept)
        {
            VolanieRest volanieRest = new VolanieRest("PostReceptVystavenieString", "/api/recepty/vystavenie", JsonConvert.SerializeObject(vystavenyRecept), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<string, LekarReceptVystavenieRequest>(volanieRest,
                                                              odpoved => JsonConvert.DeserializeObject<string>(odpoved),
                                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                              vystavenyRecept);
        }

        public static SpracovaniePoziadaviekNaReceptResponse PostReceptyPotvrdStiahnutie(LekarHost lekarHost, SpracovaniePoziadaviekNaReceptRequest spracovaneRecepty)
        {
            VolanieRest volanieRest = new VolanieRest("PostReceptyPotvrdStiahnutie", "/api/recepty/spracovanie-poziadaviek", JsonConvert.SerializeObject(spracovaneRecepty), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<SpracovaniePoziadaviekNaReceptResponse, SpracovaniePoziadaviekNaReceptRequest>(volanieRest,
                                                                                                       odpoved => JsonConvert.DeserializeObject<SpracovaniePoziadaviekNaReceptResponse>(odpoved),
                                                                                                       poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                                                       spracovaneRecepty);
        }

        /// <summary>
        /// Rejection is a DELETE on the prescription id, and the reply is decoded as the Recept
        /// returned.
        /// </summary>
        public static Recept DeleteZamietnutieReceptu(LekarHost lekarHost, int idRecept)
        {
            VolanieRest volanieRest = new VolanieRest("DeleteZamietnutieReceptu", string.Format("/api/recepty/zamietnutie/{0}", idRecept), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Delete<Recept>(volanieRest, odpoved => JsonConvert.DeserializeObject<Recept>(odpoved));
        }

        public static List<Recept> GetReceptyPozadovaneZaPacienta(LekarHost lekarHost, Pacient _pacient)
        {
            VolanieRest volanieRest = new VolanieRest("GetReceptyPozadovaneZaPacienta", string.Format("/api/recepty/pozadovane/pacient/{0}", _pacient.id), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<Recept>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<Recept>>(odpoved));
        }

        public static List<ReceptPoziadavkaResponse_v2> GetReceptyPozadovaneZaLekara_v2(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("GetReceptyPozadovaneZaLekara_v2", "/api/v2/recepty/poziadavky/lekar", "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<ReceptPoziadavkaResponse_v2>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<ReceptPoziadavkaResponse_v2>>(odpoved));
        }

        /// <summary>
        /// The patient id appears both in the path and in the JSON body; both come from
        /// odpisPacientaRequest.
        /// </summary>
        public static List<Recept_v2> PostSablonaReceptovDaj(LekarHost lekarHost, OdpisPacientaRequest odpisPacientaRequest)
        {
            VolanieRest volanieRest = new VolanieRest("PostSablonaReceptovDaj",
                                                      string.Format("/api/v2/recepty/sablony/pacient/{0}", odpisPacientaRequest.pacientId),
                                                      JsonConvert.SerializeObject(odpisPacientaRequest),
                                                      "");

            ApiRestHttpClientInit(lekarHost);

            return Post<List<Recept_v2>, OdpisPacientaRequest>(volanieRest,
                                                               odpoved => JsonConvert.DeserializeObject<List<Recept_v2>>(odpoved),
                                                               poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                               odpisPacientaRequest);
        }

        /// <summary>
        /// Returns the reply body exactly as received, with no JSON decoding, unlike
        /// PostReceptVystavenieString.
        /// </summary>
        public static string PostSablonaOdosli(LekarHost lekarHost, OdoslanieSablonyReceptovRequest sablonaReceptov)
        {
            VolanieRest volanieRest = new VolanieRest("PostSablonaOdosli", "/api/v2/recepty/sablony", JsonConvert.SerializeObject(sablonaReceptov), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<string, OdoslanieSablonyReceptovRequest>(volanieRest,
                                                                 odpoved => odpoved,
                                                                 poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                 sablonaReceptov);
        }

        /// <summary>
        /// Logs under the same procName as the first-version call, so log files and xmlChybovnik
        /// lookups are shared with it; the same holds for the next two v2 methods.
        /// </summary>
        public static SpracovaniePoziadaviekNaReceptResponse PostReceptyPotvrdStiahnutie_v2(LekarHost lekarHost, SpracovaniePoziadaviekNaReceptRequest_v2 spracovaneRecepty)
        {
            VolanieRest volanieRest = new VolanieRest("PostReceptyPotvrdStiahnutie", "/api/v2/recepty/spracovanie-poziadaviek", JsonConvert.SerializeObject(spracovaneRecepty), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<SpracovaniePoziadaviekNaReceptResponse, SpracovaniePoziadaviekNaReceptRequest_v2>(volanieRest,
                                                                                                          odpoved => JsonConvert.DeserializeObject<SpracovaniePoziadaviekNaReceptResponse>(odpoved),
                                                                                                          poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                                                          spracovaneRecepty);
        }

        public static Recept_v2 DeleteZamietnutieReceptu_v2(LekarHost lekarHost, int idRecept)
        {
            VolanieRest volanieRest = new VolanieRest("DeleteZamietnutieReceptu", string.Format("/api/v2/recepty/zamietnutie/{0}", idRecept), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Delete<Recept_v2>(volanieRest, odpoved => JsonConvert.DeserializeObject<Recept_v2>(odpoved));
        }

        public static Recept_v2 PostReceptVystavenie_v2(LekarHost lekarHost, LekarReceptVystavenieRequest_v2 vystavenyRecept)
        {
            VolanieRest volanieRest = new VolanieRest("PostReceptVystavenie", "/api/v2/recepty", JsonConvert.SerializeObject(vystavenyRecept), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Recept_v2, LekarReceptVystavenieRequest_v2>(volanieRest,
                                                                    odpoved => JsonConvert.DeserializeObject<Recept_v2>(odpoved),
                                                                    poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                    vystavenyRecept);
        }
        #endregion Recepty

        #region Lekar
        /// <summary>
        /// Registers a new doctor under the vendor account held in ApiRestParametre. User is
        /// cleared first, so ApiRestHttpClientInit signs in as vendor even when the vendor
        /// credentials equal the held ones. It is cleared again after sign-in, so the next call for
        /// a doctor signs in anew. The registration request itself still goes out with the vendor
        /// token, since the Authorization header stays in place.
        /// </summary>
        public static Lekar PostLekar(RegistraciaLekar lekar)
        {
            ApiRestParametre.User = null;

            ApiRestHttpClientInit(new LekarHost(ApiRestParametre.VendorMeno, ApiRestParametre.VendorHeslo, LorreRoRolastring.Vendor));

            VolanieRest volanieRest = new VolanieRest("PostLekar", "/api/v2/lekar/", JsonConvert.SerializeObject(lekar), "");

            ApiRestParametre.User = null;

            return Post<Lekar, RegistraciaLekar>(volanieRest,
                                                 odpoved => JsonConvert.DeserializeObject<Lekar>(odpoved),
                                                 poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                 lekar);
        }

        /// <summary>
        /// ApiRestHttpClientInit must run first here because the path needs
        /// ApiRestParametre.User.id of the signed-in doctor. The new password travels escaped in
        /// the query, for example "a b&amp;c" becomes "a%20b%26c", and the body is empty.
        /// Anonymizuj masks the noveHeslo value in any log.
        /// </summary>
        public static Lekar PutLekarHeslo(LekarHost lekarHost, string noveHeslo)
        {
            ApiRestHttpClientInit(lekarHost);

            VolanieRest volanieRest = new VolanieRest("PutLekarHeslo",
                                                      string.Format("/api/v2/lekar/heslo/{0}?noveHeslo={1}", ApiRestParametre.User.id, Uri.EscapeDataString(noveHeslo ?? "")),
                                                      "",
                                                      "");

            return Put<Lekar, string>(volanieRest,
                                      odpoved => JsonConvert.DeserializeObject<Lekar>(odpoved),
                                      poziadavka => "",
                                      "");
        }

        /// <summary>
        /// Updates the signed-in doctor; the id in the path comes from the current session, not
        /// from the lekar argument.
        /// </summary>
        public static Lekar PutLekar(LekarHost lekarHost, RegistraciaLekarUpdate lekar)
        {
            ApiRestHttpClientInit(lekarHost);

            VolanieRest volanieRest = new VolanieRest("PutLekar", string.Format("/api/v2/lekar/{0}", ApiRestParametre.User.id), JsonConvert.SerializeObject(lekar), "");

            return Put<Lekar, RegistraciaLekarUpdate>(volanieRest,
                                                      odpoved => JsonConvert.DeserializeObject<Lekar>(odpoved),
                                                      poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                      lekar);
        }

        /// <summary>
        /// Deletes the account of the doctor signed in with lekarHost; the id again comes from the
        /// session, so sign-in must come before the path is built.
        /// </summary>
        public static Lekar DeleteLekar(LekarHost lekarHost)
        {
            ApiRestHttpClientInit(lekarHost);

            VolanieRest volanieRest = new VolanieRest("DeleteLekar", string.Format("/api/v2/lekar/{0}", ApiRestParametre.User.id), "", "");

            return Delete<Lekar>(volanieRest, odpoved => JsonConvert.DeserializeObject<Lekar>(odpoved));
        }

        /// <summary>
        /// The serialised User is stored only as request text for logs, where Anonymizuj masks its
        /// token. User?.id leaves an empty id segment when no user is held.
        /// </summary>
        public static Lekar GetLekar(LekarHost lekarHost)
        {
            ApiRestHttpClientInit(lekarHost);

            VolanieRest volanieRest = new VolanieRest("GetLekar", string.Format("/api/v2/lekar/{0}", ApiRestParametre.User?.id), JsonConvert.SerializeObject(ApiRestParametre.User), "");

            return Get<Lekar>(volanieRest, odpoved => JsonConvert.DeserializeObject<Lekar>(odpoved));
        }

        /// <summary>
        /// Returns the reply body as received, without decoding.
        /// </summary>
        public static string PostPozvanka(LekarHost lekarHost, OdoslaniePozvankyRequest odoslaniePozvankyRequest)
        {
            VolanieRest volanieRest = new VolanieRest("PostPozvanka", "/api/v2/lekar/pozvanka/", JsonConvert.SerializeObject(odoslaniePozvankyRequest), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<string, OdoslaniePozvankyRequest>(volanieRest,
                                                          odpoved => odpoved,
                                                          poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                          odoslaniePozvankyRequest);
        }

        public static LekarPocty PostLekarPocty(LekarHost lekarHost, LekarPoctyRequest lekarPoctyRequest)
        {
            VolanieRest volanieRest = new VolanieRest("PostLekarPocty", "/api/v2/lekar/statistiky/", JsonConvert.SerializeObject(lekarPoctyRequest), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<LekarPocty, LekarPoctyRequest>(volanieRest,
                                                       odpoved => JsonConvert.DeserializeObject<LekarPocty>(odpoved),
                                                       poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                       lekarPoctyRequest);
        }
        #endregion Lekar

        #region Kalendar
        public static Kalendar PostKalendar(LekarHost lekarHost, KalendarVytvorenie kalendarVytvor)
        {
            VolanieRest volanieRest = new VolanieRest("PostKalendar", "/api/kalendar/", JsonConvert.SerializeObject(kalendarVytvor), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Kalendar, KalendarVytvorenie>(volanieRest,
                                                      odpoved => JsonConvert.DeserializeObject<Kalendar>(odpoved),
                                                      poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                      kalendarVytvor);
        }

        /// <summary>
        /// Only idKalendar builds the path; the serialised calendar is kept only as request text
        /// for logs.
        /// </summary>
        public static Kalendar GetKalendar(LekarHost lekarHost, Kalendar kalendar)
        {
            VolanieRest volanieRest = new VolanieRest("GetKalendar", string.Format("/api/kalendar/{0}", kalendar.idKalendar), JsonConvert.SerializeObject(kalendar), "");

            ApiRestHttpClientInit(lekarHost);

            return Get<Kalendar>(volanieRest, odpoved => JsonConvert.DeserializeObject<Kalendar>(odpoved));
        }

        /// <summary>
        /// The bool is written by string.Format, so the query reads ajZrusene=True or
        /// ajZrusene=False.
        /// </summary>
        public static List<Kalendar> GetKalendare(LekarHost lekarHost, bool ajZrusene)
        {
            VolanieRest volanieRest = new VolanieRest("GetKalendare", string.Format("/api/kalendar/hladaj?ajZrusene={0}", ajZrusene), JsonConvert.SerializeObject(ajZrusene), "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<Kalendar>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<Kalendar>>(odpoved));
        }

        /// <summary>
        /// The calendar id goes in the path and the whole update object, id included, in the body.
        /// </summary>
        public static Kalendar PutKalendar(LekarHost lekarHost, KalendarUprava kalendarUprava)
        {
            VolanieRest volanieRest = new VolanieRest("PutKalendar", string.Format("/api/kalendar/{0}", kalendarUprava.idKalendar), JsonConvert.SerializeObject(kalendarUprava), "");

            ApiRestHttpClientInit(lekarHost);

            return Put<Kalendar, KalendarUprava>(volanieRest,
                                                 odpoved => JsonConvert.DeserializeObject<Kalendar>(odpoved),
                                                 poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                 kalendarUprava);
        }

        public static PracovnaDoba PostPracovnaDoba(LekarHost lekarHost, PracovnaDobaVytvorenie pracovnaDobaVytvorenie)
        {
            VolanieRest volanieRest = new VolanieRest("PostPracovnaDoba", "/api/kalendar/doba/", JsonConvert.SerializeObject(pracovnaDobaVytvorenie), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<PracovnaDoba, PracovnaDobaVytvorenie>(volanieRest,
                                                              odpoved => JsonConvert.DeserializeObject<PracovnaDoba>(odpoved),
                                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                              pracovnaDobaVytvorenie);
        }

        /// <summary>
        /// Only idKalendarDoba is used for the path; the serialised object serves the logs.
        /// </summary>
        public static PracovnaDoba GetPracovnaDoba(LekarHost lekarHost, PracovnaDoba pracovnaDoba)
        {
            VolanieRest volanieRest = new VolanieRest("GetPracovnaDoba", string.Format("/api/kalendar/doba/{0}", pracovnaDoba.idKalendarDoba), JsonConvert.SerializeObject(pracovnaDoba), "");

            ApiRestHttpClientInit(lekarHost);

            return Get<PracovnaDoba>(volanieRest, odpoved => JsonConvert.DeserializeObject<PracovnaDoba>(odpoved));
        }

        /// <summary>
        /// Sign-in comes before the path is built here, unlike the other calendar calls; the order
        /// has no effect because the path does not use the session.
        /// </summary>
        public static PracovnaDoba DeletePracovnaDoba(LekarHost lekarHost, PracovnaDoba pracovnaDoba)
        {
            ApiRestHttpClientInit(lekarHost);

            VolanieRest volanieRest = new VolanieRest("DeletePracovnaDoba", string.Format("/api/kalendar/doba/{0}", pracovnaDoba.idKalendarDoba), "", "");

            return Delete<PracovnaDoba>(volanieRest, odpoved => JsonConvert.DeserializeObject<PracovnaDoba>(odpoved));
        }

        /// <summary>
        /// Builds a query from the filters that are non-zero, joined with &amp; and prefixed with
        /// ?; zero means no filter. Example: idKalendar 5, idKalendarDoba 0, start day 1 and end
        /// day 5 give "/api/kalendar/doba/hladaj?idKalendar=5&amp;zaciatok=1&amp;koniec=5", and all
        /// zeros give the bare path.
        /// </summary>
        public static List<PracovnaDoba> GetPracovnaDobaHladaj(LekarHost lekarHost, PracovnaDobaHladaj pracovnaDobaHladaj)
        {
            string parametre = "";

            if (pracovnaDobaHladaj.idKalendar != 0)
            {
                parametre = string.Format("{0}idKalendar={1}", parametre, pracovnaDobaHladaj.idKalendar);
            }

            if (pracovnaDobaHladaj.idKalendarDoba != 0)
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                // The idKalendarDoba filter is sent under the query name idPracovnaDoba.
                parametre = string.Format("{0}idPracovnaDoba={1}", parametre, pracovnaDobaHladaj.idKalendarDoba);
            }

            if (pracovnaDobaHladaj.denVTyzdniZaciatok != 0)
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = string.Format("{0}zaciatok={1}", parametre, pracovnaDobaHladaj.denVTyzdniZaciatok);
            }

            if (pracovnaDobaHladaj.denVTyzdniKoniec != 0)
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = string.Format("{0}koniec={1}", parametre, pracovnaDobaHladaj.denVTyzdniKoniec);
            }

            if (parametre.Trim().Length > 0)
            {
                parametre = "?" + parametre;
            }

            VolanieRest volanieRest = new VolanieRest("GetPracovnaDobaHladaj", "/api/kalendar/doba/hladaj" + parametre, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<PracovnaDoba>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<PracovnaDoba>>(odpoved));
        }

        /// <summary>
        /// Same request as PostVolno, but the reply is decoded as a list of Volno instead of
        /// VolnoVytvorenieResponse; both log under the procName "PostVolno".
        /// </summary>
        public static List<Volno> PostVolnoOLD(LekarHost lekarHost, VolnoVytvorenie volnoVytvor)
        {
            VolanieRest volanieRest = new VolanieRest("PostVolno", "/api/kalendar/volno/", JsonConvert.SerializeObject(volnoVytvor), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<List<Volno>, VolnoVytvorenie>(volanieRest,
                                                      odpoved => JsonConvert.DeserializeObject<List<Volno>>(odpoved),
                                                      poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                      volnoVytvor);
        }

        public static List<VolnoVytvorenieResponse> PostVolno(LekarHost lekarHost, VolnoVytvorenie volnoVytvor)
        {
            VolanieRest volanieRest = new VolanieRest("PostVolno", "/api/kalendar/volno/", JsonConvert.SerializeObject(volnoVytvor), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<List<VolnoVytvorenieResponse>, VolnoVytvorenie>(volanieRest,
                                                                        odpoved => JsonConvert.DeserializeObject<List<VolnoVytvorenieResponse>>(odpoved),
                                                                        poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                        volnoVytvor);
        }

        public static Volno DeleteVolno(LekarHost lekarHost, Volno volno)
        {
            VolanieRest volanieRest = new VolanieRest("DeleteVolno", string.Format("/api/kalendar/volno/{0}", volno.idKalendarVolno), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Delete<Volno>(volanieRest, odpoved => JsonConvert.DeserializeObject<Volno>(odpoved));
        }

        /// <summary>
        /// Follows GetPracovnaDobaHladaj: zero ids and DateTime(1900, 1, 1) mean no filter. Dates
        /// are written with the pattern yyyy-MM-dd HH:mm, which contains a space, and are placed
        /// into the query as they are.
        /// </summary>
        public static List<Volno> GetVolnoHladaj(LekarHost lekarHost, int _idKalendar, int _idVolno, DateTime _zaciatok, DateTime _koniec)
        {
            string parametre = "";

            if (_idKalendar != 0)
            {
                parametre = string.Format("{0}idKalendar={1}", parametre, _idKalendar);
            }

            if (_idVolno != 0)
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = string.Format("{0}idVolno={1}", parametre, _idVolno);
            }

            if (_zaciatok != new DateTime(1900, 1, 1))
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = parametre + "zaciatok=" + _zaciatok.ToString("yyyy-MM-dd HH:mm");
            }

            if (_koniec != new DateTime(1900, 1, 1))
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = parametre + "koniec=" + _koniec.ToString("yyyy-MM-dd HH:mm");
            }

            if (parametre.Trim().Length > 0)
            {
                parametre = "?" + parametre;
            }

            VolanieRest volanieRest = new VolanieRest("GetVolnoHladaj", "/api/kalendar/volno/hladaj" + parametre, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<Volno>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<Volno>>(odpoved));
        }

        /// <summary>
        /// Only idKalendarVolno builds the path; the serialised object is request text for logs.
        /// </summary>
        public static Volno GetVolno(LekarHost lekarHost, Volno volno)
        {
            VolanieRest volanieRest = new VolanieRest("GetVolno", string.Format("/api/kalendar/volno/{0}", volno.idKalendarVolno), JsonConvert.SerializeObject(volno), "");

            ApiRestHttpClientInit(lekarHost);

            return Get<Volno>(volanieRest, odpoved => JsonConvert.DeserializeObject<Volno>(odpoved));
        }

        public static Slot PostSlot(LekarHost lekarHost, SlotVytvorenie slotVytvorenie)
        {
            VolanieRest volanieRest = new VolanieRest("PostSlot", "/api/kalendar/slot/", JsonConvert.SerializeObject(slotVytvorenie), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Slot, SlotVytvorenie>(volanieRest,
                                              odpoved => JsonConvert.DeserializeObject<Slot>(odpoved),
                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                              slotVytvorenie);
        }

        public static Slot GetSlot(LekarHost lekarHost, int _slotId)
        {
            VolanieRest volanieRest = new VolanieRest("GetSlot", string.Format("/api/kalendar/slot/{0}", _slotId), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<Slot>(volanieRest, odpoved => JsonConvert.DeserializeObject<Slot>(odpoved));
        }

        /// <summary>
        /// slotId goes in the path and the whole update object in the body.
        /// </summary>
        public static Slot PutSlot(LekarHost lekarHost, SlotUprava slotUprava)
        {
            VolanieRest volanieRest = new VolanieRest("PutSlot", string.Format("/api/kalendar/slot/{0}", slotUprava.slotId), JsonConvert.SerializeObject(slotUprava), "");

            ApiRestHttpClientInit(lekarHost);

            return Put<Slot, SlotUprava>(volanieRest,
                                         odpoved => JsonConvert.DeserializeObject<Slot>(odpoved),
                                         poziadavka => JsonConvert.SerializeObject(poziadavka),
                                         slotUprava);
        }

        /// <summary>
        /// idKalendar and the two dates are optional, as in the other searches, but ajZrusene and
        /// ajRezervacie are always appended, so the query is never empty. Example: no calendar,
        /// both dates at DateTime(1900, 1, 1), false and true give
        /// "?ajZrusene=False&amp;ajRezervacie=True".
        /// </summary>
        public static List<Slot> GetSlotHladaj(LekarHost lekarHost, int _idKalendar, DateTime _zaciatokOd, DateTime _koniecDo, bool _ajZrusene, bool _ajRezervacie)
        {
            string parametre = "";

            if (_idKalendar != 0)
            {
                parametre = string.Format("{0}idKalendar={1}", parametre, _idKalendar);
            }

            if (_zaciatokOd != new DateTime(1900, 1, 1))
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = parametre + "zaciatokOd=" + _zaciatokOd.ToString("yyyy-MM-dd HH:mm");
            }

            if (_koniecDo != new DateTime(1900, 1, 1))
            {
                if (parametre.Trim().Length > 0)
                {
                    parametre += "&";
                }
                parametre = parametre + "koniecDo=" + _koniecDo.ToString("yyyy-MM-dd HH:mm");
            }

            if (parametre.Trim().Length > 0)
            {
                parametre += "&";
            }
            parametre = string.Format("{0}ajZrusene={1}", parametre, _ajZrusene);

            if (parametre.Trim().Length > 0)
            {
                parametre += "&";
            }
            parametre = string.Format("{0}ajRezervacie={1}", parametre, _ajRezervacie);

            if (parametre.Trim().Length > 0)
            {
                parametre = "?" + parametre;
            }

            VolanieRest volanieRest = new VolanieRest("GetSlotHladaj", "/api/kalendar/slot/hladaj/vlastnik" + parametre, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<Slot>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<Slot>>(odpoved));
        }

        /// <summary>
        /// The reply is decoded as a bare JSON integer.
        /// </summary>
        public static int PostSlotGeneruj(LekarHost lekarHost, SlotGenerovanie slotGenerovanie)
        {
            VolanieRest volanieRest = new VolanieRest("PostSlotGeneruj", "/api/kalendar/slot/generuj/", JsonConvert.SerializeObject(slotGenerovanie), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<int, SlotGenerovanie>(volanieRest,
                                              odpoved => JsonConvert.DeserializeObject<int>(odpoved),
                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                              slotGenerovanie);
        }

        /// <summary>
        /// Same body as PostSlotGeneruj on a different endpoint, also returning an integer.
        /// </summary>
        public static int PostSlotGenerujNaplanuj(LekarHost lekarHost, SlotGenerovanie slotGenerovanie)
        {
            VolanieRest volanieRest = new VolanieRest("PostSlotGenerujNaplanuj", "/api/kalendar/slot/naplanuj-generovanie/", JsonConvert.SerializeObject(slotGenerovanie), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<int, SlotGenerovanie>(volanieRest,
                                              odpoved => JsonConvert.DeserializeObject<int>(odpoved),
                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                              slotGenerovanie);
        }

        /// <summary>
        /// A profile id of 0 omits the path segment, so 0 gives "/api/kalendar/migracia/" and 7
        /// gives "/api/kalendar/migracia/7". The body is the empty string serialised as JSON, the
        /// two-character text "\"\"", not an empty body.
        /// </summary>
        public static List<KalendarMigrovany> PostKalendarMigracia(LekarHost lekarHost, int _idProfil)
        {
            string profil = "";

            if (_idProfil != 0)
            {
                profil = _idProfil.ToString();
            }

            VolanieRest volanieRest = new VolanieRest("PostKalendarMigracia", "/api/kalendar/migracia/" + profil, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Post<List<KalendarMigrovany>, string>(volanieRest,
                                                         odpoved => JsonConvert.DeserializeObject<List<KalendarMigrovany>>(odpoved),
                                                         poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                         "");
        }
        #endregion Kalendar

        #region Rezervacie
        public static RezervaciaSlot PostRezervaciaVlastnik(LekarHost lekarHost, RezervaciaSlotVlastnik rezervaciaSlotVlastnik)
        {
            VolanieRest volanieRest = new VolanieRest("PostRezervaciaVlastnik", "/api/kalendar/rezervacia/vlastnik", JsonConvert.SerializeObject(rezervaciaSlotVlastnik), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<RezervaciaSlot, RezervaciaSlotVlastnik>(volanieRest,
                                                                odpoved => JsonConvert.DeserializeObject<RezervaciaSlot>(odpoved),
                                                                poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                rezervaciaSlotVlastnik);
        }

        /// <summary>
        /// The reservation id goes in the path and the whole cancellation object in the body.
        /// </summary>
        public static RezervaciaSlot PutRezervaciaZrusenie(LekarHost lekarHost, RezervaciaZrusenie rezervaciaZrusenie)
        {
            VolanieRest volanieRest = new VolanieRest("PutRezervaciaZrusenie",
                                                      string.Format("/api/kalendar/rezervacia/{0}/zrusenie", rezervaciaZrusenie.idRezervacia),
                                                      JsonConvert.SerializeObject(rezervaciaZrusenie),
                                                      "");

            ApiRestHttpClientInit(lekarHost);

            return Put<RezervaciaSlot, RezervaciaZrusenie>(volanieRest,
                                                           odpoved => JsonConvert.DeserializeObject<RezervaciaSlot>(odpoved),
                                                           poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                           rezervaciaZrusenie);
        }

        /// <summary>
        /// Sends the ids as a JSON array such as [1,2,3] and decodes the reply as an array of
        /// integers.
        /// </summary>
        public static List<int> PostRezervaciaSynchronizovane(LekarHost lekarHost, List<int> rezervacieSynchromizovane)
        {
            VolanieRest volanieRest = new VolanieRest("PostRezervaciaSynchronizovane", "/api/kalendar/rezervacia/synchronizovane/", JsonConvert.SerializeObject(rezervacieSynchromizovane), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<List<int>, List<int>>(volanieRest,
                                              odpoved => JsonConvert.DeserializeObject<List<int>>(odpoved),
                                              poziadavka => JsonConvert.SerializeObject(poziadavka),
                                              rezervacieSynchromizovane);
        }

        /// <summary>
        /// Only idKalendar of the calendar is used.
        /// </summary>
        public static List<RezervaciaSlot> GetRezervaciaNesynchronizovane(LekarHost lekarHost, Kalendar kalendar)
        {
            VolanieRest volanieRest = new VolanieRest("GetRezervaciaNesynchronizovane", string.Format("/api/kalendar/rezervacia/nesynchronizovane/{0}", kalendar.idKalendar), "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<RezervaciaSlot>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<RezervaciaSlot>>(odpoved));
        }

        /// <summary>
        /// zaciatok, koniec and ajZrusene are always sent; idKalendar leads the query only for a
        /// non-null calendar with a positive id. Example: calendar 4 and ajZrusene false give
        /// "idKalendar=4&amp;zaciatok=…&amp;koniec=…&amp;ajZrusene=False" after the path's trailing
        /// "/?".
        /// </summary>
        public static List<RezervaciaSlot> GetRezervaciaVsetky(LekarHost lekarHost, Kalendar kalendar, DateTime zaciatok, DateTime koniec, bool ajZrusene)
        {
            string parametre = "";

            if (kalendar != null && kalendar.idKalendar > 0)
            {
                parametre = string.Format("idKalendar={0}&", kalendar.idKalendar);
            }

            parametre = parametre + "zaciatok=" + zaciatok.ToString("yyyy-MM-dd HH:mm");
            parametre = parametre + "&koniec=" + koniec.ToString("yyyy-MM-dd HH:mm");
            parametre = string.Format("{0}&ajZrusene={1}", parametre, ajZrusene);

            VolanieRest volanieRest = new VolanieRest("GetRezervaciaVsetky", "/api/kalendar/rezervacia/hladaj/lekar/?" + parametre, "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<RezervaciaSlot>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<RezervaciaSlot>>(odpoved));
        }
        #endregion Rezervacie

        #region Sablony
        /// <summary>
        /// Posts to the older template endpoint and returns the reply body as received.
        /// </summary>
        public static string PostSablona(LekarHost lekarHost, OdoslanieSablonyReceptovRequest sablonaReceptov)
        {
            VolanieRest volanieRest = new VolanieRest("PostSablona", "/api/recepty/sablony-receptov/", JsonConvert.SerializeObject(sablonaReceptov), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<string, OdoslanieSablonyReceptovRequest>(volanieRest,
                                                                 odpoved => odpoved,
                                                                 poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                                 sablonaReceptov);
        }

        /// <summary>
        /// Resolves the patient first. With IdWs 0 it looks the patient up by birth number and
        /// e-mail; otherwise it fetches the record by id. The template takes rodnec and email from
        /// the service's record rather than from pacientHost. Each returned item is then added with
        /// Odoslat set to true.
        /// </summary>
        public static SablonaReceptov GetSablona(LekarHost lekarHost, PacientHost pacientHost)
        {
            int pacientId = pacientHost.IdWs;
            Pacient pacient = new Pacient();

            if (pacientId == 0)
            {
                // PostPacientId and GetPacient call ApiRestHttpClientInit themselves, so the later
                // call to it here finds the session already in place.
                pacient = PostPacientId(lekarHost, new IdentifikaciaPacienta(pacientHost.RodneCislo, pacientHost.Mail));
                pacientId = pacient.id;
            }
            else
            {
                pacient.id = pacientId;
                pacient = GetPacient(lekarHost, pacient);
            }

            SablonaReceptov sablona = new SablonaReceptov(pacient.rodnec, pacient.email, new List<SablonaLiek>());

            VolanieRest volanieRest = new VolanieRest("GetSablona", string.Format("/api/recepty/sablony-receptov/pacient/{0}", pacientId), "", "");

            ApiRestHttpClientInit(lekarHost);

            List<SablonaLiek> lieky = Get<List<SablonaLiek>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<SablonaLiek>>(odpoved));

            foreach (SablonaLiek liek in lieky)
            {
                liek.Odoslat = true;
                sablona.lieky.Add(liek);
            }

            return sablona;
        }
        #endregion Sablony

        #region Spravy
        /// <summary>
        /// A reply that decodes to null, such as a JSON null, is replaced by a SpravyInfo built
        /// with a null date, so callers get an object in place of null.
        /// </summary>
        public static SpravyInfo GetSpravaInfo(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("GetSpravaInfo", "/api/v2/spravy/poslednaZmena/", "", "");

            ApiRestHttpClientInit(lekarHost);

            SpravyInfo spravyInfo = Get<SpravyInfo>(volanieRest, odpoved => JsonConvert.DeserializeObject<SpravyInfo>(odpoved));

            if (spravyInfo == null)
            {
                spravyInfo = new SpravyInfo(default(DateTime?));
            }

            return spravyInfo;
        }

        /// <summary>
        /// The contact list is chosen by the bearer token; no id is sent.
        /// </summary>
        public static List<PacientAPoslednaSprava> GetKontakty(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("GetKontakty", "/api/v2/spravy/kontakty/", "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<PacientAPoslednaSprava>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<PacientAPoslednaSprava>>(odpoved));
        }

        public static List<NeprecitanePrehlad> GetNeprecitaneHlavicky(LekarHost lekarHost)
        {
            VolanieRest volanieRest = new VolanieRest("GetNeprecitaneHlavicky", "/api/v2/spravy/lekar-hlavicky/", "", "");

            ApiRestHttpClientInit(lekarHost);

            return Get<List<NeprecitanePrehlad>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<NeprecitanePrehlad>>(odpoved));
        }

        /// <summary>
        /// Fetches the messages of one patient and prepares them for display. The patient id is
        /// pacientHost.IdWs, or comes from a lookup by birth number and e-mail when that is 0. The
        /// reply is a list of per-patient groups; only the first group is used, and an empty list
        /// gives an empty result.
        /// </summary>
        public static List<Sprava> GetSpravyZaPacienta(LekarHost lekarHost, PacientHost pacientHost)
        {
            int pacientId = pacientHost.IdWs;

            if (pacientId == 0)
            {
                Pacient pacient = PostPacientId(lekarHost, new IdentifikaciaPacienta(pacientHost.RodneCislo, pacientHost.Mail));
                pacientId = pacient.id;
            }

            VolanieRest volanieRest = new VolanieRest("GetSpravyZaPacienta", string.Format("/api/v2/spravy/pacient/{0}", pacientId), "", "");

            ApiRestHttpClientInit(lekarHost);

            List<LekarSpravaViewModel> zoznam = Get<List<LekarSpravaViewModel>>(volanieRest, odpoved => JsonConvert.DeserializeObject<List<LekarSpravaViewModel>>(odpoved));

            if (zoznam.Count == 0)
            {
                return new List<Sprava>();
            }

            LekarSpravaViewModel spravyPacienta = zoznam[0];

            foreach (Sprava sprava in spravyPacienta.spravy)
            {
                // Birth numbers are compared with slashes removed, so one written with a slash
                // matches the same digits without it. On a mismatch the content is replaced by a
                // warning showing both numbers and the attachment is dropped.
                if (sprava.pacientRodneCislo.Replace("/", "") != pacientHost.RodneCislo.Replace("/", ""))
                {
                    sprava.obsah = "!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom registrácie pacienta na portáli !!!  "
                                   + pacientHost.RodneCislo.Replace("/", "") + " : " + sprava.pacientRodneCislo.Replace("/", "");
                    sprava.priloha = null;
                }

                // The label shows day and month without leading zeros, a four-digit year, two
                // spaces, then the hour without a leading zero and two-digit minutes.
                sprava.popisok = sprava.datumOdoslania.ToString("d.M.yyyy  H:mm");

                // Content holding both braces is treated as a JSON request. After
                // KonvertujSpecialneZnaky it is parsed into a Ziadost and replaced by readable
                // text, which is empty for unknown request types, and the Ziadost is kept on the
                // message. If parsing throws, the content stays as received. The mismatch warning
                // contains no braces, so a replaced message is never parsed.
                if (sprava.obsah.Contains("{") && sprava.obsah.Contains("}"))
                {
                    try
                    {
                        Ziadost ziadost = JsonConvert.DeserializeObject<Ziadost>(Extension.Extension.KonvertujSpecialneZnaky(sprava.obsah));
                        sprava.obsah = KonvertujJsonNaText(ziadost, sprava.pacientRodneCislo, sprava.pacientPriezvisko, sprava.pacientMeno) ?? "";
                        sprava.ziadost = ziadost;
                    }
                    catch
                    {
                    }
                }
            }

            return spravyPacienta.spravy;
        }

        /// <summary>
        /// Sends a new message and returns the stored message decoded from the reply.
        /// </summary>
        public static Sprava PostNovaSprava(LekarHost lekarHost, PoslanaSprava poslanaSprava)
        {
            VolanieRest volanieRest = new VolanieRest("PostNovaSprava", "/api/v2/spravy/", JsonConvert.SerializeObject(poslanaSprava), "");

            ApiRestHttpClientInit(lekarHost);

            return Post<Sprava, PoslanaSprava>(volanieRest,
                                               odpoved => JsonConvert.DeserializeObject<Sprava>(odpoved),
                                               poziadavka => JsonConvert.SerializeObject(poziadavka),
                                               poslanaSprava);
        }

        /// <summary>
        /// Marks one message as read: the id goes in the path and the body is empty, with the id
        /// text kept only for logs.
        /// </summary>
        public static Sprava PutPotvrdPrecitanuSpravu(LekarHost lekarHost, int idPrecitanejSpravy)
        {
            VolanieRest volanieRest = new VolanieRest("PutPotvrdPrecitanuSpravu", string.Format("/api/v2/spravy/precitane/{0}", idPrecitanejSpravy), idPrecitanejSpravy.ToString(), "");

            ApiRestHttpClientInit(lekarHost);

            return Put<Sprava, int>(volanieRest,
                                    odpoved => JsonConvert.DeserializeObject<Sprava>(odpoved),
                                    poziadavka => "",
                                    idPrecitanejSpravy);
        }

        /// <summary>
        /// The ids of downloaded messages go as a JSON array in the body; the reply is decoded as a
        /// list of Sprava.
        /// </summary>
        public static List<Sprava> PutPotvrdStiahnuteSpravy(LekarHost lekarHost, List<int> stiahnuteSpravy)
        {
            VolanieRest volanieRest = new VolanieRest("PutPotvrdStiahnuteSpravy", "/api/v2/spravy/stiahnute/", JsonConvert.SerializeObject(stiahnuteSpravy), "");

            ApiRestHttpClientInit(lekarHost);

            return Put<List<Sprava>, List<int>>(volanieRest,
                                                odpoved => JsonConvert.DeserializeObject<List<Sprava>>(odpoved),
                                                poziadavka => JsonConvert.SerializeObject(poziadavka),
                                                stiahnuteSpravy);
        }
        #endregion Spravy

        #region Prilohy
        /// <summary>
        /// Downloads an attachment by id and returns its bytes unchanged; GetData also logs the
        /// same body as text.
        /// </summary>
        public static byte[] GetPriloha(LekarHost lekarHost, DokumentNahlad priloha)
        {
            VolanieRest volanieRest = new VolanieRest("GetPriloha", string.Format("/api/dokumenty/{0}", priloha.id), string.Format("{0}", priloha.id), "");

            ApiRestHttpClientInit(lekarHost);

            return GetData<byte[]>(volanieRest, odpoved => odpoved);
        }

        /// <summary>
        /// Same upload flow as PostPotvrdenie, posting to the documents endpoint and decoding the
        /// reply as a list of DokumentNahlad.
        /// </summary>
        public static List<DokumentNahlad> PostPriloha(LekarHost lekarHost, string cestaSubor)
        {
            VolanieRest volanieRest = new VolanieRest("PostPriloha", "/api/dokumenty/", cestaSubor, "");

            ApiRestHttpClientInit(lekarHost);

            byte[] obsahSuboru = File.ReadAllBytes(cestaSubor);

            return PostData<List<DokumentNahlad>>(volanieRest,
                                                  odpoved => JsonConvert.DeserializeObject<List<DokumentNahlad>>(odpoved),
                                                  obsahSuboru,
                                                  cestaSubor);
        }

        /// <summary>
        /// It receives a full file name, not just an extension. MimeMapping looks at the extension
        /// only and gives application/octet-stream for unknown ones, so PostData's
        /// MediaTypeHeaderValue.Parse gets a parseable type.
        /// </summary>
        private static string ContentTypePodlaPripony(string pripona)
        {
            return MimeMapping.GetMimeMapping(pripona);
        }
        #endregion Prilohy
    }
}
