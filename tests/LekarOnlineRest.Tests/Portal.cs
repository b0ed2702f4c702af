using System;
using System.IO;
using LekarOnlineRest;
using LekarOnlineRest.Model;
using LekarOnlineServer;
using Xunit;

// ApiRestHttpClient keeps one static client and one signed-in doctor: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LekarOnlineRest.Tests
{
    /// <summary>
    /// Starts the portal stand-in once on a free localhost port and points RestUrl in
    /// LekarOnlineRest.dll.config (beside the built LekarOnlineRest.dll) at it.
    /// </summary>
    public static class Portal
    {
        public static readonly PortalServer Server;
        public static readonly LekarHost Lekar = new LekarHost("mudr.novak", "Heslo-1");

        static Portal()
        {
            Server = new PortalServer();
            Server.PridajLekara(Lekar.Login, Lekar.Heslo, "Ján", "Novák");
            Server.PridajVendora("dodavatel", "Vendor-1");
            Server.Start(0);

            string dll = Uri.UnescapeDataString(new UriBuilder(typeof(ApiRestHttpClient).Assembly.CodeBase).Path);
            File.WriteAllText(dll + ".config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"RestUrl\" value=\"" + Server.Url + "\" /><add key=\"LogujWS\" value=\"0\" />" +
                "</appSettings></configuration>");
            Assert.Equal(Server.Url, Konfiguracia.DajKonfiguraciu().RestUrl);
        }

        private static int dalsi = 0;

        /// <summary>A newly registered patient with a birth number of its own.</summary>
        public static PacientHost NovyPacient(out Pacient pacient)
        {
            int n = System.Threading.Interlocked.Increment(ref dalsi);
            string rc = string.Format("80{0:D4}/{1:D4}", n, 1000 + n);
            pacient = Server.PridajPacienta(rc, "pacient" + n + "@example.test", "Eva", "Pacientka" + n);
            return new PacientHost(rc, "K" + n, pacient.priezvisko, pacient.meno, pacient.email, "0900000000", 0);
        }
    }
}
