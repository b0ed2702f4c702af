using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LekarOnlineRest.Model;
using Xunit;

namespace LekarOnlineRest.Tests
{
    /// <summary>Job 4: the static headless API, one test per group, then the error paths.</summary>
    public class ApiTests
    {
        /// <summary>
        /// Every call below signs in as this one doctor, whom Portal registers on the server before
        /// any test runs.
        /// </summary>
        private static LekarHost Lekar => Portal.Lekar;

        /// <summary>
        /// Creates a calendar with one examination reason named "kontrola". The reservation test
        /// relies on that name and on the reason id the server fills in.
        /// </summary>
        private static Kalendar NovyKalendar(string nazov) => ApiRestHttpClient.PostKalendar(Lekar, new KalendarVytvorenie
        {
            nazov = nazov, popis = "ambulancia", adresa = new AdresaKalendar { ulica = "Hlavná", cislo = "1", mesto = "Košice", psc = "04001" },
            dovodyVysetrenia = new List<KalendarDovodVysetrenia> { new KalendarDovodVysetrenia { nazov = "kontrola", farba = "#00ff00" } },
            maxViditelnyDoBuducnosti = 30, mozneStornoPacientom = true, pocetDniNaStorno = 1
        });

        /// <summary>
        /// After the profile call, ApiRestParametre.User must hold this doctor's id and a non-empty
        /// token.
        /// </summary>
        [Fact]
        public void Prihlasenie_TokenAProfil()
        {
            var lekar = ApiRestHttpClient.GetLekar(Lekar);
            Assert.Equal(Lekar.Login, lekar.login);
            Assert.Equal(lekar.id, ApiRestParametre.User.id);
            Assert.False(string.IsNullOrEmpty(ApiRestParametre.User.token));
        }

        /// <summary>
        /// Setting datumZrusenia in the update cancels the calendar. The list without cancelled
        /// calendars drops it, while the list with them still shows the new name.
        /// </summary>
        [Fact]
        public void Kalendare_VytvorenieUpravaHladanie()
        {
            var kalendar = NovyKalendar("Kalendár A");
            Assert.NotNull(kalendar.dovodyVysetrenia.Single().idKalendarDovodVysetrenia);
            Assert.Equal("Kalendár A", ApiRestHttpClient.GetKalendar(Lekar, kalendar).nazov);

            var uprava = new KalendarUprava { idKalendar = kalendar.idKalendar, nazov = "Kalendár A2", adresa = kalendar.adresa, dovodyVysetrenia = kalendar.dovodyVysetrenia, datumZrusenia = DateTime.Now };
            Assert.NotNull(ApiRestHttpClient.PutKalendar(Lekar, uprava).zrusene);
            Assert.DoesNotContain(ApiRestHttpClient.GetKalendare(Lekar, false), k => k.idKalendar == kalendar.idKalendar);
            Assert.Equal("Kalendár A2", ApiRestHttpClient.GetKalendare(Lekar, true).Single(k => k.idKalendar == kalendar.idKalendar).nazov);
        }

