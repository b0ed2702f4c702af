/*
 * Wraps event-based calls on the eHealth client (Client) as awaitable methods that return
 * certificates, register identifiers and patient summaries. Each method hands Client.EhCallAsync
 * the same five delegates: one picks the result from the completion event args, one starts the
 * client call with a state object, two attach and detach the matching Completed handler, and one
 * converts a generic handler into the client's own delegate type. Every method logs BEGIN and END
 * at trace level. Any exception is logged and rethrown unchanged. Nothing is logged when Logger is
 * null.
 */
using System;
using System.Threading.Tasks;
using Iam.Client.CryptoController;
using Nito.Mvvm;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using Convert = System.Convert;

namespace SelroLor.EHealth.Ui.Data {
    public partial class EHealthService {

        // Asynchronne varianty

        public async Task<byte[]> DajCovidCertifikatAsync(DajCovidCertifikatVstup input) {
            Logger?.Trace("DajCovidCertifikatAsync BEGIN");
                try {
                    // The add and remove delegates let the handler be attached for this call only
                    // and detached afterwards, so a later call does not receive this one's
                    // completion.
                    var response = await Client.EhCallAsync(
                        e => e.Response,
                        (client, state) => client.DajCovidCertifikat(input, state),
                        (client, handler) => client.DajCovidCertifikatCompleted += handler,
                        (client, handler) => client.DajCovidCertifikatCompleted -= handler,
                        handler => new EHealthClient.DajCovidCertifikatCompletedHandler(handler)
                    );
                    // The document arrives as Base64 text and is returned as raw bytes. If the
                    // response or its Dokument is null, Convert.FromBase64String throws
                    // ArgumentNullException. An invalid string throws FormatException. Both go
                    // through the catch below.
                    return Convert.FromBase64String(response?.Dokument);
                }
                catch (Exception e) {
                    Logger?.Error(e, "DajCovidCertifikatAsync THROW");
                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers still see the failure after it has been logged.
                    throw;
                }
                finally {
                    // Runs on both success and failure, so every BEGIN trace is followed by an END
                    // trace.
                    Logger?.Trace("DajCovidCertifikatAsync END");
                }
        }


        /// <summary>
        /// Vrati jedinecny identifikator zakladneho registra.
        /// </summary>
        public async Task<JruzEntity> DajJruzIdentifikatorAsync(string birthNumber) {
            Logger?.Trace("DajJruzIdentifikatorPrZsAsync BEGIN");
            try {
                // The delegate type is built from handler.Invoke, a method-group conversion,
                // instead of passing the handler directly as the certificate call does.
                var response = await Client.EhCallAsync(
                    e => e.Response,
                    (client, state) => client.DajJruzIdentifikator(birthNumber, state),
                    (client, handler) => client.DajJruzIdentifikatorCompleted += handler,
                    (client, handler) => client.DajJruzIdentifikatorCompleted -= handler,
                    handler => new EHealthClient.DajJruzIdentifikatorCompletedHandler(handler.Invoke)
                );
                // A missing response or identifier yields default(JruzEntity) instead of a null
                // dereference.
                return response?.Identifikator ?? default(JruzEntity);
            }
            catch (Exception e) {
                Logger?.Error(e, "DajJruzIdentifikatorPrZsAsync THROW");
                throw;
            }
            finally {
                Logger?.Trace("DajJruzIdentifikatorPrZsAsync END");
            }
        }


        /// <summary>
        /// Vrati jedinecny identifikator zakladneho registra.
        /// <para>Database: EHealtApi_STG.DajJruzIdentifikatorPrZs</para>
        /// </summary>
        public async Task<JruzEntity> DajJruzIdentifikatorPrZsAsync(string birthNumber) {
            Logger?.Trace("DajJruzIdentifikatorPrZsAsync BEGIN");
            try {
                // ConfigureAwait(false) lets the continuation run without the captured context.
                // The code after the await only reads the response and logs.
                var response = await Client.EhCallAsync(
                    e => e.Response,
                    (client, state) => client.DajJruzIdentifikator(birthNumber, state),
                    (client, handler) => client.DajJruzIdentifikatorCompleted += handler,
                    (client, handler) => client.DajJruzIdentifikatorCompleted -= handler,
                    handler => new EHealthClient.DajJruzIdentifikatorCompletedHandler(handler.Invoke)
                ).ConfigureAwait(false);
                // On a null response this returns the same fallback as DajJruzIdentifikatorAsync.
                return response?.Identifikator ?? default(JruzEntity);
            }
            catch (Exception e) {
                Logger?.Error(e, "DajJruzIdentifikatorPrZsAsync THROW");
                throw;
            }
            finally {
                Logger?.Trace("DajJruzIdentifikatorPrZsAsync END");
            }
        }

