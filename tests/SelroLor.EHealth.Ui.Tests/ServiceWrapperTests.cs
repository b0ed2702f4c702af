using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.EHealth.Ui.Data;
using Xunit;
using Jruz = SelroLor.EHealth.Xsd.Jruz;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// Job 12: the screens' calls through EHealthService, which turns the client's start method
    /// and completed event into a task; answers come from the client's mock path.
    /// </summary>
    [Collection("client")]
    public class ServiceWrapperTests
    {
        [Fact]
        public async Task Job12_PatientIdentifierIsAnsweredThroughTheWrapper()
        {
            var client = await Env.SignedInClientAsync();
            // The registry answers a patient's identifier as an eSID, which the card reads back.
            var crypto = new Iam.Client.EhealthCryptoController();
            var esid = crypto.CreateEsid("1234567890", crypto.GetSamlTokenForHealthProfessional("test"), null);
            client.AddMockResponseXmlString(RequestType.DajJruzIdentifikator,
                Env.Answer(Env.Xml(new Jruz.DajJRUZIdentifikator_Response { Id = new Jruz.II { extension = esid } })));
            var service = new EHealthService(client);

            var patient = await Env.Within(service.DajJruzIdentifikatorPrZsAsync("8001011234"));

            Assert.Equal("1234567890", patient.Value);
        }

        [Fact]
        public async Task ServiceErrorFailsTheTask()
        {
            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.DajZaznamOVysetreni, Env.Answer("", "E100001", "Záznam neexistuje"));
            var service = new EHealthService(client);

            var search = service.DajZaznamOVysetreniAsync(new DajZaznamOVysetreniVstup
            {
                IdPrZs = JruzEntity.PrZs("1234567890"),
                IdVysetrenia = JruzExtId.OdborneVysetrenie("V-2021-0001")
            });

            var error = await Assert.ThrowsAsync<EhException>(() => Env.Within(search));
            Assert.Equal("EHC-99994", error.EhError.Code);
        }
    }
}
