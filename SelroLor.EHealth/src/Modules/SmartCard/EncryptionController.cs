/*
 * Web API endpoint that signs a posted XML document through
 * EpzpManager.SignXmlByHealthProfessional and writes the signed text back as the response body.
 * The user may first have to approve the document in the visualizer. Failures are turned into
 * HttpException with status 403 or 500.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using EmbedIO;
using EmbedIO.Routing;
using EmbedIO.WebApi;
using NLog;

namespace SelroLor.EHealth.Modules.SmartCard
{
    public class EncryptionController : WebApiController
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly ISignXmlVisualizer _signXmlVisualizer;
        /// <summary>
        /// Starts true. The constructor changes it only when the environment setting is exactly
        /// PREPROD and the visualizer setting parses as a boolean; for example, "false" turns the
        /// preview off.
        /// </summary>
        private readonly bool _showVisualizer = true;

        public EncryptionController(ISignXmlVisualizer signXmlVisualizer)
        {
            _signXmlVisualizer = signXmlVisualizer;
            try
            {
                var environment = ConfigurationManager.AppSettings.Get("SelroLor.eHealth.Environment");
                if (environment != "PREPROD")
                {
                    return;
                }

                var showVizualizer = ConfigurationManager.AppSettings.Get("SelroLor.eHealth.SmartCardManager.ShowVisualizer");
                if (bool.TryParse(showVizualizer, out var show))
                {
                    _showVisualizer = show;
                }
            }
            catch (Exception e)
            {
                // A configuration read error is logged and the default is kept, so construction
                // does not fail on configuration.
                Logger.Error(e);
            }
        }

        [Route(HttpVerbs.Post, "/crypto/signxmldocument")]
        public async Task SignXmlDocumentByHealthProfessional()
        {
            string data = await HttpContext.GetRequestBodyAsStringAsync().ConfigureAwait(false);

            string signedData;
            try
            {
                // Without the visualizer the document is signed directly; with it, signing happens
                // only when the user accepts, otherwise a 403 is thrown.
                if (!_showVisualizer)
                {
                    signedData = EpzpManager.SignXmlByHealthProfessional(data);

                }
                else if (await _signXmlVisualizer.ShowDocumentAndGetResultAsync(data).ConfigureAwait(false))
                {
                    signedData = EpzpManager.SignXmlByHealthProfessional(data);
                }
                else
                {
                    throw new HttpException(HttpStatusCode.Forbidden, "Podpisovanie žiadosti bolo zamietnuté používateľom.");
                }
            }
            catch (HttpException)
            {
                // Rethrown unchanged so the 403 refusal is not rewrapped as a 500 by the general
                // catch below.
                throw;
            }
            catch (EhException ehException)
            {
                // EHC-10201 maps to 403; every other EhError, and any other exception, becomes 500
                // with the exception message.
                if (ehException.EhError.Code == "EHC-10201")
                {
                    throw new HttpException(HttpStatusCode.Forbidden, ehException.Message);
                }
                throw new HttpException(HttpStatusCode.InternalServerError, ehException.Message);
            }
            catch (Exception exception)
            {
                throw new HttpException(HttpStatusCode.InternalServerError, exception.Message);
            }



            // The signed string is written to the output stream as UTF-8 bytes.
            Response.Headers.Add("Content-Type", "application/xhtml");
            var responseByteBuffer = Encoding.UTF8.GetBytes(signedData);
            await Response.OutputStream.WriteAsync(responseByteBuffer, 0, responseByteBuffer.Length).ConfigureAwait(false);
        }

    }
}
