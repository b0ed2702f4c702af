/*
 * Main reads the arguments, creates the doctor account and the in-memory data provider, and makes
 * a patient with a time-derived birth number and two past prescriptions. It then either opens the
 * windows or runs Bezhlavo. Bezhlavo first acts as the patient through plain HTTP posts, then as
 * the doctor through ApiRestHttpClient. The order matters: the patient's message and prescription
 * request must exist before the doctor reads them. The portal id taken from the messages is also
 * needed by the later template read and reservation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using LekarOnlineRest;
using LekarOnlineRest.Extension;
using LekarOnlineRest.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LekarOnlineHost
{
    /// <summary>
    /// LekarOnlineHost.exe [-headless] [login heslo]
    /// The portal address is RestUrl in LekarOnlineRest.dll.config beside LekarOnlineRest.dll.
    /// Without -headless the host opens the windows (WPF, Windows only); with -headless it calls the
    /// static REST API and, to have something to work with, plays the patient through the stand-in's /stub/ calls.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // TrimStart removes any number of leading '-' or '/' and the comparison ignores case,
            // so "-headless", "--Headless" and "/headless" all select the headless path.
            bool headless = args.Any(a => a.TrimStart('-', '/').Equals("headless", StringComparison.OrdinalIgnoreCase));
            // Only arguments not starting with '-' count as credentials, taken in order as login
            // then password.
            string[] udaje = args.Where(a => !a.StartsWith("-")).ToArray();
            // A missing login or password falls back to a fixed default, so the program also runs
            // with no arguments.
            var lekar = new LekarHost(udaje.Length > 0 ? udaje[0] : "mudr.novak", udaje.Length > 1 ? udaje[1] : "Heslo-1");
            var provider = new HostDataProvider();

            // Any exception from building the patient, the HTTP calls or the windows ends here:
            // its message goes to standard error and the exit code is 1 instead of 0.
            try
            {
                var pacient = PacientNaPortali(provider);
                if (headless)
                    Bezhlavo(provider, lekar, pacient);
                else
                    Okna.Otvor(provider, lekar, pacient);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Chyba: " + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Read from the configuration on every access, so each request builds its address from the
        /// current RestUrl.
        /// </summary>
        private static string Url => Konfiguracia.DajKonfiguraciu().RestUrl;

        /// <summary>The patient side of the portal, through the stand-in's /stub/ calls.</summary>
        private static JToken Pacient(string cesta, object telo)
        {
            // Each call creates and disposes its own HttpClient. The body is the anonymous object
            // serialized to JSON and sent as UTF-8.
            using (var http = new HttpClient())
            {
                // .Result blocks until the response arrives, which keeps this console path
                // synchronous.
                var odpoved = http.PostAsync(Url + cesta, new StringContent(JsonConvert.SerializeObject(telo), Encoding.UTF8, "application/json")).Result;
                string text = odpoved.Content.ReadAsStringAsync().Result;
                // A non-success status throws with the path and the response text, which Main then
                // prints.
                if (!odpoved.IsSuccessStatusCode)
                    throw new Exception(cesta + ": " + text);
                return JToken.Parse(text);
            }
        }

        /// <summary>A patient of the practice who registers on the portal; the host knows the past prescriptions.</summary>
        private static PacientHost PacientNaPortali(HostDataProvider provider)
        {
            // For second 7, millisecond 250 and minute 12, the first part is 700000 + 7000 + 250 =
            // 707250 and the second is 12·100 + 7 = 1207, giving "707250/1207".
            string rc = string.Format("{0:D6}/{1:D4}", 700000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond, DateTime.Now.Minute * 100 + DateTime.Now.Second);
            var pacient = new PacientHost(rc, "K-" + rc.Replace("/", ""), "Mrkvičková", "Mária", "maria." + rc.Replace("/", "") + "@example.test", "0900123456", 0);
            // Keyed by the birth number without its slash, the same form HostDataProvider strips
            // it to, so the template and past-prescription lookups find this list.
            provider.Predpisy[rc.Replace("/", "")] = new List<SablonaLiek>
            {
                new SablonaLiek("0012345", "LIEK A", "tbl 30x10mg", DateTime.Today.AddDays(-30), "1-0-1", 2, true),
                new SablonaLiek("0067890", "LIEK B", "tbl 20x5mg", DateTime.Today.AddDays(-200), "0-0-1", 1, false)
            };
            return pacient;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Bezhlavo(HostDataProvider provider, LekarHost lekar, PacientHost pacientHost)
        {
            // Shows which portal address all the following calls use.
            Console.WriteLine("Portál: " + Url);

            // the patient registers, writes with an attachment and asks for a prescription
            int pacientId = (int)Pacient("/stub/pacient", new { rodnec = pacientHost.RodneCislo, email = pacientHost.Mail, meno = pacientHost.Meno, priezvisko = pacientHost.Priezvisko })["id"];
            // The attachment is a short text encoded as UTF-8 and then Base64. GetPriloha later
            // returns those bytes, and decoding them as UTF-8 prints the same text.
            Pacient("/stub/pacient/" + pacientId + "/sprava", new { lekarLogin = lekar.Login, obsah = "Dobrý deň, posielam výsledky.", prilohaNazov = "vysledky.txt", prilohaBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("CRP 3 mg/l")) });
            // Posted before any doctor-side call, so the prescription requests fetched at the end
            // can include it.
            Pacient("/stub/pacient/" + pacientId + "/recept", new { lekarLogin = lekar.Login, kod = "0012345", nazov = "LIEK A", doplnok = "tbl 30x10mg", davkovanie = "1-0-1", pocetBaleni = 2 });

            // 1. chat: the calls SpravyVm makes
            ApiRestHttpClient.ApiRestHttpClientInit(lekar);
            // ApiRestParametre.User is read only after ApiRestHttpClientInit has run; its id is
            // also the sender of the reply further down.
            Console.WriteLine("Prihlásený: " + ApiRestParametre.User.username + " (id " + ApiRestParametre.User.id + ")");
            var kontakty = ApiRestHttpClient.GetKontakty(lekar);
            Console.WriteLine("Kontakty: " + string.Join(", ", kontakty.Select(k => k.priezvisko + " (" + k.neprecitanych + " nových)")));
            Console.WriteLine("Neprečítané: " + ApiRestHttpClient.GetNeprecitaneHlavicky(lekar).Sum(h => h.neprecitanych));
            var spravy = ApiRestHttpClient.GetSpravyZaPacienta(lekar, pacientHost);
            // The portal's id for this patient comes from the first message, and First throws if
            // there is none. The template read and the reservation use IdWs, so this must run
            // before them.
            pacientHost.IdWs = spravy.First().pacientId;
            // Every fetched message is confirmed as downloaded, but only unread ones sent by the
            // patient are marked as read.
            ApiRestHttpClient.PutPotvrdStiahnuteSpravy(lekar, spravy.Select(s => s.id).ToList());
            foreach (var s in spravy.Where(s => s.odoslalPacient && s.datumPrecitania == null))
                ApiRestHttpClient.PutPotvrdPrecitanuSpravu(lekar, s.id);
            foreach (var s in spravy)
            {
                Console.WriteLine("  " + s.popisok + " " + (s.odoslalPacient ? "pacient" : "lekár") + ": " + s.obsah);
                // A null attachment list is treated as empty.
                foreach (var p in s.priloha ?? new List<DokumentNahlad>())
                    Console.WriteLine("    príloha " + p.nazov + ": " + Encoding.UTF8.GetString(ApiRestHttpClient.GetPriloha(lekar, p)));
            }
            // The file sits in the temp folder and is overwritten on each run. PostPriloha uploads
            // it and returns the uploaded attachments.
            string subor = Path.Combine(Path.GetTempPath(), "odporucanie.txt");
            File.WriteAllText(subor, "Odporúčanie na kontrolu o 3 mesiace.");
            var priloha = ApiRestHttpClient.PostPriloha(lekar, subor);
            // The ids of the uploaded attachments are attached to the reply. The patient is
            // addressed by mail and by the hashed birth number.
            var odpoved = ApiRestHttpClient.PostNovaSprava(lekar, new PoslanaSprava(ApiRestParametre.User.id, null, pacientHost.Mail, pacientHost.RodneCislo.HashRodneCislo(), "Ďakujem, výsledky sú v poriadku.", priloha.Select(p => p.id).ToList()));
            // Single throws unless the reply carries exactly one attachment.
            Console.WriteLine("Odoslaná správa " + odpoved.id + " s prílohou " + odpoved.priloha.Single().nazov);

            // 2. prescription template: the host's template sent, then read back as SablonyReceptovVm does
            ApiRestHttpClient.PostSablonaOdosli(lekar, new OdoslanieSablonyReceptovRequest(provider.DajSablonuReceptov(pacientHost)));
            // Reads back the template just sent, naming the patient by mail, portal id and birth
            // number.
            var sablona = ApiRestHttpClient.PostSablonaReceptovDaj(lekar, new OdpisPacientaRequest { email = pacientHost.Mail, pacientId = pacientHost.IdWs, rodneCislo = pacientHost.RodneCislo });
            Console.WriteLine("Šablóna na portáli: " + string.Join(", ", sablona.Select(r => r.nazov + " " + r.davkovanie)));

            // 3./4. invitations with and without a template
            string kluc = pacientHost.RodneCislo.Substring(pacientHost.RodneCislo.Length - 4, 4).Replace("/", "");
            // kluc holds the last four characters of the birth number with any slash removed; for
            // "707250/1207" that is "1207".
            Console.WriteLine("Pozvánka so šablónou: " + ApiRestHttpClient.PostPozvanka(lekar, new OdoslaniePozvankyRequest(pacientHost.Mail, kluc, provider.DajSablonuReceptov(pacientHost))));
            // Passing null instead of a template sends the same invitation without one.
            Console.WriteLine("Pozvánka bez šablóny: " + ApiRestHttpClient.PostPozvanka(lekar, new OdoslaniePozvankyRequest(pacientHost.Mail, kluc, null)));

            // 5. headless API: calendar, working hours, slots, a reservation, prescription requests
            var kalendar = ApiRestHttpClient.PostKalendar(lekar, new KalendarVytvorenie { nazov = "Ambulancia", adresa = new AdresaKalendar { ulica = "Hlavná", cislo = "1", mesto = "Košice", psc = "04001" }, maxViditelnyDoBuducnosti = 30 });
            // Working hours for days 1 to 5 of the week, each from 08:00 to 12:00, with one slot
            // length and at most one reservation per slot.
            for (int den = 1; den <= 5; den++)
                ApiRestHttpClient.PostPracovnaDoba(lekar, new PracovnaDobaVytvorenie { idKalendar = kalendar.idKalendar, denVTyzdni = den, zaciatok = "08:00", koniec = "12:00", dlzkaSlotu = 20, maxPocetRezervacii = 1 });
            // Slots are generated and then searched over the same range, from tomorrow to eight
            // days ahead.
            DateTime od = DateTime.Today.AddDays(1), @do = DateTime.Today.AddDays(8);
            Console.WriteLine("Vygenerované sloty: " + ApiRestHttpClient.PostSlotGeneruj(lekar, new SlotGenerovanie { idKalendar = kalendar.idKalendar, zaciatok = od, koniec = @do }));
            // The first slot found is reserved for the patient's portal id; First throws if the
            // search returns nothing.
            var slot = ApiRestHttpClient.GetSlotHladaj(lekar, kalendar.idKalendar, od, @do, false, false).First();
            var rezervacia = ApiRestHttpClient.PostRezervaciaVlastnik(lekar, new RezervaciaSlotVlastnik { idSlot = slot.idSlot, idPacient = pacientHost.IdWs });
            Console.WriteLine("Rezervácia " + rezervacia.idRezervacia + ": " + rezervacia.zaciatok.ToString("d.M.yyyy H:mm") + " " + rezervacia.pacient.priezvisko);
            // Reservations not yet synchronized are fetched and then confirmed by their ids; the
            // confirmed list is printed.
            var nove = ApiRestHttpClient.GetRezervaciaNesynchronizovane(lekar, kalendar);
            Console.WriteLine("Zosynchronizované rezervácie: " + string.Join(", ", ApiRestHttpClient.PostRezervaciaSynchronizovane(lekar, nove.Select(r => r.idRezervacia).ToList())));
            // Each prescription request returned for the doctor is issued with code "RX-" plus its
            // request id, dated today.
            foreach (var poziadavka in ApiRestHttpClient.GetReceptyPozadovaneZaLekara_v2(lekar))
            {
                var recept = ApiRestHttpClient.PostReceptVystavenie_v2(lekar, new LekarReceptVystavenieRequest_v2 { idReceptPoziadavka = poziadavka.idRecept, kodReceptu = "RX-" + poziadavka.idRecept, predpisane = DateTime.Today });
                Console.WriteLine("Vystavený recept " + recept.kodReceptu + " " + recept.nazov + " pre " + recept.odpisPacienta.priezvisko);
            }
            // The counts cover only unread items and only those coming from patients.
            var pocty = ApiRestHttpClient.PostLekarPocty(lekar, new LekarPoctyRequest { ibaNeprecitane = true, ibaOdPacientov = true });
            Console.WriteLine("Neprečítané správy " + pocty.spravyLekarPocet + ", nevybavené recepty " + pocty.receptyLekarPocet);
        }
    }
}