        [Fact]
        public void PracovnaDobaVolnoASloty_Generovanie()
        {
            var kalendar = NovyKalendar("Kalendár B");
            // Picks a Monday 7 to 13 days ahead, so the working hours for weekday 1 apply and the
            // date is never in the past. On a Wednesday, (1 - 3 + 7) % 7 + 7 = 12 days.
            DateTime pondelok = DateTime.Today.AddDays(((int)DayOfWeek.Monday - (int)DateTime.Today.DayOfWeek + 7) % 7 + 7);
            // Working hours 08:00-10:00 with 30-minute slots give four slots per Monday: 08:00,
            // 08:30, 09:00 and 09:30.
            var doba = ApiRestHttpClient.PostPracovnaDoba(Lekar, new PracovnaDobaVytvorenie { idKalendar = kalendar.idKalendar, denVTyzdni = 1, zaciatok = "08:00", koniec = "10:00", dlzkaSlotu = 30, maxPocetRezervacii = 1 });
            Assert.Equal(doba.idKalendarDoba, ApiRestHttpClient.GetPracovnaDobaHladaj(Lekar, new PracovnaDobaHladaj { idKalendar = kalendar.idKalendar, idKalendarDoba = doba.idKalendarDoba }).Single().idKalendarDoba);

            // time off 09:00-10:00 on that Monday leaves 08:00 and 08:30
            var volno = ApiRestHttpClient.PostVolno(Lekar, new VolnoVytvorenie { idKalendar = kalendar.idKalendar, datum = pondelok, datumDo = pondelok, zaciatok = "09:00", koniec = "10:00" }).Single();
            Assert.Equal(volno.idKalendarVolno, ApiRestHttpClient.GetVolnoHladaj(Lekar, kalendar.idKalendar, 0, pondelok, pondelok.AddDays(1)).Single().idKalendarVolno);
            // Generation returns the number of slots it made. The time off removes 09:00 and
            // 09:30, leaving 2.
            Assert.Equal(2, ApiRestHttpClient.PostSlotGeneruj(Lekar, new SlotGenerovanie { idKalendar = kalendar.idKalendar, zaciatok = pondelok, koniec = pondelok.AddDays(1) }));

            // once the time off is gone the rest is generated; existing slots stay
            Assert.NotNull(ApiRestHttpClient.DeleteVolno(Lekar, new Volno { idKalendarVolno = volno.idKalendarVolno }).zrusene);
            // With the time off deleted, generating again adds only the two missing slots, so the
            // count is 2 again and the search below finds all four.
            Assert.Equal(2, ApiRestHttpClient.PostSlotGeneruj(Lekar, new SlotGenerovanie { idKalendar = kalendar.idKalendar, zaciatok = pondelok, koniec = pondelok.AddDays(1) }));
            var sloty = ApiRestHttpClient.GetSlotHladaj(Lekar, kalendar.idKalendar, pondelok, pondelok.AddDays(1), false, false);
            Assert.Equal(new[] { "08:00", "08:30", "09:00", "09:30" }, sloty.Select(s => s.zaciatok.ToString("HH:mm")).ToArray());

            // a slot by hand, then changed and cancelled
            var slot = ApiRestHttpClient.PostSlot(Lekar, new SlotVytvorenie { idKalendar = kalendar.idKalendar, zaciatok = pondelok.AddHours(12), koniec = pondelok.AddHours(12.5), maxPocetRezervacii = 2 });
            // One update both moves the end from 12:30 to 13:00 and cancels the slot. The
            // cancellation shows as zrusene when the slot is read back.
            var upraveny = ApiRestHttpClient.PutSlot(Lekar, new SlotUprava { slotId = slot.idSlot, koniec = pondelok.AddHours(13), zrusit = true });
            Assert.Equal(pondelok.AddHours(13), upraveny.koniec);
            Assert.NotNull(ApiRestHttpClient.GetSlot(Lekar, slot.idSlot).zrusene);
            // With these arguments the test expects five slots: the four generated ones and the
            // cancelled one made by hand.
            Assert.Equal(5, ApiRestHttpClient.GetSlotHladaj(Lekar, kalendar.idKalendar, new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), true, false).Count);
        }

