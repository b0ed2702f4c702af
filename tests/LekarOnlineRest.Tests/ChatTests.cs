/*
 * Files patient-side data straight on Portal.Server, then reads and answers it through
 * ApiRestHttpClient as the doctor. The message tests follow contacts and unread headers, download
 * and read confirmations, and uploading an attachment before the reply that refers to it. They
 * also check masking when the host's birth number differs from the patient's. Templates and
 * invitations are sent and then read back for a patient who is new in each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LekarOnlineRest.Extension;
using LekarOnlineRest.Model;
using Newtonsoft.Json;
using Xunit;

namespace LekarOnlineRest.Tests
{
    /// <summary>Jobs 1-3 (chat, prescription template, invitations): the REST calls the view models make.</summary>
    public class ChatTests
    {
        private static LekarHost Lekar => Portal.Lekar;

        [Fact]
        public void Chat_KontaktyNeprecitaneSpravyPrilohaAOdpoved()
        {
            // NovyPacient returns both the host the client code uses and the patient record as the
            // server holds it.
            var pacientHost = Portal.NovyPacient(out var pacient);
            Portal.Server.SpravaOdPacienta(pacient.id, Lekar.Login, "Dobrý deň, posielam výsledky", "vysledky.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 vysledky"));

            var kontakt = ApiRestHttpClient.GetKontakty(Lekar).Single(k => k.id == pacient.id);
            Assert.Equal(pacient.rodnec, kontakt.rodnec);
            Assert.Equal(1, kontakt.neprecitanych);
            // One message with an attachment counts as one unread item in both the contact list
            // and the header list.
            Assert.Equal(1, ApiRestHttpClient.GetNeprecitaneHlavicky(Lekar).Single(h => h.pacientId == pacient.id).neprecitanych);
            // The last change must fall within the last five minutes, which places it in this test
            // run.
            Assert.True(ApiRestHttpClient.GetSpravaInfo(Lekar).poslednaZmena > DateTime.Now.AddMinutes(-5));

            // IdWs 0: the patient is looked up by birth number and e-mail first (PostPacientId)
            var spravy = ApiRestHttpClient.GetSpravyZaPacienta(Lekar, pacientHost);
            var prijata = Assert.Single(spravy);
            Assert.True(prijata.odoslalPacient);
            // The attachment is downloaded by the entry listed on the message and compared as
            // ASCII text.
            byte[] priloha = ApiRestHttpClient.GetPriloha(Lekar, prijata.priloha.Single());
            Assert.Equal("%PDF-1.4 vysledky", Encoding.ASCII.GetString(priloha));

            // marked downloaded and read, as OznacSpravyPrecitane does
            Assert.NotNull(ApiRestHttpClient.PutPotvrdStiahnuteSpravy(Lekar, new List<int> { prijata.id }).Single().datumDorucenia);
            Assert.NotNull(ApiRestHttpClient.PutPotvrdPrecitanuSpravu(Lekar, prijata.id).datumPrecitania);
            // After the read confirmation, the header for this patient shows zero unread.
            Assert.Equal(0, ApiRestHttpClient.GetNeprecitaneHlavicky(Lekar).Single(h => h.pacientId == pacient.id).neprecitanych);

            // reply with an attachment, as NovaSpravaPosli does: PostPriloha, then PostNovaSprava
            string subor = Path.Combine(Path.GetTempPath(), "odpoved-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(subor, "odporúčanie");
            var nahrane = ApiRestHttpClient.PostPriloha(Lekar, subor).Single();
            Assert.Equal(".txt", nahrane.typ);
            // The reply is addressed by the signed-in doctor's id, the patient's e-mail and the
            // birth number hashed with HashRodneCislo. It carries the id the upload returned.
            var odoslana = ApiRestHttpClient.PostNovaSprava(Lekar, new PoslanaSprava(ApiRestParametre.User.id, null, pacientHost.Mail, pacientHost.RodneCislo.HashRodneCislo(), "Ďakujem, v prílohe odporúčanie", new List<int> { nahrane.id }));
            Assert.False(odoslana.odoslalPacient);
            Assert.Equal(pacient.id, odoslana.pacientId);

            // This host carries the patient's id in its last argument, where pacientHost has 0.
            var poOdoslani = ApiRestHttpClient.GetSpravyZaPacienta(Lekar, new PacientHost(pacientHost.RodneCislo, "", "", "", "", "", pacient.id));
            Assert.Equal(2, poOdoslani.Count);
            // The reply comes second, and its attachment is decoded as UTF-8 because
            // File.WriteAllText wrote it that way.
            Assert.Equal("odporúčanie", Encoding.UTF8.GetString(ApiRestHttpClient.GetPriloha(Lekar, poOdoslani[1].priloha.Single())));
        }

        [Fact]
        public void Chat_ZiadostVSpraveAInyPacient()
        {
            var pacientHost = Portal.NovyPacient(out var pacient);
            var ziadost = new Ziadost { typZiadosti = "Žiadosť o pandemickú PN", dovodPN = "karanténa", rodneCislo = pacient.rodnec, datumZaciatku = DateTime.Today, telefon = "0900111222" };
            Portal.Server.SpravaOdPacienta(pacient.id, Lekar.Login, JsonConvert.SerializeObject(ziadost));

            // a JSON request in a message becomes a Ziadost with readable text
            var sprava = ApiRestHttpClient.GetSpravyZaPacienta(Lekar, pacientHost).Single();
            Assert.Equal("Žiadosť o pandemickú PN", sprava.ziadost.typZiadosti);
            // The readable content starts with the request type line, with the birth number on the
            // next line.
            Assert.StartsWith("Typ žiadosti: Žiadosť o pandemickú PN\r\n" + pacient.rodnec, sprava.obsah);

            // the host's patient has another birth number: the content is masked
            var inyHost = new PacientHost("111111/1111", "", "", "", "", "", pacient.id);
            var maskovana = ApiRestHttpClient.GetSpravyZaPacienta(Lekar, inyHost).Single();
            Assert.StartsWith("!!! Rodné číslo pacienta", maskovana.obsah);
            // A masked message carries no attachments either.
            Assert.Null(maskovana.priloha);
        }

        [Fact]
        public void SablonaReceptov_OdoslanieANacitanie()
        {
            var pacientHost = Portal.NovyPacient(out var pacient);
            // Two drugs go into one template, and the read-back must list them in this order.
            var lieky = new List<SablonaLiek>
            {
                new SablonaLiek("0012345", "LIEK A", "tbl 30x10mg", DateTime.Today.AddDays(-30), "1-0-1", 2, true),
                new SablonaLiek("0067890", "LIEK B", "tbl 20x5mg", DateTime.Today.AddDays(-60), "0-0-1", 1, true)
            };
            ApiRestHttpClient.PostSablonaOdosli(Lekar, new OdoslanieSablonyReceptovRequest(new SablonaReceptov(pacientHost.RodneCislo, pacientHost.Mail, lieky)));

            // Read back by id, e-mail and birth number, each returned row names the patient by
            // that birth number.
            var sablona = ApiRestHttpClient.PostSablonaReceptovDaj(Lekar, new OdpisPacientaRequest { pacientId = pacient.id, email = pacient.email, rodneCislo = pacientHost.RodneCislo });
            Assert.Equal(new[] { "LIEK A", "LIEK B" }, sablona.Select(r => r.nazov).ToArray());
            Assert.All(sablona, r => Assert.Equal(pacientHost.RodneCislo, r.odpisPacienta.rodneCislo));
        }

        [Fact]
        public void Pozvanka_SoSablonouABezSablony()
        {
            var pacientHost = Portal.NovyPacient(out var pacient);
            // The key is the last four characters of the birth number, e.g. "1003" for
            // "800003/1003".
            string kluc = pacientHost.RodneCislo.Substring(pacientHost.RodneCislo.Length - 4, 4);
            var sablona = new SablonaReceptov(pacientHost.RodneCislo, pacientHost.Mail, new List<SablonaLiek> { new SablonaLiek("0012345", "LIEK A", "", DateTime.Today, "1-0-0", 1, true) });

            // the portal answers a bare true (not the JSON string "true")
            Assert.Equal("true", ApiRestHttpClient.PostPozvanka(Lekar, new OdoslaniePozvankyRequest(pacientHost.Mail, kluc, sablona)));
            Assert.Equal("true", ApiRestHttpClient.PostPozvanka(Lekar, new OdoslaniePozvankyRequest(pacientHost.Mail, kluc, null)));
            // Both invitations, with and without a template, are recorded on the server under this
            // e-mail and key.
            Assert.Equal(2, Portal.Server.Pozvanky.Count(p => p.Email == pacientHost.Mail && p.Kluc == kluc));
            // the template sent with the invitation is the patient's template
            Assert.Equal("LIEK A", ApiRestHttpClient.PostSablonaReceptovDaj(Lekar, new OdpisPacientaRequest { pacientId = pacient.id }).Single().nazov);

            // any other answer is the failure text the window shows
            Assert.NotEqual("true", ApiRestHttpClient.PostPozvanka(Lekar, new OdoslaniePozvankyRequest("", kluc, null)));
        }
    }
}
