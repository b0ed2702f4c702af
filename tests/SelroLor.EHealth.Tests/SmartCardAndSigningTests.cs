/*
 * Tests the smart-card manager's local HTTP signing service, and the card calls when no reader is
 * present. Visualizer records each document it is asked to show and returns a fixed answer.
 * ManagerWithDoctorCard sets ActiveDoctorCard through reflection before starting the server on a
 * port picked by FreePort. PostAsync posts XML to the signing URL, retrying while the server is
 * still starting. A refusal from the user gives 403; agreement goes on to the card and gives 500
 * with the EHC-10206 message. The last test sets up the manager through a client and checks the
 * error codes of the static card calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BspConsulting.Security.SmartCards;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using Xunit;

namespace SelroLor.EHealth.Tests
{
    /// <summary>
    /// Jobs 13 and 15: the local signing service of the smart-card manager, and the card path over
    /// the stand-ins (no reader, no card).
    /// </summary>
    [Collection("client")]
    public class SmartCardAndSigningTests
    {
        /// <summary>The host's visualizer (004's EHealthConnector shows the document and asks the user).</summary>
        private sealed class Visualizer : ISignXmlVisualizer
        {
            /// <summary>
            /// The answer given for every document, so one instance always refuses or always
            /// agrees.
            /// </summary>
            private readonly bool _answer;
            public readonly List<string> Shown = new List<string>();

            public Visualizer(bool answer) { _answer = answer; }

            /// <summary>
            /// Records the exact XML received, which lets the tests compare it with the posted
            /// body.
            /// </summary>
            public Task<bool> ShowDocumentAndGetResultAsync(string xmlDocument)
            {
                Shown.Add(xmlDocument);
                return Task.FromResult(_answer);
            }
        }

        private static async Task<(HttpStatusCode, string)> PostAsync(int port, string xml)
        {
            using (var http = new HttpClient())
            {
                // Connection errors are retried every 100 ms. Attempts 0 to 99 are caught; the
                // exception from attempt 100 fails the filter and propagates, so the wait ends
                // after about 10 seconds.
                for (var attempt = 0; ; attempt++)
                {
                    try
                    {
                        // Posts the XML as UTF-8 application/xml and returns the status code and
                        // body without checking for success, since the tests expect error
                        // statuses.
                        var response = await http.PostAsync($"http://localhost:{port}/crypto/signxmldocument", new StringContent(xml, Encoding.UTF8, "application/xml"));
                        return (response.StatusCode, await response.Content.ReadAsStringAsync());
                    }
                    catch (HttpRequestException) when (attempt < 100)
                    {
                        await Task.Delay(100); // the server starts on a background task
                    }
                }
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port; the listener is stopped so the
            // manager can bind that port.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A doctor's card was read: the manager starts its server for it.</summary>
        private static EHealthSmartCardManager ManagerWithDoctorCard(ISignXmlVisualizer visualizer, int port)
        {
            var manager = new EHealthSmartCardManager(visualizer, false, port);
            // ActiveDoctorCard is set through reflection with a card in "Reader 0", so the server
            // starts as if a doctor's card had been read.
            typeof(EHealthSmartCardManager).GetProperty(nameof(EHealthSmartCardManager.ActiveDoctorCard))
                .SetValue(manager, new SmartCard("Reader 0", "3B-7F-96-00-00-80-31-80-65", "MUDr. Test"));
            // The server is started only after the card is set.
            manager.StartServer();
            return manager;
        }

        [Fact]
        public async Task SigningServiceShowsTheDocumentAndAnswersTheUsersRefusal()
        {
            var visualizer = new Visualizer(false);
            var port = FreePort();
            var manager = ManagerWithDoctorCard(visualizer, port);
            try
            {
                // The body includes non-ASCII text, so the check on Shown also confirms the UTF-8
                // body reaches the visualizer unchanged.
                var (status, body) = await PostAsync(port, "<Dokument><Text>Podpíš ma</Text></Dokument>");
                Assert.True(manager.IsServerRunning);
                Assert.Equal(HttpStatusCode.Forbidden, status);
                // After a refusal the document is never signed: the service answers 403 and the
                // body says the user declined.
                Assert.Contains("zamietnuté používateľom", body);
                Assert.Equal("<Dokument><Text>Podpíš ma</Text></Dokument>", Assert.Single(visualizer.Shown));
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails; the check after
                // it shows StopServer also clears IsServerRunning.
                manager.StopServer();
            }
            Assert.False(manager.IsServerRunning);
        }

        [Fact]
        public async Task SigningServiceReportsTheMissingReaderWhenTheUserAgrees()
        {
            var port = FreePort();
            var manager = ManagerWithDoctorCard(new Visualizer(true), port);
            try
            {
                var (status, body) = await PostAsync(port, "<Dokument/>");
                Assert.Equal(HttpStatusCode.InternalServerError, status);
                // Once the user agrees, signing needs the card, and with no reader the body is
                // exactly the message text for EHC-10206.
                Assert.Equal(EhErrorManager.GetErrorMessage("EHC-10206"), body);
            }
            finally
            {
                manager.StopServer();
            }
        }

        [Fact]
        public async Task WithoutReaderTheManagerFindsNoCardAndTheCardCallsSayWhy()
        {
            var states = new List<SmartCardEventArgs>();
            var client = new EHealthClient();
            // No reader is present, so the manager starts without finding a card.
            await client.InitializeSmartCardManagerAsync(new Visualizer(true));
            // Subscribed after setup; the empty list below means no card event followed it.
            client.EHealthSmartCardManager.SmartCardStateChanged += (sender, e) => states.Add(e);

            Assert.True(client.EHealthSmartCardManager.IsInitialized);
            Assert.Null(client.EHealthSmartCardManager.ActiveDoctorCard);
            Assert.Null(client.ActiveHealthProfessionalCardInformations);
            Assert.False(client.HasCard);
            Assert.Empty(states);

            // Without a reader, the static EpzpManager calls throw EHC-10206, and wrapping into an
            // SDS envelope throws EHC-10212.
            Assert.Equal("EHC-10206", Assert.Throws<EhException>(() => EpzpManager.GetHealthProfessionalIdentifier()).EhError.Code);
            Assert.Equal("EHC-10206", Assert.Throws<EhException>(() => EpzpManager.SignXmlByHealthProfessional("<a/>")).EhError.Code);
            Assert.Equal("EHC-10212", Assert.Throws<EhException>(() => EpzpManager.WrapWithSdsEnvelopeAndEncrypt("<a/>")).EhError.Code);
            var eid = await Assert.ThrowsAsync<EhException>(() => EidManager.GetPatientInformationsAsync());
            // Only a non-empty error code is checked for the eID read.
            Assert.False(string.IsNullOrEmpty(eid.EhError.Code));
            Assert.NotNull(CryptoController.Instance);
        }
    }
}