        /// <summary>
        /// Vrati jedinecny identifikator zakladneho registra.<para />
        /// Database: EHealtApi_STG.DajJruzIdentifikatorPrZs
        /// </summary>
        public async Task<JruzEntity?> DajJruzIdentifikatorZPrAsync(string healthProCode) {
            Logger?.Trace("DajJruzIdentifikatorZPrAsync BEGIN");
            try {
                // This starts DajJruzIdentifikatorZPr with a health-professional code but
                // subscribes to DajJruzIdentifikatorCompleted, so completion arrives through that
                // shared event and its handler type.
                var response = await Client.EhCallAsync(
                    e => e.Response,
                    (client, state) => client.DajJruzIdentifikatorZPr(healthProCode, state),
                    (client, handler) => client.DajJruzIdentifikatorCompleted += handler,
                    (client, handler) => client.DajJruzIdentifikatorCompleted -= handler,
                    handler => new EHealthClient.DajJruzIdentifikatorCompletedHandler(handler.Invoke)
                );
                // The return type is nullable, so a missing response or identifier is passed to
                // the caller as null with no fallback value.
                return response?.Identifikator;
            }
            catch (Exception e) {
                Logger?.Error(e, "DajJruzIdentifikatorZPrAsync THROW");
                throw;
            }
            finally {
                Logger?.Trace("DajJruzIdentifikatorZPrAsync END");
            }
        }


        /// <summary>
        /// Vrati zaznam pacienta zo zakladneho registra podla zadanych kriterii.
        /// <para>Database: EHealtApi_STG.DajPacientskySumar</para>
        /// </summary>
        public async Task<DajPacientskySumarVystup> DajPacientskySumarAsync(DajPacientskySumarVstup searchCriteria) {
            Logger?.Trace("DajPacientskySumarAsync BEGIN");
            try {
                // The whole response object from e.Response is returned as is. Callers must handle
                // whatever null or partial content the service sends.
                return await Client.EhCallAsync(
                    e => e.Response,
                    (client, state) => client.DajPacientskySumar(searchCriteria, state),
                    (client, handler) => client.DajPacientskySumarCompleted += handler,
                    (client, handler) => client.DajPacientskySumarCompleted -= handler,
                    handler => new EHealthClient.DajPacientskySumarCompletedHandler(handler)
                );
            }
            catch (Exception e) {
                Logger?.Error(e, "DajPacientskySumarAsync THROW");
                throw;
            }
            finally {
                Logger?.Trace("DajPacientskySumarAsync END");
            }
        }

        /// <summary>
        /// <para>Database: EHealtApi.DajPacientskySumarEds</para>
        /// </summary>
        public async Task<DajPacientskySumarEdsVystup> DajPacientskySumarEdsAsync(DajPacientskySumarEdsVstup searchCriteria) {
            Logger?.Trace("DajPacientskySumarEdsAsync BEGIN");
            try {
                // Follows the same pattern as DajPacientskySumarAsync, using the EDS request, its
                // own event and its own handler type.
                return await Client.EhCallAsync(
                    e => e.Response,
                    (client, state) => client.DajPacientskySumarEds(searchCriteria, state),
                    (client, handler) => client.DajPacientskySumarEdsCompleted += handler,
                    (client, handler) => client.DajPacientskySumarEdsCompleted -= handler,
                    handler => new EHealthClient.DajPacientskySumarEdsCompletedHandler(handler)
                );
            }
            catch (Exception e) {
                Logger?.Error(e, "DajPacientskySumarEdsAsync THROW");
                throw;
            }
            finally {
                Logger?.Trace("DajPacientskySumarEdsAsync END");
            }
        }
        }
}