        [Fact]
        public void Rezervacie_VlastnikZrusenieSynchronizacia()
        {
            var kalendar = NovyKalendar("Kalendár C");
            Portal.NovyPacient(out var pacient);
            DateTime zajtra = DateTime.Today.AddDays(1).AddHours(10);

            var rezervacia = ApiRestHttpClient.PostRezervaciaVlastnik(Lekar, new RezervaciaSlotVlastnik
            {
                generovatSlot = true, idKalendar = kalendar.idKalendar, zaciatok = zajtra, koniec = zajtra.AddMinutes(20),
                idPacient = pacient.id, idDovodVysetrenia = kalendar.dovodyVysetrenia[0].idKalendarDovodVysetrenia
            });
            // The reservation carries the reason's name rather than its id, and it carries the
            // patient's birth number.
            Assert.Equal("kontrola", rezervacia.dovodVysetrenia);
            Assert.Equal(pacient.rodnec, rezervacia.pacient.rodnec);

            Assert.Equal(new[] { rezervacia.idRezervacia }, ApiRestHttpClient.GetRezervaciaNesynchronizovane(Lekar, kalendar).Select(r => r.idRezervacia).ToArray());
            // Confirming synchronisation returns the ids it accepted, after which the
            // unsynchronised list for this calendar is empty.
            Assert.Equal(new List<int> { rezervacia.idRezervacia }, ApiRestHttpClient.PostRezervaciaSynchronizovane(Lekar, new List<int> { rezervacia.idRezervacia }));
            Assert.Empty(ApiRestHttpClient.GetRezervaciaNesynchronizovane(Lekar, kalendar));

            // cancelling makes it unsynchronised again; the search (with or without a calendar) sees it only with ajZrusene
            Assert.NotNull(ApiRestHttpClient.PutRezervaciaZrusenie(Lekar, new RezervaciaZrusenie { idRezervacia = rezervacia.idRezervacia }).zrusene);
            Assert.Single(ApiRestHttpClient.GetRezervaciaNesynchronizovane(Lekar, kalendar));
            Assert.DoesNotContain(ApiRestHttpClient.GetRezervaciaVsetky(Lekar, null, zajtra.AddHours(-1), zajtra.AddHours(1), false), r => r.idRezervacia == rezervacia.idRezervacia);
            Assert.Contains(ApiRestHttpClient.GetRezervaciaVsetky(Lekar, kalendar, zajtra.AddHours(-1), zajtra.AddHours(1), true), r => r.idRezervacia == rezervacia.idRezervacia);
        }

        /// <summary>
        /// Two requests from the patient are filed directly on the server. The first is downloaded
        /// and issued; the second is rejected.
        /// </summary>
        [Fact]
        public void Recepty_PoziadavkyVystavenieSpracovanieZamietnutie()
        {
            Portal.NovyPacient(out var pacient);
            int prva = Portal.Server.ReceptOdPacienta(pacient.id, Lekar.Login, "0012345", "LIEK A", "tbl", "1-0-1", 1);
            int druha = Portal.Server.ReceptOdPacienta(pacient.id, Lekar.Login, "0067890", "LIEK B", "tbl", "0-0-1", 2);

            // The v2 list holds requests of every patient, so it is filtered to this patient. The
            // two ids come back in the order they were filed.
            Assert.Equal(new[] { prva, druha }, ApiRestHttpClient.GetReceptyPozadovaneZaLekara_v2(Lekar).Where(r => r.odpisPacienta.pacientId == pacient.id).Select(r => r.idRecept).ToArray());
            var spracovanie = ApiRestHttpClient.PostReceptyPotvrdStiahnutie_v2(Lekar, new SpracovaniePoziadaviekNaReceptRequest_v2
            {
                spracovaneRecepty = new List<ReceptNaSpracovanie_v2> { new ReceptNaSpracovanie_v2 { idReceptu = prva, odpisPacienta = new OdpisPacientaRequest { rodneCislo = pacient.rodnec } } }
            });
            Assert.Equal(1, spracovanie.stiahnuteRecepty.Single().vysledok);

            var vystaveny = ApiRestHttpClient.PostReceptVystavenie_v2(Lekar, new LekarReceptVystavenieRequest_v2 { idReceptPoziadavka = prva, kodReceptu = "RX-1", predpisane = DateTime.Today });
            Assert.Equal("RX-1", vystaveny.kodReceptu);
            Assert.NotNull(vystaveny.potvrdene);
            Assert.NotNull(ApiRestHttpClient.DeleteZamietnutieReceptu_v2(Lekar, druha).zamietnute);
            // Once one request is issued and the other rejected, the doctor's pending list holds
            // none of this patient's requests. The per-patient list still returns both.
            Assert.DoesNotContain(ApiRestHttpClient.GetReceptyPozadovaneZaLekara(Lekar), r => r.pacientId == pacient.id);
            Assert.Equal(2, ApiRestHttpClient.GetReceptyPozadovaneZaPacienta(Lekar, pacient).Count);
        }

