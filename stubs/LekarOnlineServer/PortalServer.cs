// A stand-in of the doctor-portal REST API, written for this project: HttpListener on localhost,
// in-memory state, the endpoints LekarOnlineRest.ApiRestHttpClient calls, answering with the JSON
// shapes of the client's own DTO classes, computed from what was sent before.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LekarOnlineRest;
using LekarOnlineRest.Extension;
using LekarOnlineRest.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LekarOnlineServer
{
    public class PortalServer
    {
        #region Stav
        private class Pouzivatel
        {
            public Lekar Lekar = new Lekar();
            public string Heslo;
            public string Rola;
        }

        private class Dokument
        {
            public int Id;
            public string Nazov;
            public string ContentType;
            public byte[] Data;
            public int? IdSprava;
            public int VlastnikId;
            public DateTime Nahrate;
            public bool JePotvrdenie;
            public int? IdPacient;
            public string PotvrdenieTyp;
        }

        private class PoziadavkaRecept
        {
            public int Id;
            public int LekarId;
            public int PacientId;
            public string Kod, Nazov, Doplnok, Davkovanie, KodReceptu;
            public int? PocetBaleni;
            public DateTime Predpisane;
            public DateTime? Zaevidovane, Potvrdene, Zamietnute, Spracovana;
        }

        public class Pozvanka
        {
            public int LekarId;
            public string Email;
            public string Kluc;
            public SablonaReceptov Sablona;
            public DateTime Odoslane;
        }

        private readonly object zamok = new object();
        private int poslednyId = 0;
        private readonly Dictionary<string, Pouzivatel> tokeny = new Dictionary<string, Pouzivatel>();
        private readonly List<Pouzivatel> pouzivatelia = new List<Pouzivatel>();
        private readonly List<Pacient> pacienti = new List<Pacient>();
        private readonly List<Sprava> spravy = new List<Sprava>();
        private readonly List<Dokument> dokumenty = new List<Dokument>();
        private readonly List<Pozvanka> pozvanky = new List<Pozvanka>();
        private readonly Dictionary<string, SablonaReceptov> sablony = new Dictionary<string, SablonaReceptov>();
        private readonly List<PoziadavkaRecept> recepty = new List<PoziadavkaRecept>();
        private readonly Dictionary<int, int> vlastnikKalendara = new Dictionary<int, int>();
        private readonly List<Kalendar> kalendare = new List<Kalendar>();
        private readonly List<PracovnaDoba> doby = new List<PracovnaDoba>();
        private readonly List<Volno> volna = new List<Volno>();
        private readonly List<Slot> sloty = new List<Slot>();
        private readonly List<RezervaciaSlot> rezervacie = new List<RezervaciaSlot>();
        private readonly HashSet<int> synchronizovane = new HashSet<int>();

        /// <summary>Invitations sent so far (read by tests and the example).</summary>
        public List<Pozvanka> Pozvanky { get { lock (zamok) return pozvanky.ToList(); } }

        private int NoveId() => ++poslednyId;
        private static string Rc(string rodneCislo) => (rodneCislo ?? "").Replace("/", "").Trim();
        #endregion Stav

        #region Spustenie
        private HttpListener listener;
        private Thread vlakno;

        public int Port { get; private set; }
        public string Url => "http://localhost:" + Port;

        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                port = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            vlakno = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext kontext;
                    try { kontext = listener.GetContext(); }
                    catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Obsluz(kontext));
                }
            }) { IsBackground = true };
            vlakno.Start();
        }

        public void Stop()
        {
            try { listener?.Stop(); listener?.Close(); } catch { }
        }
        #endregion Spustenie

        #region Naplnenie (the portal's other side: accounts and patients)
        public int PridajLekara(string login, string heslo, string meno = "", string priezvisko = "")
        {
            lock (zamok)
            {
                var p = new Pouzivatel { Heslo = heslo, Rola = "Lekar" };
                p.Lekar.id = NoveId();
                p.Lekar.login = login;
                p.Lekar.meno = meno;
                p.Lekar.priezvisko = priezvisko;
                p.Lekar.celeMeno = (meno + " " + priezvisko).Trim();
                p.Lekar.vytvorene = DateTime.Now;
                p.Lekar.konzultacie = true;
                pouzivatelia.Add(p);
                return p.Lekar.id;
            }
        }

        public int PridajVendora(string login, string heslo)
        {
            lock (zamok)
            {
                var p = new Pouzivatel { Heslo = heslo, Rola = "Vendor" };
                p.Lekar.id = NoveId();
                p.Lekar.login = login;
                pouzivatelia.Add(p);
                return p.Lekar.id;
            }
        }

        public Pacient PridajPacienta(string rodneCislo, string email, string meno = "", string priezvisko = "")
        {
            lock (zamok)
            {
                var pacient = new Pacient
                {
                    id = NoveId(), rodnec = rodneCislo, email = email, username = email,
                    meno = meno, priezvisko = priezvisko, titul = "", mesto = "", ulica = "", psc = "", mobil = "",
                    vytvorene = DateTime.Now
                };
                pacienti.Add(pacient);
                return pacient;
            }
        }

        /// <summary>A patient writes to a doctor (the patient side of the portal), optionally with one attachment.</summary>
        public Sprava SpravaOdPacienta(int pacientId, string lekarLogin, string obsah, string nazovPrilohy = null, byte[] priloha = null)
        {
            lock (zamok)
            {
                var pacient = pacienti.FirstOrDefault(p => p.id == pacientId) ?? throw new Chyba(404, "Pacient neexistuje");
                var lekar = pouzivatelia.FirstOrDefault(u => u.Lekar.login == lekarLogin) ?? throw new Chyba(404, "Lekár neexistuje");
                var sprava = NovaSprava(lekar, pacient, true, obsah, null);
                if (priloha != null)
                {
                    var d = UlozDokument(nazovPrilohy, "application/octet-stream", priloha, pacient.id);
                    d.IdSprava = sprava.id;
                    sprava.priloha.Add(Nahlad(d));
                }
                return sprava;
            }
        }

        /// <summary>A patient asks a doctor for a prescription (the patient side of the portal).</summary>
        public int ReceptOdPacienta(int pacientId, string lekarLogin, string kod, string nazov, string doplnok, string davkovanie, int? pocetBaleni)
        {
            lock (zamok)
            {
                var pacient = pacienti.FirstOrDefault(p => p.id == pacientId) ?? throw new Chyba(404, "Pacient neexistuje");
                var lekar = pouzivatelia.FirstOrDefault(u => u.Lekar.login == lekarLogin) ?? throw new Chyba(404, "Lekár neexistuje");
                var r = new PoziadavkaRecept
                {
                    Id = NoveId(), LekarId = lekar.Lekar.id, PacientId = pacient.id, Kod = kod, Nazov = nazov, Doplnok = doplnok,
                    Davkovanie = davkovanie, PocetBaleni = pocetBaleni, Predpisane = DateTime.Now, Zaevidovane = DateTime.Now
                };
                recepty.Add(r);
                return r.Id;
            }
        }
        #endregion Naplnenie

        #region Obsluha poziadavky
        private class Chyba : Exception
        {
            public int Status;
            public List<ValidacnaChyba> Dovody = new List<ValidacnaChyba>();
            public Chyba(int status, string sprava, string pole = null, params string[] dovody) : base(sprava)
            {
                Status = status;
                if (pole != null)
                    Dovody.Add(new ValidacnaChyba { name = pole, reasons = dovody.ToList() });
            }
        }

        private class Poziadavka
        {
            public string Metoda;
            public string[] Cesta;
            public System.Collections.Specialized.NameValueCollection Query;
            public byte[] Telo;
            public string ContentType;
            public Pouzivatel Pouzivatel;
            public string Text => Encoding.UTF8.GetString(Telo);
            public T Json<T>() => JsonConvert.DeserializeObject<T>(Text);
            public string Q(string nazov) => Query[nazov];
        }

        private void Obsluz(HttpListenerContext kontext)
        {
            var odpoved = kontext.Response;
            try
            {
                byte[] telo;
                using (var ms = new MemoryStream())
                {
                    kontext.Request.InputStream.CopyTo(ms);
                    telo = ms.ToArray();
                }
                var poz = new Poziadavka
                {
                    Metoda = kontext.Request.HttpMethod,
                    Cesta = kontext.Request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray(),
                    Query = kontext.Request.QueryString,
                    Telo = telo,
                    ContentType = kontext.Request.ContentType ?? ""
                };

                object vysledok;
                byte[] data;
                lock (zamok)
                {
                    if (!(poz.Cesta.Length > 0 && poz.Cesta[0] == "stub") && !Zhoda(poz, "POST", "api/v2/users2/authenticate"))
                    {
                        string auth = kontext.Request.Headers["Authorization"] ?? "";
                        string token = auth.StartsWith("Bearer ") ? auth.Substring(7).Trim() : "";
                        if (!tokeny.TryGetValue(token, out poz.Pouzivatel) || poz.Pouzivatel.Lekar.vymazane != null)
                        {
                            odpoved.StatusCode = 401;
                            odpoved.Close();
                            return;
                        }
                    }
                    vysledok = Smeruj(poz);

                    if (vysledok is byte[] b)
                    {
                        data = b;
                        odpoved.ContentType = "application/octet-stream";
                    }
                    else if (vysledok is SurovyText t)
                    {
                        data = Encoding.UTF8.GetBytes(t.Text);
                        odpoved.ContentType = "text/plain; charset=utf-8";
                    }
                    else
                    {
                        data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(vysledok));
                        odpoved.ContentType = "application/json; charset=utf-8";
                    }
                }
                odpoved.StatusCode = 200;
                odpoved.ContentLength64 = data.Length;
                odpoved.OutputStream.Write(data, 0, data.Length);
                odpoved.Close();
            }
            catch (ChybaBezTela)
            {
                try { odpoved.StatusCode = 401; odpoved.Close(); } catch { }
            }
            catch (Exception ex)
            {
                var chyba = ex as Chyba ?? new Chyba(ex is JsonException || ex is FormatException ? 400 : 500, ex.Message);
                var restChyba = new ApiRestChyba
                {
                    errors = new List<string> { chyba.Message },
                    statusCode = chyba.Status,
                    message = chyba.Message,
                    code = chyba.Status == 404 ? "NOT_FOUND" : chyba.Status == 403 ? "FORBIDDEN" : chyba.Status == 400 ? "BAD_REQUEST" : "ERROR",
                    data = chyba.Dovody.Count > 0 ? chyba.Dovody : null
                };
                try
                {
                    byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(restChyba, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
                    odpoved.StatusCode = chyba.Status;
                    odpoved.ContentType = "application/json; charset=utf-8";
                    odpoved.ContentLength64 = data.Length;
                    odpoved.OutputStream.Write(data, 0, data.Length);
                    odpoved.Close();
                }
                catch { }
            }
        }

        private class SurovyText
        {
            public string Text;
            public SurovyText(string text) { Text = text; }
        }

        /// <summary>Matches method and path; "{}" stands for one path segment.</summary>
        private static bool Zhoda(Poziadavka p, string metoda, string vzor)
        {
            if (p.Metoda != metoda) return false;
            string[] casti = vzor.Split('/');
            if (casti.Length != p.Cesta.Length) return false;
            for (int i = 0; i < casti.Length; i++)
                if (casti[i] != "{}" && casti[i] != p.Cesta[i]) return false;
            return true;
        }

        private static int Id(Poziadavka p, int index) => int.Parse(p.Cesta[index], CultureInfo.InvariantCulture);

        private object Smeruj(Poziadavka p)
        {
            // sign-in, patients, confirmations
            if (Zhoda(p, "POST", "api/v2/users2/authenticate")) return Prihlas(p);
            if (Zhoda(p, "POST", "api/v2/pacient/id")) return NajdiPacienta(p.Json<IdentifikaciaPacienta>());
            if (Zhoda(p, "GET", "api/v2/pacient/{}")) return Pacient(Id(p, 3));
            if (Zhoda(p, "POST", "api/v2/potvrdenie")) return NahrajPotvrdenie(p);
            if (Zhoda(p, "PUT", "api/v2/potvrdenie/{}")) return PriradPotvrdenie(p, Id(p, 3));

            // messages and documents
            if (Zhoda(p, "GET", "api/v2/spravy/poslednaZmena")) return PoslednaZmena(p);
            if (Zhoda(p, "GET", "api/v2/spravy/kontakty")) return Kontakty(p);
            if (Zhoda(p, "GET", "api/v2/spravy/lekar-hlavicky")) return Hlavicky(p);
            if (Zhoda(p, "GET", "api/v2/spravy/pacient/{}")) return SpravyPacienta(p, Id(p, 4));
            if (Zhoda(p, "POST", "api/v2/spravy")) return PosliSpravu(p, p.Json<PoslanaSprava>());
            if (Zhoda(p, "PUT", "api/v2/spravy/precitane/{}")) return Precitana(p, Id(p, 4));
            if (Zhoda(p, "PUT", "api/v2/spravy/stiahnute")) return Stiahnute(p, p.Json<List<int>>());
            if (Zhoda(p, "GET", "api/dokumenty/{}")) return StiahniDokument(p, Id(p, 2));
            if (Zhoda(p, "POST", "api/dokumenty")) return NahrajDokumenty(p).Select(Nahlad).ToList();

            // doctor, invitations, statistics
            if (Zhoda(p, "POST", "api/v2/lekar/pozvanka")) return PosliPozvanku(p, p.Json<OdoslaniePozvankyRequest>());
            if (Zhoda(p, "POST", "api/v2/lekar/statistiky")) return Statistiky(p, p.Json<LekarPoctyRequest>());
            if (Zhoda(p, "PUT", "api/v2/lekar/heslo/{}")) return ZmenHeslo(p, Id(p, 4));
            if (Zhoda(p, "POST", "api/v2/lekar")) return RegistrujLekara(p, p.Json<RegistraciaLekar>());
            if (Zhoda(p, "PUT", "api/v2/lekar/{}")) return UpravLekara(p, Id(p, 3), p.Json<RegistraciaLekarUpdate>());
            if (Zhoda(p, "DELETE", "api/v2/lekar/{}")) return ZmazLekara(p, Id(p, 3));
            if (Zhoda(p, "GET", "api/v2/lekar/{}")) return LekarProfil(SamSebe(p, Id(p, 3)));

            // prescription templates and requests
            if (Zhoda(p, "POST", "api/v2/recepty/sablony")) return UlozSablonu(p, p.Json<OdoslanieSablonyReceptovRequest>().sablona);
            if (Zhoda(p, "POST", "api/recepty/sablony-receptov")) return UlozSablonu(p, p.Json<OdoslanieSablonyReceptovRequest>().sablona);
            if (Zhoda(p, "POST", "api/v2/recepty/sablony/pacient/{}")) return SablonaPacienta_v2(p, Id(p, 5), p.Json<OdpisPacientaRequest>());
            if (Zhoda(p, "GET", "api/recepty/sablony-receptov/pacient/{}")) return SablonaPacienta(p, Id(p, 4));
            if (Zhoda(p, "GET", "api/recepty/pozadovane/lekar")) return Poziadavky(p, null).Select(ReceptV1).ToList();
            if (Zhoda(p, "GET", "api/recepty/pozadovane/pacient/{}")) return Poziadavky(p, Id(p, 4)).Select(ReceptV1).ToList();
            if (Zhoda(p, "GET", "api/v2/recepty/poziadavky/lekar")) return Poziadavky(p, null).Select(PoziadavkaV2).ToList();
            if (Zhoda(p, "POST", "api/recepty/vystavenie")) return ReceptV1(Vystav(p, p.Json<LekarReceptVystavenieRequest>()));
            if (Zhoda(p, "POST", "api/v2/recepty")) return ReceptV2(Vystav_v2(p, p.Json<LekarReceptVystavenieRequest_v2>()));
            if (Zhoda(p, "POST", "api/recepty/spracovanie-poziadaviek")) return Spracuj(p, p.Json<SpracovaniePoziadaviekNaReceptRequest>().spracovaneRecepty.Select(r => Tuple.Create(r.idrcp, r.rodneCislo)));
            if (Zhoda(p, "POST", "api/v2/recepty/spracovanie-poziadaviek")) return Spracuj(p, p.Json<SpracovaniePoziadaviekNaReceptRequest_v2>().spracovaneRecepty.Select(r => Tuple.Create(r.idReceptu.ToString(), r.odpisPacienta?.rodneCislo)));
            if (Zhoda(p, "DELETE", "api/recepty/zamietnutie/{}")) return ReceptV1(Zamietni(p, Id(p, 3)));
            if (Zhoda(p, "DELETE", "api/v2/recepty/zamietnutie/{}")) return ReceptV2(Zamietni(p, Id(p, 4)));

            // calendars
            if (Zhoda(p, "POST", "api/kalendar")) return VytvorKalendar(p, p.Json<KalendarVytvorenie>());
            if (Zhoda(p, "GET", "api/kalendar/hladaj")) return kalendare.Where(k => vlastnikKalendara[k.idKalendar] == p.Pouzivatel.Lekar.id && (k.zrusene == null || Bool(p.Q("ajZrusene")))).ToList();
            if (Zhoda(p, "POST", "api/kalendar/doba")) return VytvorDobu(p, p.Json<PracovnaDobaVytvorenie>());
            if (Zhoda(p, "GET", "api/kalendar/doba/hladaj")) return HladajDoby(p);
            if (Zhoda(p, "GET", "api/kalendar/doba/{}")) return Doba(p, Id(p, 3));
            if (Zhoda(p, "DELETE", "api/kalendar/doba/{}")) { var d = Doba(p, Id(p, 3)); doby.Remove(d); return d; }
            if (Zhoda(p, "POST", "api/kalendar/volno")) return VytvorVolno(p, p.Json<VolnoVytvorenie>());
            if (Zhoda(p, "GET", "api/kalendar/volno/hladaj")) return HladajVolna(p);
            if (Zhoda(p, "GET", "api/kalendar/volno/{}")) return Volno(p, Id(p, 3));
            if (Zhoda(p, "DELETE", "api/kalendar/volno/{}")) { var v = Volno(p, Id(p, 3)); v.zrusene = v.zrusene ?? DateTime.Now; v.upravene = DateTime.Now; return v; }
            if (Zhoda(p, "POST", "api/kalendar/slot")) return VytvorSlot(p, p.Json<SlotVytvorenie>());
            if (Zhoda(p, "GET", "api/kalendar/slot/hladaj/vlastnik")) return HladajSloty(p);
            if (Zhoda(p, "POST", "api/kalendar/slot/generuj")) return Generuj(p, p.Json<SlotGenerovanie>());
            if (Zhoda(p, "POST", "api/kalendar/slot/naplanuj-generovanie")) { Generuj(p, p.Json<SlotGenerovanie>()); return NoveId(); }
            if (Zhoda(p, "GET", "api/kalendar/slot/{}")) return SlotVystup(Slot(p, Id(p, 3)), true);
            if (Zhoda(p, "PUT", "api/kalendar/slot/{}")) return UpravSlot(p, Slot(p, Id(p, 3)), p.Json<SlotUprava>());
            if (Zhoda(p, "POST", "api/kalendar/migracia")) return Migruj(p, p.Pouzivatel.Lekar.id);
            if (Zhoda(p, "POST", "api/kalendar/migracia/{}")) return Migruj(p, Id(p, 3));
            if (Zhoda(p, "GET", "api/kalendar/{}")) return Kalendar(p, Id(p, 2));
            if (Zhoda(p, "PUT", "api/kalendar/{}")) return UpravKalendar(p, Kalendar(p, Id(p, 2)), p.Json<KalendarUprava>());

            // reservations
            if (Zhoda(p, "POST", "api/kalendar/rezervacia/vlastnik")) return Rezervuj(p, p.Json<RezervaciaSlotVlastnik>());
            if (Zhoda(p, "PUT", "api/kalendar/rezervacia/{}/zrusenie")) return ZrusRezervaciu(p, Id(p, 3));
            if (Zhoda(p, "POST", "api/kalendar/rezervacia/synchronizovane")) return OznacSynchronizovane(p, p.Json<List<int>>());
            if (Zhoda(p, "GET", "api/kalendar/rezervacia/nesynchronizovane/{}")) { Kalendar(p, Id(p, 4)); return rezervacie.Where(r => r.idKalendar == Id(p, 4) && !synchronizovane.Contains(r.idRezervacia)).ToList(); }
            if (Zhoda(p, "GET", "api/kalendar/rezervacia/hladaj/lekar")) return HladajRezervacie(p);

            // the patient side of the portal (for the example and by hand)
            if (Zhoda(p, "POST", "stub/pacient")) { var j = JObject.Parse(p.Text); return PridajPacienta((string)j["rodnec"], (string)j["email"], (string)j["meno"] ?? "", (string)j["priezvisko"] ?? ""); }
            if (Zhoda(p, "POST", "stub/pacient/{}/sprava"))
            {
                var j = JObject.Parse(p.Text);
                string priloha = (string)j["prilohaBase64"];
                return SpravaOdPacienta(Id(p, 2), (string)j["lekarLogin"], (string)j["obsah"], (string)j["prilohaNazov"], priloha == null ? null : Convert.FromBase64String(priloha));
            }
            if (Zhoda(p, "POST", "stub/pacient/{}/recept"))
            {
                var j = JObject.Parse(p.Text);
                return ReceptOdPacienta(Id(p, 2), (string)j["lekarLogin"], (string)j["kod"], (string)j["nazov"], (string)j["doplnok"], (string)j["davkovanie"], (int?)j["pocetBaleni"]);
            }

            throw new Chyba(404, "Neznáma cesta " + p.Metoda + " /" + string.Join("/", p.Cesta));
        }
        #endregion Obsluha poziadavky

        #region Prihlasenie a pacienti
        private User Prihlas(Poziadavka p)
        {
            var j = JObject.Parse(p.Text);
            string login = (string)j["login"], heslo = (string)j["password"], rola = (string)j["rola"];
            var u = pouzivatelia.FirstOrDefault(x => x.Lekar.login == login && x.Heslo == heslo && x.Rola == rola && x.Lekar.vymazane == null);
            if (u == null)
                throw new ChybaBezTela();
            string token = Guid.NewGuid().ToString("N");
            tokeny[token] = u;
            return new User
            {
                id = u.Lekar.id, username = u.Lekar.login, role = u.Rola, firstName = u.Lekar.meno, lastName = u.Lekar.priezvisko,
                title = u.Lekar.titul, email = u.Lekar.email, mobil = u.Lekar.telefon, ulica = u.Lekar.ulica, psc = u.Lekar.psc, mesto = u.Lekar.mesto,
                vytvorene = u.Lekar.vytvorene, token = token
            };
        }

        /// <summary>Wrong credentials: 401 with an empty body, as the portal answers.</summary>
        private class ChybaBezTela : Chyba
        {
            public ChybaBezTela() : base(401, "") { }
        }

        private Pacient NajdiPacienta(IdentifikaciaPacienta id)
        {
            return pacienti.FirstOrDefault(p => Rc(p.rodnec) == Rc(id.rodneCislo) && (string.IsNullOrEmpty(id.email) || string.Equals(p.email, id.email, StringComparison.OrdinalIgnoreCase)))
                   ?? throw new Chyba(404, "Pacient nie je registrovaný na portáli", "rodneCislo", "Pacient s rodným číslom " + id.rodneCislo + " a e-mailom " + id.email + " nie je registrovaný");
        }

        private Pacient Pacient(int id) => pacienti.FirstOrDefault(p => p.id == id) ?? throw new Chyba(404, "Pacient neexistuje", "pacientId", "Pacient " + id + " neexistuje");
        #endregion

        #region Spravy a dokumenty
        private Sprava NovaSprava(Pouzivatel lekar, Pacient pacient, bool odoslalPacient, string obsah, int? odpovedNa)
        {
            var s = new Sprava(NoveId(), odpovedNa, pacient.id, pacient.email, Rc(pacient.rodnec).HashRodneCislo(), pacient.meno, pacient.priezvisko, pacient.rodnec,
                               lekar.Lekar.id, lekar.Lekar.login, lekar.Lekar.nazov, odoslalPacient, obsah, DateTime.Now, null, null, Guid.NewGuid().ToString(), null, new List<DokumentNahlad>(), false);
            spravy.Add(s);
            return s;
        }

        private IEnumerable<Sprava> SpravyLekara(Poziadavka p) => spravy.Where(s => s.lekarId == p.Pouzivatel.Lekar.id);

        private static DateTime PoslednaZmenaSpravy(Sprava s) => new[] { s.datumOdoslania, s.datumDorucenia ?? DateTime.MinValue, s.datumPrecitania ?? DateTime.MinValue }.Max();

        private SpravyInfo PoslednaZmena(Poziadavka p)
        {
            var moje = SpravyLekara(p).ToList();
            return new SpravyInfo(moje.Count == 0 ? (DateTime?)null : moje.Max(PoslednaZmenaSpravy));
        }

        private static string Nahlad(string obsah) => obsah == null ? "" : obsah.Length > 50 ? obsah.Substring(0, 50) : obsah;

        private List<PacientAPoslednaSprava> Kontakty(Poziadavka p)
        {
            return SpravyLekara(p).GroupBy(s => s.pacientId).Select(g =>
            {
                var pac = Pacient(g.Key);
                var posledna = g.OrderBy(s => s.datumOdoslania).Last();
                int neprecitane = g.Count(s => s.odoslalPacient && s.datumPrecitania == null);
                return new PacientAPoslednaSprava(pac.id, pac.meno, pac.priezvisko, pac.email, pac.rodnec, pac.titul, pac.mesto, pac.ulica, pac.psc, pac.mobil,
                                                  pac.vytvorene ?? DateTime.Now, neprecitane, new SpravaInfo(posledna.datumOdoslania, Nahlad(posledna.obsah), posledna.odoslalPacient));
            }).ToList();
        }

        private List<NeprecitanePrehlad> Hlavicky(Poziadavka p)
        {
            return SpravyLekara(p).GroupBy(s => s.pacientId).Select(g =>
            {
                var pac = Pacient(g.Key);
                var posledna = g.OrderBy(s => s.datumOdoslania).Last();
                return new NeprecitanePrehlad(pac.id, pac.meno, pac.priezvisko, pac.email, pac.rodnec, g.Count(s => s.odoslalPacient && s.datumPrecitania == null),
                                              posledna.datumOdoslania, Nahlad(posledna.obsah));
            }).ToList();
        }

        private List<LekarSpravaViewModel> SpravyPacienta(Poziadavka p, int pacientId)
        {
            Pacient(pacientId);
            var moje = SpravyLekara(p).Where(s => s.pacientId == pacientId).OrderBy(s => s.datumOdoslania).ToList();
            var l = p.Pouzivatel.Lekar;
            return new List<LekarSpravaViewModel>
            {
                new LekarSpravaViewModel
                {
                    id = l.id, meno = l.celeMeno, odbornost = l.odbornost, konzultacie = l.konzultacie,
                    hasUnreadMessages = moje.Any(s => s.odoslalPacient && s.datumPrecitania == null), spravy = moje
                }
            };
        }

        private Sprava PosliSpravu(Poziadavka p, PoslanaSprava poslana)
        {
            if (string.IsNullOrWhiteSpace(poslana.sprava) && (poslana.dokumentId == null || poslana.dokumentId.Count == 0))
                throw new Chyba(400, "Prázdna správa", "sprava", "Správa nemá obsah ani prílohu");
            // idPacient is the hash of the birth number the client sends; the e-mail picks among equal hashes.
            var kandidati = pacienti.Where(x => Rc(x.rodnec).Length >= 5 && Rc(x.rodnec).HashRodneCislo() == poslana.idPacient).ToList();
            var pacient = kandidati.FirstOrDefault(x => string.Equals(x.email, poslana.email, StringComparison.OrdinalIgnoreCase)) ?? kandidati.FirstOrDefault()
                          ?? throw new Chyba(404, "Pacient neexistuje", "idPacient", "Pacient " + poslana.idPacient + " nie je registrovaný");
            var sprava = NovaSprava(p.Pouzivatel, pacient, false, poslana.sprava, poslana.idOdpoved);
            foreach (int idDokument in poslana.dokumentId ?? new List<int>())
            {
                var d = dokumenty.FirstOrDefault(x => x.Id == idDokument && x.VlastnikId == p.Pouzivatel.Lekar.id)
                        ?? throw new Chyba(400, "Neznámy dokument", "dokumentId", "Dokument " + idDokument + " neexistuje");
                d.IdSprava = sprava.id;
                sprava.priloha.Add(Nahlad(d));
            }
            return sprava;
        }

        private Sprava MojaSprava(Poziadavka p, int id) => SpravyLekara(p).FirstOrDefault(s => s.id == id) ?? throw new Chyba(404, "Správa neexistuje");

        private Sprava Precitana(Poziadavka p, int id)
        {
            var s = MojaSprava(p, id);
            s.datumPrecitania = s.datumPrecitania ?? DateTime.Now;
            return s;
        }

        private List<Sprava> Stiahnute(Poziadavka p, List<int> idcka)
        {
            var vysledok = new List<Sprava>();
            foreach (int id in idcka)
            {
                var s = MojaSprava(p, id);
                s.datumDorucenia = s.datumDorucenia ?? DateTime.Now;
                vysledok.Add(s);
            }
            return vysledok;
        }

        private Dokument UlozDokument(string nazov, string contentType, byte[] data, int vlastnik)
        {
            var d = new Dokument { Id = NoveId(), Nazov = nazov, ContentType = contentType, Data = data, VlastnikId = vlastnik, Nahrate = DateTime.Now };
            dokumenty.Add(d);
            return d;
        }

        private static DokumentNahlad Nahlad(Dokument d) => new DokumentNahlad(d.Id, d.IdSprava, d.Nazov, Path.GetExtension(d.Nazov), d.Data.Length, null);

        private byte[] StiahniDokument(Poziadavka p, int id)
        {
            var d = dokumenty.FirstOrDefault(x => x.Id == id) ?? throw new Chyba(404, "Dokument neexistuje");
            bool smie = d.VlastnikId == p.Pouzivatel.Lekar.id
                        || (d.IdSprava != null && SpravyLekara(p).Any(s => s.id == d.IdSprava));
            if (!smie)
                throw new Chyba(403, "K dokumentu nemáte prístup");
            return d.Data;
        }

        /// <summary>Reads the "dokumenty" parts of a multipart/form-data body.</summary>
        private List<Dokument> NahrajDokumenty(Poziadavka p)
        {
            var hranica = Regex.Match(p.ContentType, "boundary=\"?([^\";]+)\"?");
            if (!hranica.Success)
                throw new Chyba(400, "Očakáva sa multipart/form-data");
            byte[] oddelovac = Encoding.ASCII.GetBytes("--" + hranica.Groups[1].Value);
            var vysledok = new List<Dokument>();
            int poz = Najdi(p.Telo, oddelovac, 0);
            while (poz >= 0)
            {
                int zaciatok = poz + oddelovac.Length;
                if (zaciatok + 2 <= p.Telo.Length && p.Telo[zaciatok] == '-' && p.Telo[zaciatok + 1] == '-')
                    break;
                int dalsi = Najdi(p.Telo, oddelovac, zaciatok);
                if (dalsi < 0) break;
                int koniecHlavicky = Najdi(p.Telo, Encoding.ASCII.GetBytes("\r\n\r\n"), zaciatok);
                string hlavicka = Encoding.UTF8.GetString(p.Telo, zaciatok, koniecHlavicky - zaciatok);
                int odData = koniecHlavicky + 4, doData = dalsi - 2; // CRLF before the boundary
                var meno = Regex.Match(hlavicka, "name=\"?([^\";\r\n]+)\"?");
                var subor = Regex.Match(hlavicka, "filename\\*=utf-8''([^;\r\n]+)", RegexOptions.IgnoreCase);
                if (!subor.Success)
                    subor = Regex.Match(hlavicka, "filename=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
                var typ = Regex.Match(hlavicka, "Content-Type:\\s*([^\r\n]+)", RegexOptions.IgnoreCase);
                if (meno.Success && meno.Groups[1].Value == "dokumenty")
                {
                    byte[] data = new byte[doData - odData];
                    Array.Copy(p.Telo, odData, data, 0, data.Length);
                    vysledok.Add(UlozDokument(subor.Success ? Uri.UnescapeDataString(subor.Groups[1].Value) : "subor", typ.Success ? typ.Groups[1].Value.Trim() : "application/octet-stream", data, p.Pouzivatel.Lekar.id));
                }
                poz = dalsi;
            }
            if (vysledok.Count == 0)
                throw new Chyba(400, "Chýba súbor", "dokumenty", "Požiadavka neobsahuje žiadny súbor");
            return vysledok;
        }

        private static int Najdi(byte[] kde, byte[] co, int od)
        {
            for (int i = od; i <= kde.Length - co.Length; i++)
            {
                int j = 0;
                while (j < co.Length && kde[i + j] == co[j]) j++;
                if (j == co.Length) return i;
            }
            return -1;
        }

        private List<PotvrdenieInfo> NahrajPotvrdenie(Poziadavka p)
        {
            return NahrajDokumenty(p).Select(d => { d.JePotvrdenie = true; return PotvrdenieInfo(d, p); }).ToList();
        }

        private PotvrdenieInfo PotvrdenieInfo(Dokument d, Poziadavka p) => new PotvrdenieInfo
        {
            id = d.Id, idPacient = d.IdPacient, typ = Path.GetExtension(d.Nazov), velkost = d.Data.Length, nazov = d.Nazov, httpContentType = d.ContentType,
            nahrate = d.Nahrate, vystavilLekar = p.Pouzivatel.Lekar.login, potvrdenieTyp = d.PotvrdenieTyp
        };

        private PotvrdenieInfo PriradPotvrdenie(Poziadavka p, int id)
        {
            var d = dokumenty.FirstOrDefault(x => x.Id == id && x.JePotvrdenie && x.VlastnikId == p.Pouzivatel.Lekar.id) ?? throw new Chyba(404, "Potvrdenie neexistuje");
            if (!int.TryParse(p.Q("pacientId"), out int pacientId))
                throw new Chyba(400, "Chýba pacient", "pacientId", "Parameter pacientId je povinný");
            d.IdPacient = Pacient(pacientId).id;
            string typ = p.Q("potvrdenieTyp");
            if (!string.IsNullOrEmpty(typ))
            {
                if (!Enum.TryParse(typ, out PotvrdenieTyp _))
                    throw new Chyba(400, "Neznámy typ potvrdenia", "potvrdenieTyp", "Typ " + typ + " neexistuje");
                d.PotvrdenieTyp = typ;
            }
            return PotvrdenieInfo(d, p);
        }
        #endregion

        #region Lekar, pozvanky, statistiky
        private Pouzivatel SamSebe(Poziadavka p, int id)
        {
            if (p.Pouzivatel.Lekar.id != id)
                throw new Chyba(403, "Prístup len k vlastnému profilu");
            return p.Pouzivatel;
        }

        private Lekar LekarProfil(Pouzivatel u)
        {
            u.Lekar.kalendare = kalendare.Where(k => vlastnikKalendara[k.idKalendar] == u.Lekar.id && k.zrusene == null).ToList();
            u.Lekar.kalendareV2 = u.Lekar.kalendare;
            return u.Lekar;
        }

        private Lekar RegistrujLekara(Poziadavka p, RegistraciaLekar r)
        {
            if (p.Pouzivatel.Rola != "Vendor")
                throw new Chyba(403, "Registrovať lekára môže len dodávateľ");
            if (string.IsNullOrWhiteSpace(r.novyLogin) || string.IsNullOrWhiteSpace(r.noveHeslo))
                throw new Chyba(400, "Neplatná registrácia", "novyLogin", "Prihlasovacie meno a heslo sú povinné");
            if (pouzivatelia.Any(u => u.Lekar.login == r.novyLogin && u.Lekar.vymazane == null))
                throw new Chyba(400, "Neplatná registrácia", "novyLogin", "Prihlasovacie meno " + r.novyLogin + " už existuje");
            int id = PridajLekara(r.novyLogin, r.noveHeslo, r.meno, r.priezvisko);
            var u2 = pouzivatelia.Single(u => u.Lekar.id == id);
            var l = u2.Lekar;
            l.zakId = r.zakId; l.sn = r.sn; l.titul = r.titul;
            Prepis(JObject.FromObject(r), l);
            return LekarProfil(u2);
        }

        /// <summary>Copies the fields both shapes share (same JSON names) onto the doctor.</summary>
        private static void Prepis(JObject zdroj, Lekar l)
        {
            foreach (var vlastnost in typeof(Lekar).GetProperties())
                if (zdroj.TryGetValue(vlastnost.Name, out JToken hodnota) && vlastnost.Name != "id" && vlastnost.Name != "meno" && vlastnost.Name != "priezvisko")
                    vlastnost.SetValue(l, hodnota.ToObject(vlastnost.PropertyType));
            l.adresa = string.Join(", ", new[] { l.ulica, l.psc, l.mesto }.Where(x => !string.IsNullOrEmpty(x)));
            l.aktualizovane = DateTime.Now;
        }

        private Lekar UpravLekara(Poziadavka p, int id, RegistraciaLekarUpdate r)
        {
            var u = SamSebe(p, id);
            Prepis(JObject.FromObject(r), u.Lekar);
            return LekarProfil(u);
        }

        private Lekar ZmazLekara(Poziadavka p, int id)
        {
            var u = SamSebe(p, id);
            u.Lekar.vymazane = DateTime.Now;
            foreach (var t in tokeny.Where(x => x.Value == u).Select(x => x.Key).ToList())
                tokeny.Remove(t);
            return LekarProfil(u);
        }

        private Lekar ZmenHeslo(Poziadavka p, int id)
        {
            var u = SamSebe(p, id);
            string nove = p.Q("noveHeslo");
            if (string.IsNullOrEmpty(nove))
                throw new Chyba(400, "Neplatné heslo", "noveHeslo", "Nové heslo je povinné");
            u.Heslo = nove;
            u.Lekar.aktualizovane = DateTime.Now;
            return LekarProfil(u);
        }

        private SurovyText PosliPozvanku(Poziadavka p, OdoslaniePozvankyRequest r)
        {
            if (string.IsNullOrWhiteSpace(r.email))
                return new SurovyText("Pacient nemá e-mail, pozvánku nie je kam poslať");
            if (string.IsNullOrWhiteSpace(r.kluc))
                return new SurovyText("Chýba kľúč pozvánky");
            pozvanky.Add(new Pozvanka { LekarId = p.Pouzivatel.Lekar.id, Email = r.email, Kluc = r.kluc, Sablona = r.sablona, Odoslane = DateTime.Now });
            if (r.sablona != null)
                UlozSablonu(p, r.sablona);
            return new SurovyText("true");
        }

        private LekarPocty Statistiky(Poziadavka p, LekarPoctyRequest r)
        {
            bool pacientSedi(int pacientId) => string.IsNullOrEmpty(r.email) || string.Equals(Pacient(pacientId).email, r.email, StringComparison.OrdinalIgnoreCase);
            return new LekarPocty
            {
                spravyLekarPocet = SpravyLekara(p).Count(s => pacientSedi(s.pacientId) && (!r.ibaOdPacientov || s.odoslalPacient) && (!r.ibaNeprecitane || s.datumPrecitania == null)),
                receptyLekarPocet = recepty.Count(x => x.LekarId == p.Pouzivatel.Lekar.id && pacientSedi(x.PacientId) && (!r.ibaNeprecitane || (x.Spracovana == null && x.Potvrdene == null && x.Zamietnute == null)))
            };
        }
        #endregion

        #region Recepty
        private string SablonaKluc(Poziadavka p, string rodneCislo) => p.Pouzivatel.Lekar.id + "|" + Rc(rodneCislo);

        private SurovyText UlozSablonu(Poziadavka p, SablonaReceptov sablona)
        {
            if (sablona == null || string.IsNullOrWhiteSpace(sablona.rodneCislo))
                throw new Chyba(400, "Neplatná šablóna", "rodneCislo", "Šablóna nemá rodné číslo pacienta");
            sablony[SablonaKluc(p, sablona.rodneCislo)] = sablona;
            return new SurovyText("true");
        }

        private SablonaReceptov Sablona(Poziadavka p, Pacient pacient)
        {
            sablony.TryGetValue(SablonaKluc(p, pacient.rodnec), out var s);
            return s ?? new SablonaReceptov(pacient.rodnec, pacient.email, new List<SablonaLiek>());
        }

        private List<SablonaLiek> SablonaPacienta(Poziadavka p, int pacientId) => Sablona(p, Pacient(pacientId)).lieky.Where(l => l.Odoslat).ToList();

        private List<Recept_v2> SablonaPacienta_v2(Poziadavka p, int pacientId, OdpisPacientaRequest odpis)
        {
            var pacient = Pacient(pacientId);
            if (!string.IsNullOrEmpty(odpis.rodneCislo) && Rc(odpis.rodneCislo) != Rc(pacient.rodnec))
                throw new Chyba(400, "Rodné číslo nesedí", "rodneCislo", "Rodné číslo " + odpis.rodneCislo + " nepatrí pacientovi " + pacientId);
            var sablona = Sablona(p, pacient);
            int poradie = 0;
            return sablona.lieky.Where(l => l.Odoslat).Select(l => new Recept_v2
            {
                odpisPacienta = new OdpisPacientaResponse { pacientId = pacient.id, email = pacient.email, rodneCislo = sablona.rodneCislo, meno = pacient.meno, priezvisko = pacient.priezvisko },
                idRecept = ++poradie, kod = l.kod, nazov = l.nazov, doplnok = l.doplnok, davkovanie = l.davkovanie, pocetBaleni = l.pocetBaleni, predpisane = l.predpisane,
                ambulancia = p.Pouzivatel.Lekar.nazov, idAmbulancia = p.Pouzivatel.Lekar.id, kodLekara = p.Pouzivatel.Lekar.kodLekara, kodPzs = p.Pouzivatel.Lekar.kodPzs
            }).ToList();
        }

        /// <summary>Pending requests (neither issued nor rejected) of the doctor, optionally of one patient.</summary>
        private List<PoziadavkaRecept> Poziadavky(Poziadavka p, int? pacientId)
        {
            if (pacientId != null) Pacient(pacientId.Value);
            return recepty.Where(r => r.LekarId == p.Pouzivatel.Lekar.id && (pacientId == null ? r.Potvrdene == null && r.Zamietnute == null : r.PacientId == pacientId)).ToList();
        }

        private PoziadavkaRecept MojRecept(Poziadavka p, int id) => recepty.FirstOrDefault(r => r.Id == id && r.LekarId == p.Pouzivatel.Lekar.id) ?? throw new Chyba(404, "Požiadavka na recept neexistuje");

        private Recept ReceptV1(PoziadavkaRecept r)
        {
            var pac = Pacient(r.PacientId);
            var l = pouzivatelia.Single(u => u.Lekar.id == r.LekarId).Lekar;
            return new Recept
            {
                idRecept = r.Id, zaevidovane = r.Zaevidovane, potvrdene = r.Potvrdene, zamietnute = r.Zamietnute, kod = r.Kod, kodReceptu = r.KodReceptu, nazov = r.Nazov,
                doplnok = r.Doplnok, davkovanie = r.Davkovanie, pocetBaleni = r.PocetBaleni, predpisane = r.Predpisane, spracovana = r.Spracovana ?? default(DateTime),
                pacientId = pac.id, email = pac.email, rodnec = pac.rodnec, pacientMeno = pac.meno, pacientPriezvisko = pac.priezvisko, identifikatorPacient = Rc(pac.rodnec).HashRodneCislo(),
                ambulancia = l.nazov, idAmbulancia = l.id, kodLekara = l.kodLekara, kodPzs = l.kodPzs
            };
        }

        private Recept_v2 ReceptV2(PoziadavkaRecept r) => JObject.FromObject(PoziadavkaV2(r)).ToObject<Recept_v2>();

        private ReceptPoziadavkaResponse_v2 PoziadavkaV2(PoziadavkaRecept r)
        {
            var v1 = ReceptV1(r);
            var v2 = JObject.FromObject(v1).ToObject<ReceptPoziadavkaResponse_v2>();
            v2.odpisPacienta = new OdpisPacientaResponse { pacientId = v1.pacientId, email = v1.email, rodneCislo = v1.rodnec, meno = v1.pacientMeno, priezvisko = v1.pacientPriezvisko };
            v2.vystaveneReceptyInfo = r.KodReceptu == null ? new List<VystavenyReceptInfo>() : new List<VystavenyReceptInfo> { new VystavenyReceptInfo { vystavenyReceptId = r.Id, kodReceptu = r.KodReceptu } };
            return v2;
        }

        private PoziadavkaRecept VystavRecept(Poziadavka p, int? idPoziadavka, Pacient pacient, string kod, string nazov, string doplnok, string davkovanie, int? pocetBaleni, string kodReceptu, DateTime predpisane)
        {
            if (string.IsNullOrWhiteSpace(kodReceptu))
                throw new Chyba(400, "Neplatný recept", "kodReceptu", "Kód receptu je povinný");
            PoziadavkaRecept r;
            if (idPoziadavka != null)
            {
                r = MojRecept(p, idPoziadavka.Value);
                if (r.Zamietnute != null)
                    throw new Chyba(400, "Požiadavka bola zamietnutá", "idReceptPoziadavka", "Požiadavka " + r.Id + " bola zamietnutá");
            }
            else
            {
                r = new PoziadavkaRecept { Id = NoveId(), LekarId = p.Pouzivatel.Lekar.id, PacientId = pacient.id, Zaevidovane = DateTime.Now };
                recepty.Add(r);
            }
            r.Kod = kod ?? r.Kod; r.Nazov = nazov ?? r.Nazov; r.Doplnok = doplnok ?? r.Doplnok; r.Davkovanie = davkovanie ?? r.Davkovanie;
            r.PocetBaleni = pocetBaleni ?? r.PocetBaleni; r.KodReceptu = kodReceptu; r.Predpisane = predpisane; r.Potvrdene = DateTime.Now;
            return r;
        }

        private PoziadavkaRecept Vystav(Poziadavka p, LekarReceptVystavenieRequest v)
        {
            Pacient pac = v.idReceptPoziadavka != null ? null : v.pacientId != null ? Pacient(v.pacientId.Value) : NajdiPacienta(new IdentifikaciaPacienta(v.rodneCislo, v.email));
            return VystavRecept(p, v.idReceptPoziadavka, pac, v.kod, v.nazov, v.doplnok, v.davkovanie, v.pocetBaleni, v.kodReceptu, v.predpisane);
        }

        private PoziadavkaRecept Vystav_v2(Poziadavka p, LekarReceptVystavenieRequest_v2 v)
        {
            var o = v.odpisPacienta ?? new OdpisPacientaRequest();
            Pacient pac = v.idReceptPoziadavka != null ? null : o.pacientId != null ? Pacient(o.pacientId.Value) : NajdiPacienta(new IdentifikaciaPacienta(o.rodneCislo, o.email));
            if (pac != null && !string.IsNullOrEmpty(o.rodneCislo) && Rc(o.rodneCislo) != Rc(pac.rodnec))
                throw new Chyba(400, "Rodné číslo nesedí", "rodneCislo", "Rodné číslo " + o.rodneCislo + " nepatrí pacientovi " + pac.id);
            return VystavRecept(p, v.idReceptPoziadavka, pac, v.kod, v.nazov, v.doplnok, v.davkovanie, v.pocetBaleni, v.kodReceptu, v.predpisane);
        }

        /// <summary>Marks requests as taken over by the doctor's system; vysledok 1 = done, 0 = unknown request or birth number.</summary>
        private SpracovaniePoziadaviekNaReceptResponse Spracuj(Poziadavka p, IEnumerable<Tuple<string, string>> zoznam)
        {
            var odpoved = new SpracovaniePoziadaviekNaReceptResponse { stiahnuteRecepty = new List<StiahnutyRecept>() };
            foreach (var z in zoznam)
            {
                var r = int.TryParse(z.Item1, out int id) ? recepty.FirstOrDefault(x => x.Id == id && x.LekarId == p.Pouzivatel.Lekar.id) : null;
                bool ok = r != null && (string.IsNullOrEmpty(z.Item2) || Rc(z.Item2) == Rc(Pacient(r.PacientId).rodnec));
                if (ok) r.Spracovana = DateTime.Now;
                odpoved.stiahnuteRecepty.Add(new StiahnutyRecept { idReceptu = z.Item1, vysledok = ok ? 1 : 0 });
            }
            return odpoved;
        }

        private PoziadavkaRecept Zamietni(Poziadavka p, int id)
        {
            var r = MojRecept(p, id);
            if (r.Potvrdene != null)
                throw new Chyba(400, "Recept už bol vystavený", "idRecept", "Požiadavka " + id + " už bola vybavená");
            r.Zamietnute = r.Zamietnute ?? DateTime.Now;
            return r;
        }
        #endregion

        #region Kalendare
        private static bool Bool(string hodnota) => string.Equals(hodnota, "true", StringComparison.OrdinalIgnoreCase);

        private static DateTime? Datum(string hodnota)
        {
            if (string.IsNullOrEmpty(hodnota)) return null;
            return DateTime.ParseExact(hodnota.Trim(), new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        private static TimeSpan Cas(string hodnota, string pole)
        {
            if (!TimeSpan.TryParseExact(hodnota ?? "", new[] { @"hh\:mm", @"h\:mm", @"hh\:mm\:ss" }, CultureInfo.InvariantCulture, out var cas))
                throw new Chyba(400, "Neplatný čas", pole, "Čas '" + hodnota + "' nie je v tvare HH:mm");
            return cas;
        }

        private Kalendar Kalendar(Poziadavka p, int id)
        {
            var k = kalendare.FirstOrDefault(x => x.idKalendar == id);
            if (k == null || vlastnikKalendara[id] != p.Pouzivatel.Lekar.id)
                throw new Chyba(404, "Kalendár neexistuje", "idKalendar", "Kalendár " + id + " neexistuje");
            return k;
        }

        private void DoplnDovody(List<KalendarDovodVysetrenia> dovody)
        {
            foreach (var d in dovody ?? new List<KalendarDovodVysetrenia>())
                d.idKalendarDovodVysetrenia = d.idKalendarDovodVysetrenia ?? NoveId();
        }

        private Kalendar VytvorKalendar(Poziadavka p, KalendarVytvorenie v)
        {
            if (string.IsNullOrWhiteSpace(v.nazov))
                throw new Chyba(400, "Neplatný kalendár", "nazov", "Názov kalendára je povinný");
            var j = JObject.FromObject(v);
            j.Remove("pocetZobrazenychCasovNaDen");
            var k = j.ToObject<Kalendar>();
            k.idKalendar = NoveId();
            k.pocetZobrazenychCasovNaDen = v.pocetZobrazenychCasovNaDen ?? 0;
            k.dovodyVysetrenia = k.dovodyVysetrenia ?? new List<KalendarDovodVysetrenia>();
            DoplnDovody(k.dovodyVysetrenia);
            k.pridane = k.upravene = DateTime.Now;
            kalendare.Add(k);
            vlastnikKalendara[k.idKalendar] = p.Pouzivatel.Lekar.id;
            return k;
        }

        private Kalendar UpravKalendar(Poziadavka p, Kalendar k, KalendarUprava u)
        {
            if (string.IsNullOrWhiteSpace(u.nazov))
                throw new Chyba(400, "Neplatný kalendár", "nazov", "Názov kalendára je povinný");
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(u), k);
            DoplnDovody(k.dovodyVysetrenia);
            k.zrusene = u.datumZrusenia;
            k.upravene = DateTime.Now;
            return k;
        }

        private List<KalendarMigrovany> Migruj(Poziadavka p, int idProfil)
        {
            var povodny = pouzivatelia.FirstOrDefault(u => u.Lekar.id == idProfil) ?? throw new Chyba(404, "Profil neexistuje", "idProfil", "Profil " + idProfil + " neexistuje");
            var vysledok = new List<KalendarMigrovany>();
            foreach (var k in kalendare.Where(x => vlastnikKalendara[x.idKalendar] == idProfil))
            {
                vlastnikKalendara[k.idKalendar] = p.Pouzivatel.Lekar.id;
                var m = JObject.FromObject(k).ToObject<KalendarMigrovany>();
                m.povodnyLogin = povodny.Lekar.login;
                vysledok.Add(m);
            }
            return vysledok;
        }

        private PracovnaDoba VytvorDobu(Poziadavka p, PracovnaDobaVytvorenie v)
        {
            Kalendar(p, v.idKalendar);
            if (v.denVTyzdni < 1 || v.denVTyzdni > 7)
                throw new Chyba(400, "Neplatný deň", "denVTyzdni", "Deň v týždni je 1 (pondelok) až 7 (nedeľa)");
            if (Cas(v.koniec, "koniec") <= Cas(v.zaciatok, "zaciatok"))
                throw new Chyba(400, "Neplatná pracovná doba", "koniec", "Koniec musí byť po začiatku");
            if (v.dlzkaSlotu <= 0)
                throw new Chyba(400, "Neplatná pracovná doba", "dlzkaSlotu", "Dĺžka slotu musí byť kladná");
            var d = JObject.FromObject(v).ToObject<PracovnaDoba>();
            d.idKalendarDoba = NoveId();
            d.pridane = DateTime.Now;
            doby.Add(d);
            return d;
        }

        private PracovnaDoba Doba(Poziadavka p, int id)
        {
            var d = doby.FirstOrDefault(x => x.idKalendarDoba == id) ?? throw new Chyba(404, "Pracovná doba neexistuje");
            Kalendar(p, d.idKalendar);
            return d;
        }

        private List<PracovnaDoba> HladajDoby(Poziadavka p)
        {
            int.TryParse(p.Q("idKalendar"), out int idKalendar);
            int.TryParse(p.Q("idPracovnaDoba"), out int idDoba);
            int.TryParse(p.Q("zaciatok"), out int odDna);
            int.TryParse(p.Q("koniec"), out int doDna);
            return doby.Where(d => vlastnikKalendara[d.idKalendar] == p.Pouzivatel.Lekar.id
                                   && (idKalendar == 0 || d.idKalendar == idKalendar) && (idDoba == 0 || d.idKalendarDoba == idDoba)
                                   && (odDna == 0 || d.denVTyzdni >= odDna) && (doDna == 0 || d.denVTyzdni <= doDna)).ToList();
        }

        private static bool Prekryva(DateTime od1, DateTime do1, DateTime od2, DateTime do2) => od1 < do2 && od2 < do1;

        private static DateTime VolnoOd(Volno v) => v.datum.Date + Cas(v.zaciatok, "zaciatok");
        private static DateTime VolnoDo(Volno v) => v.datum.Date + Cas(v.koniec, "koniec");

        private List<VolnoVytvorenieResponse> VytvorVolno(Poziadavka p, VolnoVytvorenie v)
        {
            Kalendar(p, v.idKalendar);
            if (Cas(v.koniec, "koniec") <= Cas(v.zaciatok, "zaciatok"))
                throw new Chyba(400, "Neplatné voľno", "koniec", "Koniec musí byť po začiatku");
            var vysledok = new List<VolnoVytvorenieResponse>();
            DateTime posledny = v.datumDo.Date < v.datum.Date ? v.datum.Date : v.datumDo.Date;
            for (DateTime den = v.datum.Date; den <= posledny; den = den.AddDays(1))
            {
                var volno = new Volno { idKalendarVolno = NoveId(), idKalendar = v.idKalendar, datum = den, zaciatok = v.zaciatok, koniec = v.koniec, pridane = DateTime.Now, upravene = DateTime.Now };
                DateTime od = VolnoOd(volno), @do = VolnoDo(volno);
                // earlier time off of the same calendar that overlaps is replaced by the new one
                var zrusene = volna.Where(x => x.idKalendar == v.idKalendar && x.zrusene == null && Prekryva(VolnoOd(x), VolnoDo(x), od, @do)).ToList();
                zrusene.ForEach(x => { x.zrusene = DateTime.Now; x.upravene = DateTime.Now; });
                // slots and reservations inside the time off are cancelled
                foreach (var s in sloty.Where(x => x.idKalendar == v.idKalendar && x.zrusene == null && Prekryva(x.zaciatok, x.koniec, od, @do)))
                    s.zrusene = DateTime.Now;
                var zruseneRezervacie = rezervacie.Where(r => r.idKalendar == v.idKalendar && r.zrusene == null && Prekryva(r.zaciatok, r.koniec, od, @do)).ToList();
                zruseneRezervacie.ForEach(r => ZrusRezervaciu(p, r.idRezervacia));
                volna.Add(volno);
                var odpoved = JObject.FromObject(volno).ToObject<VolnoVytvorenieResponse>();
                odpoved.zruseneVolna = zrusene.Select(x => x.idKalendarVolno).ToList();
                odpoved.rezervacie = zruseneRezervacie;
                vysledok.Add(odpoved);
            }
            return vysledok;
        }

        private Volno Volno(Poziadavka p, int id)
        {
            var v = volna.FirstOrDefault(x => x.idKalendarVolno == id) ?? throw new Chyba(404, "Voľno neexistuje");
            Kalendar(p, v.idKalendar);
            return v;
        }

        private List<Volno> HladajVolna(Poziadavka p)
        {
            int.TryParse(p.Q("idKalendar"), out int idKalendar);
            int.TryParse(p.Q("idVolno"), out int idVolno);
            DateTime? od = Datum(p.Q("zaciatok")), @do = Datum(p.Q("koniec"));
            return volna.Where(v => vlastnikKalendara[v.idKalendar] == p.Pouzivatel.Lekar.id && v.zrusene == null
                                    && (idKalendar == 0 || v.idKalendar == idKalendar) && (idVolno == 0 || v.idKalendarVolno == idVolno)
                                    && (od == null || VolnoDo(v) > od) && (@do == null || VolnoOd(v) < @do)).ToList();
        }

        private Slot Slot(Poziadavka p, int id)
        {
            var s = sloty.FirstOrDefault(x => x.idSlot == id) ?? throw new Chyba(404, "Slot neexistuje", "slotId", "Slot " + id + " neexistuje");
            Kalendar(p, s.idKalendar);
            return s;
        }

        private Slot SlotVystup(Slot s, bool ajRezervacie)
        {
            var kopia = JObject.FromObject(s).ToObject<Slot>();
            kopia.rezervacie = ajRezervacie ? rezervacie.Where(r => r.idSlot == s.idSlot).ToList() : null;
            return kopia;
        }

        private Slot NovySlot(int idKalendar, DateTime zaciatok, DateTime koniec, int max)
        {
            if (koniec <= zaciatok)
                throw new Chyba(400, "Neplatný slot", "koniec", "Koniec musí byť po začiatku");
            if (volna.Any(v => v.idKalendar == idKalendar && v.zrusene == null && Prekryva(VolnoOd(v), VolnoDo(v), zaciatok, koniec)))
                throw new Chyba(400, "Neplatný slot", "zaciatok", "Slot zasahuje do voľna");
            var s = new Slot { idSlot = NoveId(), idKalendar = idKalendar, zaciatok = zaciatok, koniec = koniec, maxPocetRezervacii = max < 1 ? 1 : max, pridane = DateTime.Now };
            sloty.Add(s);
            return s;
        }

        private Slot VytvorSlot(Poziadavka p, SlotVytvorenie v)
        {
            Kalendar(p, v.idKalendar);
            return SlotVystup(NovySlot(v.idKalendar, v.zaciatok, v.koniec, v.maxPocetRezervacii), true);
        }

        private Slot UpravSlot(Poziadavka p, Slot s, SlotUprava u)
        {
            DateTime zaciatok = u.zaciatok ?? s.zaciatok, koniec = u.koniec ?? s.koniec;
            if (koniec <= zaciatok)
                throw new Chyba(400, "Neplatný slot", "koniec", "Koniec musí byť po začiatku");
            int obsadene = rezervacie.Count(r => r.idSlot == s.idSlot && r.zrusene == null);
            if (u.maxPocetRezervacii != null && u.maxPocetRezervacii < obsadene)
                throw new Chyba(400, "Neplatný slot", "maxPocetRezervacii", "Slot má už " + obsadene + " rezervácií");
            s.zaciatok = zaciatok; s.koniec = koniec;
            s.maxPocetRezervacii = u.maxPocetRezervacii ?? s.maxPocetRezervacii;
            foreach (var r in rezervacie.Where(r => r.idSlot == s.idSlot))
            {
                r.zaciatok = zaciatok; r.koniec = koniec; r.upravene = DateTime.Now;
                synchronizovane.Remove(r.idRezervacia);
            }
            if (u.zrusit == true && s.zrusene == null)
            {
                s.zrusene = DateTime.Now;
                foreach (var r in rezervacie.Where(r => r.idSlot == s.idSlot && r.zrusene == null).ToList())
                    ZrusRezervaciu(p, r.idRezervacia);
            }
            return SlotVystup(s, true);
        }

        private List<Slot> HladajSloty(Poziadavka p)
        {
            int.TryParse(p.Q("idKalendar"), out int idKalendar);
            DateTime? od = Datum(p.Q("zaciatokOd")), @do = Datum(p.Q("koniecDo"));
            bool ajZrusene = Bool(p.Q("ajZrusene")), ajRezervacie = Bool(p.Q("ajRezervacie"));
            return sloty.Where(s => vlastnikKalendara[s.idKalendar] == p.Pouzivatel.Lekar.id && (idKalendar == 0 || s.idKalendar == idKalendar)
                                    && (od == null || s.zaciatok >= od) && (@do == null || s.koniec <= @do) && (ajZrusene || s.zrusene == null))
                        .OrderBy(s => s.zaciatok).Select(s => SlotVystup(s, ajRezervacie)).ToList();
        }

        /// <summary>
        /// Creates slots from the calendar's working hours (denVTyzdni 1 = Monday .. 7 = Sunday) for every day
        /// of the range, each dlzkaSlotu minutes long, skipping times already taken by a slot or by time off.
        /// Returns the number of slots made.
        /// </summary>
        private int Generuj(Poziadavka p, SlotGenerovanie g)
        {
            Kalendar(p, g.idKalendar);
            if (g.koniec <= g.zaciatok)
                throw new Chyba(400, "Neplatné generovanie", "koniec", "Koniec musí byť po začiatku");
            int pocet = 0;
            for (DateTime den = g.zaciatok.Date; den <= g.koniec.Date; den = den.AddDays(1))
            {
                int denVTyzdni = den.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)den.DayOfWeek;
                foreach (var doba in doby.Where(d => d.idKalendar == g.idKalendar && d.denVTyzdni == denVTyzdni))
                {
                    DateTime koniecDoby = den + Cas(doba.koniec, "koniec");
                    for (DateTime od = den + Cas(doba.zaciatok, "zaciatok"); od.AddMinutes(doba.dlzkaSlotu) <= koniecDoby; od = od.AddMinutes(doba.dlzkaSlotu))
                    {
                        DateTime @do = od.AddMinutes(doba.dlzkaSlotu);
                        if (od < g.zaciatok || @do > g.koniec) continue;
                        if (sloty.Any(s => s.idKalendar == g.idKalendar && s.zrusene == null && Prekryva(s.zaciatok, s.koniec, od, @do))) continue;
                        if (volna.Any(v => v.idKalendar == g.idKalendar && v.zrusene == null && Prekryva(VolnoOd(v), VolnoDo(v), od, @do))) continue;
                        NovySlot(g.idKalendar, od, @do, doba.maxPocetRezervacii);
                        pocet++;
                    }
                }
            }
            return pocet;
        }
        #endregion

        #region Rezervacie
        private RezervaciaSlot Rezervuj(Poziadavka p, RezervaciaSlotVlastnik v)
        {
            Slot slot;
            if (v.generovatSlot)
            {
                if (v.idKalendar == null || v.zaciatok == null || v.koniec == null)
                    throw new Chyba(400, "Neplatná rezervácia", "zaciatok", "Na vytvorenie slotu treba kalendár, začiatok a koniec");
                Kalendar(p, v.idKalendar.Value);
                slot = NovySlot(v.idKalendar.Value, v.zaciatok.Value, v.koniec.Value, 1);
            }
            else
                slot = Slot(p, v.idSlot);
            if (slot.zrusene != null)
                throw new Chyba(400, "Neplatná rezervácia", "idSlot", "Slot " + slot.idSlot + " je zrušený");
            if (rezervacie.Count(r => r.idSlot == slot.idSlot && r.zrusene == null) >= slot.maxPocetRezervacii)
                throw new Chyba(400, "Neplatná rezervácia", "idSlot", "Slot " + slot.idSlot + " je obsadený");
            var kalendar = Kalendar(p, slot.idKalendar);
            var dovod = kalendar.dovodyVysetrenia?.FirstOrDefault(d => d.idKalendarDovodVysetrenia == v.idDovodVysetrenia);
            if (v.idDovodVysetrenia != null && dovod == null)
                throw new Chyba(400, "Neplatná rezervácia", "idDovodVysetrenia", "Dôvod vyšetrenia " + v.idDovodVysetrenia + " nepatrí kalendáru");
            var l = p.Pouzivatel.Lekar;
            var r2 = new RezervaciaSlot
            {
                idRezervacia = NoveId(), idSlot = slot.idSlot, idKalendar = slot.idKalendar, idPacient = v.idPacient, idNeregistrovanyExt = v.idNeregistrovanyExt,
                idVytvorilLekar = l.id, idDovodVysetrenia = v.idDovodVysetrenia, vytvorilPacient = false, poradie = v.poradie,
                pridane = DateTime.Now, upravene = DateTime.Now, schvalene = DateTime.Now, zaciatok = slot.zaciatok, koniec = slot.koniec,
                nazov = kalendar.nazov, popis = kalendar.popis, ulica = kalendar.adresa?.ulica, cislo = kalendar.adresa?.cislo, psc = kalendar.adresa?.psc, mesto = kalendar.adresa?.mesto,
                adresa = kalendar.adresa == null ? null : string.Join(", ", new[] { (kalendar.adresa.ulica + " " + kalendar.adresa.cislo).Trim(), kalendar.adresa.psc, kalendar.adresa.mesto }.Where(x => !string.IsNullOrEmpty(x))),
                idVlastnik = l.id, vlastnikMeno = l.celeMeno, vlastnikKrstneMeno = l.meno, vlastnikPriezvisko = l.priezvisko, vlastnikTitul = l.titul,
                kodLekara = l.kodLekara, odbornost = l.odbornost, kodpzs = l.kodPzs, dovodVysetrenia = dovod?.nazov, dovodVysetreniaFarba = dovod?.farba,
                pacient = v.idPacient == null ? null : Pacient(v.idPacient.Value),
                mozneZrusitPacientomDo = kalendar.mozneStornoPacientom ? slot.zaciatok.AddDays(-kalendar.pocetDniNaStorno) : (DateTime?)null
            };
            rezervacie.Add(r2);
            return r2;
        }

        private RezervaciaSlot ZrusRezervaciu(Poziadavka p, int id)
        {
            var r = rezervacie.FirstOrDefault(x => x.idRezervacia == id && x.idKalendar != null && vlastnikKalendara[x.idKalendar.Value] == p.Pouzivatel.Lekar.id)
                    ?? throw new Chyba(404, "Rezervácia neexistuje", "idRezervacia", "Rezervácia " + id + " neexistuje");
            if (r.zrusene == null)
            {
                r.zrusene = DateTime.Now; r.upravene = DateTime.Now; r.idZrusilLekar = p.Pouzivatel.Lekar.id; r.zrusilPacient = false;
                synchronizovane.Remove(r.idRezervacia);
            }
            return r;
        }

        private List<int> OznacSynchronizovane(Poziadavka p, List<int> idcka)
        {
            var moje = idcka.Where(id => rezervacie.Any(r => r.idRezervacia == id && r.idKalendar != null && vlastnikKalendara[r.idKalendar.Value] == p.Pouzivatel.Lekar.id)).ToList();
            moje.ForEach(id => synchronizovane.Add(id));
            return moje;
        }

        private List<RezervaciaSlot> HladajRezervacie(Poziadavka p)
        {
            int.TryParse(p.Q("idKalendar"), out int idKalendar);
            DateTime? od = Datum(p.Q("zaciatok")), @do = Datum(p.Q("koniec"));
            bool ajZrusene = Bool(p.Q("ajZrusene"));
            return rezervacie.Where(r => r.idKalendar != null && vlastnikKalendara[r.idKalendar.Value] == p.Pouzivatel.Lekar.id && (idKalendar == 0 || r.idKalendar == idKalendar)
                                         && (od == null || r.zaciatok >= od) && (@do == null || r.zaciatok <= @do) && (ajZrusene || r.zrusene == null))
                             .OrderBy(r => r.zaciatok).ToList();
        }
        #endregion
    }
}
