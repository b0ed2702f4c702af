/*
 * Runs the client's four COVID-19 request calls (write, update, get result, cancel) against a
 * local REST server that checks a bearer token, and checks both the answers and what the server
 * received. Each test starts the server in a using block so it stops at the end, points the static
 * client configuration at a new temporary folder and a token, and only then builds the client. The
 * calls are event based: Call subscribes to the completed event, starts the call and waits for the
 * event through Env.Completed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CovidServer;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using Xunit;

namespace SelroLor.EHealth.Tests
{
    /// <summary>
    /// Job 10: COVID-19 test requests over REST, against the stand-in server on the address the
    /// test configuration gives (SelroLor.eHealth.Covid19BaseUri).
    /// </summary>
    [Collection("client")]
    public class CovidTests
    {
        /// <summary>
        /// Typed wrapper over Env.Completed, so each call names its response type once; subscribe
        /// receives the handler that ends the wait.
        /// </summary>
        private static Task<RequestCompletedEventArgs<T>> Call<T>(Action<Action<RequestCompletedEventArgs<T>>> subscribe, Func<Guid> call) =>
            Env.Completed(subscribe, call);

        [Fact]
        public async Task TestRequestIsWrittenUpdatedAnsweredAndCancelled()
        {
            // The server accepts only the token it is given here; the client gets that token for
            // both the test and the production setting, so the chosen environment does not matter.
            using (var server = new CovidStandInServer("http://localhost:58191/", "token-test"))
            {
                server.Start();
                EHealthClient.GlobalConfiguration.ProgramRootDirectory = Env.NewTempDirectory();
                EHealthClient.GlobalConfiguration.CovidConfiguration.ShouldAuthenticate = false;
                EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenTest = "token-test";
                EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenProd = "token-test";
                var client = new EHealthClient();

                // The written request's answer carries the pass that the later update, result and
                // cancel calls refer to.
                var written = await Call<ZapisZiadostNaVysetrenieCovid19Vystup>(h => client.ZapisZiadostNaVysetrenieCovid19Completed += (s, e) => h(e),
                    () => client.ZapisZiadostNaVysetrenieCovid19Async(new ZapisZiadostNaVysetrenieCovid19Vstup
                    {
                        Surname = "Nováková", GivenNames = "Jana", PersonalNumber = "8451011234", DateOfBirth = new DateTime(1984, 1, 1),
                        Sex = Sex.F, OrderedAt = new DateTime(2021, 3, 5, 14, 7, 9)
                    }));
                Assert.False(written.HasError);
                // Each call's traffic log is its own, named by the request's id.
                Assert.Single(Directory.GetFiles(EHealthClient.CommunicationLogPath, "Request.*." + written.MessageId.ToString("D") + ".json"));
                var pass = written.Response.Covid19Pass;
                Assert.False(string.IsNullOrEmpty(pass));
                // TryPeek reads the oldest received request without removing it: its key names the
                // operation and its value holds the JSON fields.
                Assert.True(server.ReceivedRequests.TryPeek(out var sent));
                Assert.Equal("new-pass", sent.Key);
                Assert.Equal("Nováková", (string)sent.Value["vSurname"]);
                // Dates go out as dates only.
                Assert.Equal("2021-03-05", (string)sent.Value["dOrderedAt"]);

                // An update given the pass returns the same pass and no errors.
                var updated = await Call<AktualizujZiadostNaVysetrenieCovid19Vystup>(h => client.AktualizujZiadostNaVysetrenieCovid19Completed += (s, e) => h(e),
                    () => client.AktualizujZiadostNaVysetrenieCovid19Async(new AktualizujZiadostNaVysetrenieCovid19Vstup { Covid19Pass = pass, Surname = "Malá", PersonalNumber = "8451011234" }));
                Assert.Equal(pass, updated.Response.Covid19Pass);
                Assert.Empty(updated.Response.Errors);

                // The result is placed on the server for the pass first, so the lookup by personal
                // number finds it.
                server.AddResult(pass, "PCR", "negative", new DateTime(2021, 3, 6), new DateTime(2021, 3, 7));
                var result = await Call<DajVysledokVysetreniaCovid19Vystup>(h => client.DajVysledokVysetreniaCovid19Completed += (s, e) => h(e),
                    () => client.DajVysledokVysetreniaCovid19Async(new DajVysledokVysetreniaCovid19Vstup { PersonalNumber = "8451011234" }));
                Assert.Equal(pass, result.Response.Covid19Pass);
                Assert.Equal("negative", result.Response.Results.Single().ScreeningFinalResult);

                // The cancel sends only the pass.
                var cancelled = await Call<StornujZiadostNaVysetrenieCovid19Vystup>(h => client.StornujZiadostNaVysetrenieCovid19Completed += (s, e) => h(e),
                    () => client.StornujZiadostNaVysetrenieCovid19Async(new StornujZiadostNaVysetrenieCovid19Vstup { Covid19Pass = pass }));
                // The closure reason is required by the service: its error comes back in the answer.
                Assert.Equal("vClosureReason", cancelled.Response.Errors.Single().Description);
            }
        }

        [Fact]
        public async Task RefusedTokenIsReportedAsSuch()
        {
            // The server expects one token and the client sends another in both settings.
            using (var server = new CovidStandInServer("http://localhost:58191/", "the-right-one"))
            {
                server.Start();
                EHealthClient.GlobalConfiguration.ProgramRootDirectory = Env.NewTempDirectory();
                EHealthClient.GlobalConfiguration.CovidConfiguration.ShouldAuthenticate = false;
                EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenTest = "wrong";
                EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenProd = "wrong";
                var client = new EHealthClient();

                var answer = await Call<DajVysledokVysetreniaCovid19Vystup>(h => client.DajVysledokVysetreniaCovid19Completed += (s, e) => h(e),
                    () => client.DajVysledokVysetreniaCovid19Async(new DajVysledokVysetreniaCovid19Vstup { PersonalNumber = "8451011234" }));
                // The refusal arrives as an EhException in Error, not as errors inside a response,
                // and carries its own code.
                Assert.Equal("EHC-40203", ((EhException)answer.Error).EhError.Code);
            }
        }
    }
}