        [Fact]
        public void Lekar_RegistraciaUpravaHesloZmazanie()
        {
            // Registering a doctor needs vendor credentials, and these match the vendor Portal
            // registers. These static values stay set for the tests that follow.
            ApiRestParametre.VendorMeno = "dodavatel";
            ApiRestParametre.VendorHeslo = "Vendor-1";
            var novy = ApiRestHttpClient.PostLekar(new RegistraciaLekar { novyLogin = "mudr.kovac", noveHeslo = "Prve-1", meno = "Peter", priezvisko = "Kováč", kodLekara = "A12345" });
            Assert.Equal("A12345", novy.kodLekara);

            // The password change below makes this host stale, so a second host with the new
            // password is used from then on.
            var kovac = new LekarHost("mudr.kovac", "Prve-1");
            Assert.Equal("Košice", ApiRestHttpClient.PutLekar(kovac, new RegistraciaLekarUpdate { mesto = "Košice", kodLekara = "A12345" }).mesto);
            ApiRestHttpClient.PutLekarHeslo(kovac, "Druhe-2");
            var poZmene = new LekarHost("mudr.kovac", "Druhe-2");
            Assert.Equal(novy.id, ApiRestHttpClient.GetLekar(poZmene).id);
            Assert.NotNull(ApiRestHttpClient.DeleteLekar(poZmene).vymazane);
            // the deleted doctor's token is no longer accepted
            Assert.Equal("Nesprávne prihlasovacie meno alebo heslo", Assert.Throws<Exception>(() => ApiRestHttpClient.GetLekar(poZmene)).Message);
        }

        /// <summary>
        /// The counts are filtered by the patient's e-mail, unread only and sent by patients only.
        /// The one message and one prescription request filed here therefore give 1 each.
        /// </summary>
        [Fact]
        public void Statistiky_APotvrdenia()
        {
            Portal.NovyPacient(out var pacient);
            Portal.Server.SpravaOdPacienta(pacient.id, Lekar.Login, "otázka");
            Portal.Server.ReceptOdPacienta(pacient.id, Lekar.Login, "0012345", "LIEK A", "", "", 1);
            var pocty = ApiRestHttpClient.PostLekarPocty(Lekar, new LekarPoctyRequest { email = pacient.email, ibaNeprecitane = true, ibaOdPacientov = true });
            Assert.Equal(1, pocty.spravyLekarPocet);
            Assert.Equal(1, pocty.receptyLekarPocet);

            string subor = Path.Combine(Path.GetTempPath(), "potvrdenie-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(subor, new byte[] { 37, 80, 68, 70 });
            var potvrdenie = ApiRestHttpClient.PostPotvrdenie(Lekar, subor).Single();
            Assert.Equal("application/pdf", potvrdenie.httpContentType);
            // The type is set as the enum's name, and the server sends that name back on the
            // assigned record.
            potvrdenie.potvrdenieTyp = PotvrdenieTyp.VYMENNY_LISTOK.ToString();
            var priradene = ApiRestHttpClient.PutPotvrdenie(Lekar, new PacientHost(pacient.rodnec, "", "", "", "", "", pacient.id), potvrdenie);
            Assert.Equal(pacient.id, priradene.idPacient);
            Assert.Equal("VYMENNY_LISTOK", priradene.potvrdenieTyp);
        }

        [Fact]
        public void Chyby_ApiRestChybaADovodyAZleHeslo()
        {
            // a 4xx answer with data[].reasons: the reasons become the message
            var chyba = Assert.Throws<Exception>(() => ApiRestHttpClient.PostKalendar(Lekar, new KalendarVytvorenie { nazov = "" }));
            // The single reason from the response is followed by two line breaks in the message.
            Assert.Equal("Názov kalendára je povinný\n\n", chyba.Message);
            // without reasons the message itself
            chyba = Assert.Throws<Exception>(() => ApiRestHttpClient.PutPotvrdPrecitanuSpravu(Lekar, -1));
            Assert.Equal("Správa neexistuje", chyba.Message);

            // wrong password: an empty 401
            chyba = Assert.Throws<Exception>(() => ApiRestHttpClient.GetKontakty(new LekarHost(Lekar.Login, "zle-heslo")));
            Assert.Equal("Nesprávne prihlasovacie meno alebo heslo", chyba.Message);
            // A failed sign-in leaves no signed-in user, so the next call must sign in again.
            Assert.Null(ApiRestParametre.User);
        }
    }
}
