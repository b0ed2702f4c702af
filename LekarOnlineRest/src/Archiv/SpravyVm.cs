/*
 * A WPF view model for a chat window between a doctor account and patients through a REST portal:
 * it reads local XML settings, checks internet and credentials on a background thread, builds
 * contact lists, and polls every 30 seconds for unread headers, contacts and new messages. The
 * contact cache and last-change info in ApiRestParametre are shared state that the start-up check,
 * the timer thread and the message loaders all read and change, and JSON files under
 * tempLekarOnline back them up on disk. The constructor starts KontrolyStartInit, and only its
 * successful end sets initPrebehol, which the timer ticks and the Spravy setter wait for. Sending
 * can upload one attachment first, then posts the text and confirms incoming messages as delivered
 * and read. Failures go into Chyby, keyed by procedure name, and each procedure clears its own
 * entry before it runs.
 */
namespace LekarOnlineRest.Archiv
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Xml.Linq;
    using Extension;
    using LekarOnlineRest.Model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using ServiceStack;

    /// <summary>
    /// Holds the state behind the messages window. It works in one of two modes chosen by
    /// PacientHost: with no patient it manages a full contact list, and with a patient it shows
    /// only that patient's conversation. Most properties store through the base class's SetProperty
    /// so bindings can follow them.
    /// </summary>
    public class SpravyVm : PropertyChangedNotifier
    {
        /// <summary>
        /// Must be assigned before the first timer tick, 30 seconds after construction, because the
        /// tick reads IsVisible without a null check; it is also the owner of the quick-reply
        /// dialog and is closed by NabodujAVratDoDekurzu.
        /// </summary>
        public Window MojeWindow;

        /// <summary>
        /// Gives access to the view's ListBoxSpravy, spravyZoznam and kontakyZoznam, which the
        /// scrolling and paging methods use for scrolling and visibility checks.
        /// </summary>
        public Spravy SpravyRestXaml;

        private Logger Logger = new Logger();
        /// <summary>
        /// Editable quick-reply rows, loaded from the RychleOdpovede section of the settings XML
        /// and written back only by ZapisRychleOdpovede.
        /// </summary>
        private ObservableCollection<PolozkaRetazec> rychleOdpovede;

        private PolozkaRetazec rychlaOdpoved;

        /// <summary>
        /// Read from Synchronizacia/Neprecitane. When true, each refresh zeroes the unread counters
        /// and re-applies them from the server headers, and headers are requested on every refresh;
        /// when false, counters are only updated, and the full contact list is pulled when the
        /// server's last-change time moves forward.
        /// </summary>
        private bool nastavenieSynchroNeprecitane;

        /// <summary>
        /// Read from VykonChat/Vykon1 in the settings file and copied into Dekurz.Vykon1 whenever
        /// NabodujAVratDoDekurzu puts text into the record.
        /// </summary>
        private string vykonChat1;

        /// <summary>
        /// Plain field, not a notifying property; it holds the exception message when a start-up
        /// stage fails, while ProgressBarText2 shows the link text.
        /// </summary>
        public string ProgressBarTextPodrobnosti = "";
        private ObservableCollection<Sprava> spravy;

        /// <summary>
        /// Backing store for the list that is on screen; it is either a slice or a filtered copy of
        /// one of the two working lists below, or the unread list instance itself.
        /// </summary>
        private ObservableCollection<PacientAPoslednaSprava> kontakty;
        /// <summary>
        /// Working list of every known contact, built at start-up and merged on every timer
        /// refresh; it keeps the same objects as ApiRestParametre.PacientAPoslednaSprava, so
        /// removal by reference works on both.
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> KontaktyCasovacRefreshVsetky;
        /// <summary>
        /// Derived list of contacts whose neprecitanych is above zero, ordered by newest delivery;
        /// it is rebuilt from the full working list after each merge.
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> KontaktyCasovacRefreshNeprecitane;

        /// <summary>
        /// Error entries shown to the user; the Chyba helpers replace the whole collection rather
        /// than change it in place.
        /// </summary>
        private ObservableCollection<Chyba> chyby;

        private ObservableCollection<DokumentNahlad> prilohy;
        private Chyba chybaVybrana;

        /// <summary>
        /// Backing store for NacitajKontaktyVsetky: true shows all contacts, false only unread
        /// ones.
        /// </summary>
        private bool nacitajAjVybaveneKontakty;

        private bool isNapisSpravuFocused;

        /// <summary>
        /// Backing store for Naboduj, which also marks the trailing patient messages.
        /// </summary>
        private bool naboduj;

        private DekurzHost dekurz;

        /// <summary>
        /// Backing store for KontakVybrany; its setter decides when messages are reloaded.
        /// </summary>
        private PacientAPoslednaSprava kontakVybrany;

        private PacientHost pacientHost;

        public LekarHost LekarHost;

        private string novaSprava;

        private string rychleSpravyText;

        private string txtBoxVyhladaj;

        private Visibility uvitaciaObrazovkaVisible;

        private Visibility chatObrazovkaVisible;

        private Visibility progressBarVisible;

        private string progressBarText;

        private string progressBarText2;

        private string progressBarImage;

        private string progressBarImageError;

        private string progressBarBackGround;

        /// <summary>
        /// Width values set by the PacientHost setter: 320 and 900 without a patient, 0 and 580
        /// with one.
        /// </summary>
        private int sirkaKontaktov;

        private int sirkaOkna;

        private string uvitaciText2;

        private string textyTlacidloZobrazAktivne;

        /// <summary>
        /// DispatcherTimer at ContextIdle priority with a 30-second interval; its Interval is also
        /// the age limit after which the server's last-change info is requested again.
        /// </summary>
        public DispatcherTimer Casovac;

        /// <summary>
        /// The single worker thread for a refresh; a tick starts a new one only when this one is
        /// neither Running nor WaitSleepJoin, so refreshes never overlap. Changing the list mode
        /// and sending a message abort it.
        /// </summary>
        public Thread VlaknoCasovac;

        /// <summary>
        /// Set to true only at the very end of a successful KontrolyStartInit; until then timer
        /// ticks return at once and the Spravy setter does not scroll or mark messages.
        /// </summary>
        private bool initPrebehol = false;

        /// <summary>
        /// Created by NastaveniaRychleOdpovede; ZapisRychleOdpovede and BezZapisuRychleOdpovede
        /// close it, so they rely on that dialog having been opened first.
        /// </summary>
        private DefinujRychleOdpovede oknoDefinujRychleOdpovede;

        public bool ZavriOknoPoNajdeniKarty = false;

        /// <summary>
        /// Receives the finished record through ZapisDekurz when a message is sent with Naboduj
        /// set.
        /// </summary>
        public ISpravyDataProvider SpravyDataProvider;

        /// <summary>
        /// The order of steps matters: shared REST parameters are set first, then the settings file
        /// is loaded, then the mode is chosen from pacientHost, then commands are wired, and only
        /// then do the start-up check and the timer start. Both NacitajKontaktyVsetky assignments
        /// happen before VlaknoCasovac exists, so the Abort in that setter is skipped through the
        /// null-conditional call.
        /// </summary>
        public SpravyVm(ISpravyDataProvider spravyDataProvider, PacientHost pacientHost, LekarHost lekarHost, bool zavriOknoPoNajdeniKarty)
        {
            this.ZavriOknoPoNajdeniKarty = zavriOknoPoNajdeniKarty;
            this.LekarHost = lekarHost;
            // A last-change of 1900-01-01 is older than any real server value, so the first
            // comparison with the server's poslednaZmena always counts as a change and also makes
            // the first age check request fresh info.
            ApiRestParametre.SpravyInfo.poslednaZmena = new DateTime?(new DateTime(1900, 1, 1, 0, 0, 0, 0));
            // Fills the shared REST parameters from the configured URL, the doctor's login and
            // password, the logging flag and the doctor role before any request is made.
            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl, this.LekarHost.Login, this.LekarHost.Heslo, Konfiguracia.DajKonfiguraciu().LogujWS, LorreRoRolastring.Lekar);
            this.SpravyDataProvider = spravyDataProvider;
            this.PacientHost = pacientHost;
            this.PacientHost = pacientHost;
            this.TxtBoxVyhladaj = string.Empty;
            this.Chyby = new ObservableCollection<Chyba>();
            this.ProgressBarText = string.Empty;
            this.ProgressBarText2 = string.Empty;
            this.ProgressBarImgeError = string.Empty;
            // The buffering icon stays visible until KontrolyStartInit finishes or one of its
            // stages replaces it with the error icon.
            this.ProgressBarImage = "../Ico/buffering_50px.png";
            this.progressBarBackGround = "White";
            this.ProgressBarVisible = Visibility.Visible;
            this.Dekurz = new DekurzHost("", false, "", "", "", true);
            this.Naboduj = false;
            this.NovaSprava = string.Empty;
            this.UvitaciText2 = "Nemáte žiadne nové neprečítané správy";
            this.TextyTlacidloZobrazAktivne = "Zobraz všetky";
            this.ChatObrazovkaVisible = Visibility.Hidden;
            this.UvitaciaObrazovkaVisible = Visibility.Visible;
            this.RychlaOdpoved = null;
            this.RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>();
            this.KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>();
            this.KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>();
            this.Prilohy = new ObservableCollection<DokumentNahlad>();
            // A relative path, so File resolves it against the process's current directory rather
            // than the program folder.
            string appPath = "LekarOnlineNastavenia.xml";
            // A missing file is created with an empty Nastavenia root so the parse below has
            // something to read.
            if (!File.Exists(appPath))
            {
                File.WriteAllText(appPath, "<Nastavenia/>");
            }

            string XmlDokumentNastavenia = File.ReadAllText(appPath);
            XElement root = null;
            // If the file cannot be parsed it is overwritten with an empty root, so any stored
            // quick replies and flags are replaced by the defaults added below.
            try
            {
                root = XDocument.Parse(XmlDokumentNastavenia).Root;
            }
            catch
            {
                File.WriteAllText(appPath, "<Nastavenia/>");
                XmlDokumentNastavenia = File.ReadAllText(appPath);
                root = XDocument.Parse(XmlDokumentNastavenia).Root;
            }

            // Each missing section is added with default values, so a file that is new or was
            // reset ends up with RychleOdpovede, Synchronizacia and VykonChat present;
            // ZapisRychleOdpovede later relies on all three existing.
            if (root.Element("RychleOdpovede") == null)
            {
                root.Add(new XElement("RychleOdpovede"));
                root.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Vaša žiadosť bola vybavená "));
                root.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Vaša žiadosť nebola vybavená, kontaktujte nás telefonicky "));
                root.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Vaša žiadosť bola vybavená "));
            }

            // The sync flag defaults to false, so a new file starts in update-only mode.
            if (root.Element("Synchronizacia") == null)
            {
                root.Add(new XElement("Synchronizacia"));
                root.Element("Synchronizacia").Add(new XElement("Neprecitane", false));
            }

            File.WriteAllText(appPath, root.ToString());
            if (root.Element("VykonChat") == null)
            {
                root.Add(new XElement("VykonChat"));
                root.Element("VykonChat").Add(new XElement("Vykon1", "11a"));
            }

            // The file is written after the Synchronizacia and after the VykonChat section; the
            // second write holds every section added here.
            File.WriteAllText(appPath, root.ToString());
            // Expects at least one Neprecitane child element; bool.TryParse accepts "true" or
            // "false" in any case and leaves the value false for any other text.
            bool.TryParse(root.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool synchroNeprecitane);
            this.NastavenieSynchroNeprecitane = synchroNeprecitane;
            this.VykonChat1 = root.Element("VykonChat").Elements("Vykon1").ToList()[0].Value;
            foreach (XElement xRychlaOdpoved in root.Element("RychleOdpovede").Elements("RychlaOdpoved"))
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = xRychlaOdpoved.Value });
            }

            // The label shows the row count, so three stored replies give "Rýchle odpovede (3)".
            this.RychleSpravyText = string.Format("Rýchle odpovede ({0})", this.RychleOdpovede.Count);
            // Without a patient the window starts in all-contacts mode. With a patient the contact
            // is looked up in the shared cache by both email and rodnec; when none matches, a
            // stand-alone contact with id 0 is built from the host's data. Setting KontakVybrany
            // here switches to the chat screen, but messages are not loaded yet because MojeWindow
            // is still null.
            if (this.PacientHost == null)
            {
                this.PacientHost = null;
                this.NacitajKontaktyVsetky = true;
            }
            else
            {
                this.KontakVybrany = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(w => w.email == this.PacientHost.Mail && w.rodnec == this.PacientHost.RodneCislo);
                if (this.KontakVybrany == null)
                {
                    this.KontakVybrany = new PacientAPoslednaSprava(0, this.PacientHost.Meno, this.PacientHost.Priezvisko, this.PacientHost.Mail, this.PacientHost.RodneCislo, string.Empty, string.Empty, string.Empty, string.Empty, this.PacientHost.Telefon, DateTime.Now, 0, new SpravaInfo());
                }

                // With a patient the list mode is unread-only.
                this.NacitajKontaktyVsetky = false;
            }

            // An empty thread that is never started; its state is Unstarted, which passes the
            // first tick's check, so the first refresh can create a real worker thread.
            this.VlaknoCasovac = new Thread(() =>
            {
            });

            // Each command wraps one public or private handler of this class; the view binds to
            // these properties.
            this.NovaSpravaPosliCommand = new RelayCommand(this.NovaSpravaPosli);
            this.ZobrazSkryVsetkyCommand = new RelayCommand(this.ZobrazSkryVsetky);
            this.NastaveniaRychleOdpovedeCommand = new RelayCommand(this.NastaveniaRychleOdpovede);
            this.PridajRychluOdpovedCommand = new RelayCommand(this.PridajRychluOdpoved);
            this.ZmazRychluOdpovedCommand = new RelayCommand(this.ZmazRychluOdpoved);
            this.ZapisRychleOdpovedeCommand = new RelayCommand(this.ZapisRychleOdpovede);
            this.BezZapisuRychleOdpovedeCommand = new RelayCommand(this.BezZapisuRychleOdpovede);
            this.VyberPrilohuCommand = new RelayCommand(this.VyberPrilohu);
            
            // The start-up checks run on their own thread; the timer is created right afterwards,
            // and its ticks do nothing until those checks set initPrebehol.
            this.KontrolyStartInit();
            this.Casovac = new DispatcherTimer(DispatcherPriority.ContextIdle);
            this.Casovac.Interval = TimeSpan.FromSeconds(30);
            // The tick runs on the UI thread but does the network work on VlaknoCasovac, so the
            // interface stays responsive while requests are waiting.
            this.Casovac.Tick += (sender, args) =>
            {
                // A hidden window is not refreshed at all; the next tick checks again.
                if (!this.MojeWindow.IsVisible)
                {
                    return;
                }

                try
                {
                    if (!initPrebehol)
                    {
                        return;
                    }

                    // An interval of 1 ms is set back to 30 seconds here, so setting it to 1 ms
                    // produces only one early tick.
                    if (this.Casovac.Interval == TimeSpan.FromMilliseconds(1))
                    {
                        this.Casovac.Interval = TimeSpan.FromSeconds(30);
                    }

                    // Running and WaitSleepJoin cover a thread that is working or blocked on a
                    // request; any other state, such as Stopped, Aborted or Unstarted, lets a new
                    // refresh start.
                    if (this.VlaknoCasovac.ThreadState != System.Threading.ThreadState.Running
                            && this.VlaknoCasovac.ThreadState != System.Threading.ThreadState.WaitSleepJoin)
                    {
                        this.VlaknoCasovac = new Thread(() =>
                        {
                            try
                            {
                                // Contact-list mode: unread headers are merged into the working
                                // list, new patients are added to both lists, and the display is
                                // then refreshed through the Synchronizuj methods.
                                if (this.PacientHost == null)
                                {
                                    bool ponikolPacient = false;
                                    // Can return an empty list, either when no header request was
                                    // made or when the request failed.
                                    ObservableCollection<NeprecitanePrehlad> zoznamNeprecitanych = this.DajZoznamNeprecitanychKontaktov();

                                    // In sync mode every contact's counter is first reset to 0 and
                                    // then set again from its header, so a contact that has no
                                    // header any more ends at 0 unread.
                                    if (this.NastavenieSynchroNeprecitane)
                                    {
                                        foreach (PacientAPoslednaSprava item in this.KontaktyCasovacRefreshVsetky)
                                        {
                                            item.neprecitanych = 0;
                                            item.neprecitanychString = string.Empty;

                                            NeprecitanePrehlad _kontakNeprecitany = zoznamNeprecitanych.FirstOrDefault(i => i.pacientId == item.id);
                                            if (_kontakNeprecitany != null)
                                            {
                                                item.UpdateZNeprecitanePrehlad(_kontakNeprecitany, this.NastavenieSynchroNeprecitane);
                                            }
                                            else
                                            {
                                                PacientAPoslednaSprava kontaktPrid = _kontakNeprecitany?.ToPacientAPoslednaSprava();
                                                if (kontaktPrid != null)
                                                {
                                                    this.KontaktyCasovacRefreshVsetky.Add(kontaktPrid);
                                                    ponikolPacient = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // In update-only mode counters are not reset; contacts
                                        // with a header are updated, and a header for an unknown
                                        // patient adds a new contact built from that header.
                                        foreach (NeprecitanePrehlad kontakNeprecitany in zoznamNeprecitanych)
                                        {
                                            PacientAPoslednaSprava _kontakt = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                                            if (_kontakt != null)
                                            {
                                                _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, this.NastavenieSynchroNeprecitane);
                                            }
                                            else
                                            {
                                                PacientAPoslednaSprava kontaktPrid = kontakNeprecitany.ToPacientAPoslednaSprava();
                                                if (kontaktPrid != null)
                                                {
                                                    this.KontaktyCasovacRefreshVsetky.Add(kontaktPrid);
                                                    ponikolPacient = true;
                                                }
                                            }
                                        }
                                    }

                                    // The shared cache receives patients that appear only in the
                                    // headers, so later message loads and the backup file know
                                    // about them.
                                    foreach (NeprecitanePrehlad kontakNeprecitany in zoznamNeprecitanych)
                                    {
                                        PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                                        if (_kontakt == null)
                                        {
                                            ApiRestParametre.PacientAPoslednaSprava.Add(kontakNeprecitany.ToPacientAPoslednaSprava());
                                        }
                                    }

                                    // Only in update-only mode: when the server's last-change time
                                    // is later than the shared one, the full contact list is
                                    // fetched and merged into both the working list and the shared
                                    // cache.
                                    if (!this.NastavenieSynchroNeprecitane)
                                    {
                                        DateTime? akutalnyDatumSpravaInfo = null;
                                        SpravyInfo _spravyInfo = new SpravyInfo(akutalnyDatumSpravaInfo);
                                        _spravyInfo = ApiRestHttpClient.GetSpravaInfo(this.LekarHost);
                                        if (ApiRestParametre.SpravyInfo.poslednaZmena < _spravyInfo.poslednaZmena)
                                        {
                                            ObservableCollection<PacientAPoslednaSprava> zoznamKontaktov = this.DajZoznamKontaktov();
                                            foreach (PacientAPoslednaSprava kontakt in zoznamKontaktov)
                                            {
                                                PacientAPoslednaSprava _kontakt = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakt.id);
                                                if (_kontakt != null)
                                                {
                                                    _kontakt.Update(kontakt);
                                                }
                                                else
                                                {
                                                    if (kontakt != null)
                                                    {
                                                        this.KontaktyCasovacRefreshVsetky.Add(kontakt);
                                                        ponikolPacient = true;
                                                    }
                                                }
                                            }

                                            foreach (PacientAPoslednaSprava kontakt in zoznamKontaktov)
                                            {
                                                PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakt.id);
                                                if (_kontakt == null)
                                                {
                                                    ApiRestParametre.PacientAPoslednaSprava.Add(kontakt);
                                                }
                                            }
                                        }
                                    }

                                    // The list is sorted again only when contacts were added;
                                    // updates in place keep the current order.
                                    if (ponikolPacient)
                                    {
                                        this.KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie));
                                    }

                                    // The unread list is rebuilt on every refresh, ordered by
                                    // newest delivery.
                                    this.KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie));

                                    // Moves the merged data into the displayed list for the
                                    // current mode; each Synchronizuj method checks the mode again
                                    // itself.
                                    if (this.NacitajKontaktyVsetky)
                                    {
                                        this.SynchronizujKontaktyVsetky();
                                    }
                                    else
                                    {
                                        this.SynchronizujKontaktyNeprecitane();
                                    }

                                    // Saves the shared cache on another thread after every
                                    // refresh.
                                    this.ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
                                }
                                else
                                {
                                    // Single-patient mode: only messages whose id is not already
                                    // shown are added, through Dispatcher.Invoke, because an
                                    // ObservableCollection bound to WPF must be changed on the UI
                                    // thread. When anything new arrives the view scrolls to the
                                    // end and the new messages are confirmed to the server.
                                    ObservableCollection<Sprava> novyZoznamSprav = this.NacitajSpravyPreVybranyKontakt();
                                    bool ponikolaSprava = false;
                                    foreach (Sprava sprava in novyZoznamSprav)
                                    {
                                        if (this.Spravy.Count(c => c.id == sprava.id) == 0)
                                        {
                                            Application.Current.Dispatcher.Invoke(new Action(() => this.Spravy.Add(sprava)));
                                            ponikolaSprava = true;
                                        }
                                    }

                                    if (ponikolaSprava)
                                    {
                                        this.SkokNaPoslednuSpravu();
                                        this.OznacSpravyPrecitane();
                                    }
                                }

                                // Hides the progress indicator from the worker thread once a
                                // refresh completes without an exception.
                                this.ProgressBarVisible = Visibility.Hidden;
                            }
                            catch
                            {
                                // Vyskocili bololo Abord
                            }
                        });
                        // The thread runs without a join; the next tick decides from its state
                        // whether it has finished.
                        this.VlaknoCasovac.Start();
                    }
                }
                catch
                {
                    // Vyskocili bololo Abord
                }
            };
            this.Casovac.Start();
        }

        /// <summary>
        /// Commands bound by the view; each is created once in the constructor and never replaced.
        /// </summary>
        public ICommand VyberPrilohuCommand { get; }

        public ICommand NovaSpravaPosliCommand { get; }

        public ICommand ZobrazSkryVsetkyCommand { get; }

        public ICommand PridajRychluOdpovedCommand { get; }

        public ICommand ZmazRychluOdpovedCommand { get; }

        public ICommand BezZapisuRychleOdpovedeCommand { get; }

        public ICommand ZapisRychleOdpovedeCommand { get; }

        public ICommand NastaveniaRychleOdpovedeCommand { get; }

        public ObservableCollection<PolozkaRetazec> RychleOdpovede
        {
            get => this.rychleOdpovede;
            set => this.SetProperty(ref this.rychleOdpovede, value);
        }

        public PolozkaRetazec RychlaOdpoved
        {
            get => this.rychlaOdpoved;
            set => this.SetProperty(ref this.rychlaOdpoved, value);
        }

        public bool NastavenieSynchroNeprecitane
        {
            get => this.nastavenieSynchroNeprecitane;
            set => this.SetProperty(ref this.nastavenieSynchroNeprecitane, value);
        }

        public string VykonChat1
        {
            get => this.vykonChat1;
            set => this.SetProperty(ref this.vykonChat1, value);
        }

        /// <summary>
        /// Replacing the message list after start-up scrolls to the last message and confirms
        /// unread patient messages to the server, so any assignment here with a non-empty list
        /// causes network requests.
        /// </summary>
        public ObservableCollection<Sprava> Spravy
        {
            get => this.spravy;
            set
            {
                this.SetProperty(ref this.spravy, value);
                if (initPrebehol)
                {
                    if (this.Spravy != null)
                    {
                        if (this.Spravy.Count > 0)
                        {
                            this.SkokNaPoslednuSpravu();
                            this.OznacSpravyPrecitane();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The welcome text follows the number of displayed contacts: any contact gives the "choose
        /// a contact" hint, an empty list the "no unread messages" text.
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> Kontakty
        {
            get => this.kontakty;
            set
            {
                PacientAPoslednaSprava kontakPred = this.KontakVybrany;
                this.SetProperty(ref this.kontakty, value);

                if (this.Kontakty.Count > 0)
                {
                    this.UvitaciText2 = "V zozname kontaktov si vyberte, s kým chcete komunikovať";
                }
                else
                {
                    this.UvitaciText2 = this.UvitaciText2 = "Nemáte žiadne nové neprečítané správy";
                }
            }
        }

        /// <summary>
        /// Raises a second notification for Chyby after SetProperty, so bindings are told even when
        /// the same instance is assigned again.
        /// </summary>
        public ObservableCollection<Chyba> Chyby
        {
            get => this.chyby;
            set
            {
                this.SetProperty(ref this.chyby, value);
                this.OnPropertyChanged("Chyby");
            }
        }

        public ObservableCollection<DokumentNahlad> Prilohy
        {
            get => this.prilohy;
            set => this.SetProperty(ref this.prilohy, value);
        }

        public Chyba ChybaVybrana
        {
            get => this.chybaVybrana;
            set => this.SetProperty(ref this.chybaVybrana, value);
        }

        /// <summary>
        /// The button text names the other mode. Aborting the worker thread ends a refresh that was
        /// built for the old mode; the next tick starts a new one.
        /// </summary>
        public bool NacitajKontaktyVsetky
        {
            get => this.nacitajAjVybaveneKontakty;

            set
            {
                this.SetProperty(ref this.nacitajAjVybaveneKontakty, value);
                if (this.NacitajKontaktyVsetky)
                {
                    this.TextyTlacidloZobrazAktivne = "Zobraz neprečítané";
                }
                else
                {
                    this.TextyTlacidloZobrazAktivne = "Zobraz všetky";
                }
                this.VlaknoCasovac?.Abort();
            }
        }

        public bool IsNapisSpravuFocused
        {
            get => this.isNapisSpravuFocused;
            set => this.SetProperty(ref this.isNapisSpravuFocused, value);
        }

        /// <summary>
        /// Also copies the value into Dekurz, so Dekurz must be set before this property, as the
        /// constructor does. Messages are walked newest first and flagged while they come from the
        /// patient, stopping at the first doctor message: for D1, P1, P2 from oldest to newest, P2
        /// and P1 are flagged and D1 stops the loop.
        /// </summary>
        public bool Naboduj
        {
            get => this.naboduj;

            set
            {
                this.SetProperty(ref this.naboduj, value);
                this.Dekurz.Naboduj = this.Naboduj;
                if (this.Spravy != null)
                {
                    foreach (Sprava s in this.Spravy.OrderByDescending(o => o.datumOdoslania))
                    {
                        if (!s.odoslalPacient)
                        {
                            break;
                        }

                        s.oznacene = this.Naboduj;
                    }
                }
            }
        }

        public DekurzHost Dekurz
        {
            get => this.dekurz;
            set => this.SetProperty(ref this.dekurz, value);
        }

        /// <summary>
        /// Null clears the messages and shows the welcome screen. A contact with another id clears
        /// the flags on that contact's cached messages, loads its messages only when the window is
        /// visible, and shows the chat screen. Assigning a new instance with the same id, as the
        /// Synchronizuj methods do, only stores it and reloads nothing.
        /// </summary>
        public PacientAPoslednaSprava KontakVybrany
        {
            get => this.kontakVybrany;
            set
            {
                PacientAPoslednaSprava kontakPred = this.KontakVybrany;
                this.SetProperty(ref this.kontakVybrany, value);
                if (this.KontakVybrany == null)
                {
                    this.Spravy = new ObservableCollection<Sprava>();
                    this.UvitaciaObrazovkaVisible = Visibility.Visible;
                    this.ChatObrazovkaVisible = Visibility.Hidden;
                }
                else
                {
                    if (kontakPred?.id != this.KontakVybrany.id)
                    {
                        if (this.KontakVybrany != null)
                        {
                            this.ZrusOznacenieSpravPreKontakt(this.KontakVybrany);
                        }

                        if (this.MojeWindow?.IsVisible ?? false)
                        {
                            this.Spravy = this.NacitajSpravyPreVybranyKontakt();
                        }

                        this.UvitaciaObrazovkaVisible = Visibility.Hidden;
                        this.ChatObrazovkaVisible = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// The width pair follows the mode: no patient gives a 320-wide contact column in a
        /// 900-wide window, a patient gives a 0-wide column in a 580-wide window.
        /// </summary>
        public PacientHost PacientHost
        {
            get => this.pacientHost;

            set
            {
                this.SetProperty(ref this.pacientHost, value);
                if (this.PacientHost == null)
                {
                    this.SirkaKontaktov = 320;
                    this.SirkaOkna = 900;
                }
                else
                {
                    this.SirkaKontaktov = 0;
                    this.SirkaOkna = 580;
                }
            }
        }

        public string NovaSprava
        {
            get => this.novaSprava;
            set => this.SetProperty(ref this.novaSprava, value);
        }

        public string RychleSpravyText
        {
            get => this.rychleSpravyText;
            set => this.SetProperty(ref this.rychleSpravyText, value);
        }

        public string TxtBoxVyhladaj
        {
            get => this.txtBoxVyhladaj;
            set => this.SetProperty(ref this.txtBoxVyhladaj, value);
        }

        public Visibility UvitaciaObrazovkaVisible
        {
            get => this.uvitaciaObrazovkaVisible;
            set => this.SetProperty(ref this.uvitaciaObrazovkaVisible, value);
        }

        public Visibility ChatObrazovkaVisible
        {
            get => this.chatObrazovkaVisible;
            set => this.SetProperty(ref this.chatObrazovkaVisible, value);
        }

        public Visibility ProgressBarVisible
        {
            get => this.progressBarVisible;
            set => this.SetProperty(ref this.progressBarVisible, value);
        }

        public string ProgressBarText
        {
            get => this.progressBarText;
            set => this.SetProperty(ref this.progressBarText, value);
        }

        public string ProgressBarText2
        {
            get => this.progressBarText2;
            set => this.SetProperty(ref this.progressBarText2, value);
        }

        public string ProgressBarImage
        {
            get => this.progressBarImage;
            set => this.SetProperty(ref this.progressBarImage, value);
        }

        public string ProgressBarImgeError
        {
            get => this.progressBarImageError;
            set => this.SetProperty(ref this.progressBarImageError, value);
        }

        public string ProgressBarBackGround
        {
            get => this.progressBarBackGround;
            set => this.SetProperty(ref this.progressBarBackGround, value);
        }

        public int SirkaKontaktov
        {
            get => this.sirkaKontaktov;
            set => this.SetProperty(ref this.sirkaKontaktov, value);
        }

        public int SirkaOkna
        {
            get => this.sirkaOkna;
            set => this.SetProperty(ref this.sirkaOkna, value);
        }

        public string UvitaciText2
        {
            get => this.uvitaciText2;
            set => this.SetProperty(ref this.uvitaciText2, value);
        }

        public string TextyTlacidloZobrazAktivne
        {
            get => this.textyTlacidloZobrazAktivne;
            set => this.SetProperty(ref this.textyTlacidloZobrazAktivne, value);
        }

        /// <summary>
        /// Three stages run in order on a new thread: internet check, token check and loading
        /// contacts. A failure in any stage shows the error icon and text and returns without
        /// setting initPrebehol, so timer refreshes stay idle until this method completes
        /// successfully.
        /// </summary>
        public void KontrolyStartInit()
        {
            Thread vlaknoStartKontrol = new Thread(() =>
            {
                this.ProgressBarText = "Kontrolujem pripojenie k internetu";
                this.ProgressBarImage = "../Ico/buffering_50px.png";
                this.ProgressBarImgeError = string.Empty;
                if (ApiRestHttpClient.KontrolaInternet())
                {
                }
                else
                {
                    this.ProgressBarText = "Nepodarilo sa pripojiť k internetu";
                    this.ProgressBarText2 = string.Empty;
                    this.ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    this.ProgressBarImage = string.Empty;
                    return;
                }

                this.ProgressBarText = "Kontrolujem prihlasovacie údaje";
                try
                {
                    // A token is requested only when none is held yet; the second check turns a
                    // failed login into an exception so the catch below shows the credentials
                    // error.
                    if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == string.Empty)
                    {
                        ApiRestHttpClient.ApiRestHttpClientInit(this.LekarHost);
                    }

                    if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == string.Empty)
                    {
                        throw new Exception("Nepodarilo sa získať token\n" + "pravdepodobne nesprávne meno alebo heslo");
                    }
                }
                catch (Exception ex)
                {
                    this.ProgressBarText = "Nepodarilo sa overiť prihlasovacie údaje lekára";
                    this.ProgressBarTextPodrobnosti = ex.Message;
                    this.ProgressBarText2 = "Zobraziť podrobnosti";
                    this.ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    this.ProgressBarImage = string.Empty;

                    return;
                }

                this.ProgressBarText = "Prebieha komunikácia s portálom";
                try
                {
                    // Only contact-list mode loads contacts here; with a patient, start-up ends
                    // after the credentials check.
                    if (this.PacientHost == null)
                    {
                        if (!this.NastavenieSynchroNeprecitane)
                        {
                            // pri starte sa kontakty nacitaju zo zalohy, ak este nie su nacitane
                            try
                            {
                                // The disk backup is read only when the shared cache is still
                                // empty and only in update-only mode. The path combines machine
                                // name and user id, for example
                                // ".../tempLekarOnline/PC1_7_-_pacientiAPoslednaspravy.json",
                                // which is the same pattern ZalohujKontakty writes.
                                if (ApiRestParametre.PacientAPoslednaSprava.Count == 0)
                                {
                                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                                    string pathPacientiAPoslednaspravy = string.Format("{0}/tempLekarOnline/{1}_{2}_-_pacientiAPoslednaspravy.json", AppDomain.CurrentDomain.BaseDirectory, Environment.MachineName, ApiRestParametre.User.id);
                                    string jsonPacientiAPoslednaspravy = File.ReadAllText(pathPacientiAPoslednaspravy);

                                    ApiRestParametre.PacientAPoslednaSprava = jsonPacientiAPoslednaspravy.FromJson<List<PacientAPoslednaSprava>>();
                                }
                            }
                            catch
                            {
                                try
                                {
                                    string pathPacientiAPoslednaspravy = string.Format("{0}/tempLekarOnline/{1}_{2}_-_pacientiAPoslednaspravy.json", AppDomain.CurrentDomain.BaseDirectory, Environment.MachineName, ApiRestParametre.User.id);
                                    File.Delete(pathPacientiAPoslednaspravy);
                                }
                                catch
                                {
                                }
                            }
                        }

                        // When neither the shared cache nor the backup gave contacts, the full
                        // list is fetched from the portal.
                        if (ApiRestParametre.PacientAPoslednaSprava.Count == 0)
                        {
                            ApiRestParametre.PacientAPoslednaSprava = this.DajZoznamKontaktov().ToList();
                        }

                        // This ordering tolerates a null poslednaSprava, unlike the later sorts,
                        // which read dorucenie directly.
                        this.KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(ApiRestParametre.PacientAPoslednaSprava.OrderByDescending(o => o.poslednaSprava?.dorucenie));
                        // In sync mode counters start from zero so that only the server headers
                        // set them.
                        if (this.NastavenieSynchroNeprecitane)
                        {
                            foreach (PacientAPoslednaSprava item in this.KontaktyCasovacRefreshVsetky)
                            {
                                item.neprecitanych = 0;
                                item.neprecitanychString = string.Empty;
                            }
                        }

                        bool ponikolPacient = false;
                        // Same header merge as in the timer refresh: matching contacts are
                        // updated, unknown patients are added to the working list, and the shared
                        // cache receives every patient it does not yet hold.
                        ObservableCollection<NeprecitanePrehlad> zoznamNeprecitanych = this.DajZoznamNeprecitanychKontaktov();
                        foreach (NeprecitanePrehlad kontakNeprecitany in zoznamNeprecitanych)
                        {
                            PacientAPoslednaSprava _kontakt = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                            if (_kontakt != null)
                            {
                                _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, this.NastavenieSynchroNeprecitane);
                            }
                            else
                            {
                                PacientAPoslednaSprava kontaktPrid = kontakNeprecitany.ToPacientAPoslednaSprava();
                                if (kontaktPrid != null)
                                {
                                    this.KontaktyCasovacRefreshVsetky.Add(kontaktPrid);
                                    ponikolPacient = true;
                                }
                            }
                        }

                        foreach (NeprecitanePrehlad kontakNeprecitany in zoznamNeprecitanych)
                        {
                            PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                            if (_kontakt == null)
                            {
                                ApiRestParametre.PacientAPoslednaSprava.Add(kontakNeprecitany.ToPacientAPoslednaSprava());
                            }
                        }

                        // In update-only mode the full server list is merged, and then contacts
                        // missing from it are removed from both lists. The removal is skipped
                        // while a DajZoznamKontaktov error is recorded, because a failed call
                        // returns an empty list that would otherwise remove every contact.
                        if (!this.NastavenieSynchroNeprecitane)
                        {
                            ObservableCollection<PacientAPoslednaSprava> zoznamKontaktov = this.DajZoznamKontaktov();
                            foreach (PacientAPoslednaSprava kontakt in zoznamKontaktov)
                            {
                                PacientAPoslednaSprava _kontakt = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakt.id);
                                if (_kontakt != null)
                                {
                                    _kontakt.Update(kontakt);
                                }
                                else
                                {
                                    if (kontakt != null)
                                    {
                                        this.KontaktyCasovacRefreshVsetky.Add(kontakt);
                                        ponikolPacient = true;
                                    }
                                }
                            }

                            foreach (PacientAPoslednaSprava kontakt in zoznamKontaktov)
                            {
                                PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakt.id);
                                if (_kontakt == null)
                                {
                                    ApiRestParametre.PacientAPoslednaSprava.Add(kontakt);
                                }
                            }

                            // Removals are collected first and applied afterwards, because
                            // removing from ApiRestParametre.PacientAPoslednaSprava while
                            // enumerating it would throw.
                            List<PacientAPoslednaSprava> zmazac = new List<PacientAPoslednaSprava>();
                            foreach (PacientAPoslednaSprava kontakt in ApiRestParametre.PacientAPoslednaSprava)
                            {
                                PacientAPoslednaSprava _kontakt = zoznamKontaktov.FirstOrDefault(i => i.id == kontakt.id);
                                if (_kontakt == null && !this.Chyby.Any(w => w.Procedura == "DajZoznamKontaktov"))
                                {
                                    zmazac.Add(kontakt);
                                }
                            }

                            foreach (PacientAPoslednaSprava zmazKontakt in zmazac)
                            {
                                ApiRestParametre.PacientAPoslednaSprava.Remove(zmazKontakt);
                                this.KontaktyCasovacRefreshVsetky.Remove(zmazKontakt);
                            }
                        }

                        if (ponikolPacient)
                        {
                            this.KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie));
                        }

                        this.KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie));
                        // All-contacts mode shows only the 20 newest at first, and
                        // NacitajStarsieKontaktyVsetky adds more while scrolling; unread mode
                        // shows the unread list instance itself.
                        if (this.NacitajKontaktyVsetky)
                        {
                            this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Take(20));
                        }
                        else
                        {
                            this.Kontakty = this.KontaktyCasovacRefreshNeprecitane;
                        }

                        this.ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
                    }
                }
                catch (Exception ex)
                {
                    this.ProgressBarText = "Nepodarilo sa dokončiť komunikáciu s portálom";
                    this.ProgressBarTextPodrobnosti = ex.Message;
                    this.ProgressBarText2 = "Zobraziť podrobnosti";
                    this.ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    this.ProgressBarImage = string.Empty;

                    return;
                }

                // Reached only when all three stages succeeded; from here timer refreshes and the
                // Spravy setter start working.
                this.initPrebehol = true;
                this.ProgressBarVisible = Visibility.Hidden;
            });

            vlaknoStartKontrol.Start();
        }

        /// <summary>
        /// Rebuilds everything from the portal: clears the search, replaces the shared cache with a
        /// fresh list, which is empty if that request fails, and updates counters only for contacts
        /// already in the list without adding patients from the headers.
        /// </summary>
        public void NacitajNanovoKontaktyZPortalu()
        {
            this.TxtBoxVyhladaj = string.Empty;
            ApiRestParametre.PacientAPoslednaSprava = this.DajZoznamKontaktov().ToList();
            this.KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(ApiRestParametre.PacientAPoslednaSprava.OrderByDescending(o => o.poslednaSprava.dorucenie));
            ObservableCollection<NeprecitanePrehlad> zoznamNeprecitanych = this.DajZoznamNeprecitanychKontaktov();
            foreach (NeprecitanePrehlad kontakNeprecitany in zoznamNeprecitanych)
            {
                PacientAPoslednaSprava _kontakt = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                if (_kontakt != null)
                {
                    _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, this.NastavenieSynchroNeprecitane);
                }
            }

            this.KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie));
            if (this.NacitajKontaktyVsetky)
            {
                this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Take(20));
            }
            else
            {
                this.Kontakty = this.KontaktyCasovacRefreshNeprecitane;
            }
        }

        /// <summary>
        /// Merges the working list into the displayed one for all-contacts mode. The selected
        /// contact is added to the working list if it is missing, so a selection is never dropped
        /// from the display.
        /// </summary>
        private void SynchronizujKontaktyVsetky()
        {
            PacientAPoslednaSprava aktulanyKontak = null;
            if (this.KontakVybrany != null)
            {
                aktulanyKontak = this.KontaktyCasovacRefreshVsetky.FirstOrDefault(w => w.id == this.KontakVybrany.id);
                if (aktulanyKontak == null)
                {
                    this.KontaktyCasovacRefreshVsetky.Add(this.KontakVybrany);
                }
            }

            // Union keeps the first occurrence of each contact as PacientAPoslednaSpravaComparer
            // decides, so working-list objects win over displayed ones; the result holds every
            // working contact, so a 20-item display over 50 working contacts becomes 50.
            ObservableCollection<PacientAPoslednaSprava> zoradeneZoznamy = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.Union(this.Kontakty, new PacientAPoslednaSpravaComparer()).OrderByDescending(o => o.poslednaSprava.dorucenie));
            // The mode is checked again because the user can switch it while the refresh is
            // running.
            if (this.NacitajKontaktyVsetky)
            {
                if (aktulanyKontak != null)
                {
                    // Re-selects the refreshed object for the same id; the KontakVybrany setter
                    // sees an equal id and does not reload messages.
                    this.KontakVybrany = aktulanyKontak;
                }

                // Search starts at 3 characters and matches, ignoring case, within "surname
                // given-name", email or rodnec; a query of "ab" shows the unfiltered list.
                if (this.TxtBoxVyhladaj.Length >= 3)
                {
                    this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(
                        (from w in zoradeneZoznamy
                         where (w.priezvisko + " " + w.meno).ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower()) || w.email.ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower()) || w.rodnec.ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower())
                         select w));
                }
                else
                {
                    this.Kontakty = zoradeneZoznamy;
                }

                bool ponikolaSprava = false;
                if (this.KontakVybrany != null)
                {
                    IEnumerable<Sprava> vsetkySpravy = from w in this.NacitajSpravyPreVybranyKontakt() where false select w;
                    // In sync mode only patient messages without a delivery date are taken;
                    // otherwise every loaded message is taken. Only ids not yet shown are added,
                    // on the UI thread.
                    if (this.NastavenieSynchroNeprecitane)
                    {
                        vsetkySpravy = from w in this.NacitajSpravyPreVybranyKontakt() where w.datumDorucenia == null && w.odoslalPacient select w;
                    }
                    else
                    {
                        vsetkySpravy = this.NacitajSpravyPreVybranyKontakt();
                    }

                    foreach (Sprava sprava in vsetkySpravy)
                    {
                        if (this.Spravy.Count(c => c.id == sprava.id) == 0)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() => this.Spravy.Add(sprava)));
                            ponikolaSprava = true;
                        }
                    }

                    if (ponikolaSprava)
                    {
                        this.SkokNaPoslednuSpravu();
                        this.OznacSpravyPrecitane();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as SynchronizujKontaktyVsetky on the unread list. Because it is united
        /// with the displayed contacts, a contact whose counter fell to zero stays visible until
        /// the mode changes or the list is rebuilt.
        /// </summary>
        private void SynchronizujKontaktyNeprecitane()
        {
            PacientAPoslednaSprava aktulanyKontak = null;
            if (this.KontakVybrany != null)
            {
                aktulanyKontak = this.KontaktyCasovacRefreshNeprecitane.FirstOrDefault(w => w.id == this.KontakVybrany.id);
                if (aktulanyKontak == null)
                {
                    this.KontaktyCasovacRefreshNeprecitane.Add(this.KontakVybrany);
                }
            }

            ObservableCollection<PacientAPoslednaSprava> zoradeneZoznamy = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshNeprecitane.Union(this.Kontakty, new PacientAPoslednaSpravaComparer()).OrderByDescending(o => o.poslednaSprava.dorucenie));
            if (!this.NacitajKontaktyVsetky)
            {
                if (aktulanyKontak != null)
                {
                    this.KontakVybrany = aktulanyKontak;
                }

                // Same 3-character search rule as in all-contacts mode, applied to the unread
                // list.
                if (this.TxtBoxVyhladaj.Length >= 3)
                {
                    this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(
                        (from w in zoradeneZoznamy
                         where (w.priezvisko + " " + w.meno).ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower()) || w.email.ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower()) || w.rodnec.ToLower().Contains(this.TxtBoxVyhladaj.Trim().ToLower())
                         select w));
                }
                else
                {
                    this.Kontakty = zoradeneZoznamy;
                }

                bool ponikolaSprava = false;
                if (this.KontakVybrany != null)
                {
                    IEnumerable<Sprava> vsetkySpravy = from w in this.NacitajSpravyPreVybranyKontakt() where false select w;
                    if (this.NastavenieSynchroNeprecitane)
                    {
                        vsetkySpravy = from w in this.NacitajSpravyPreVybranyKontakt() where w.datumDorucenia == null && w.odoslalPacient select w;
                    }
                    else
                    {
                        vsetkySpravy = this.NacitajSpravyPreVybranyKontakt();
                    }

                    foreach (Sprava sprava in vsetkySpravy)
                    {
                        if (this.Spravy.Count(c => c.id == sprava.id) == 0)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() => this.Spravy.Add(sprava)));
                            ponikolaSprava = true;
                        }
                    }

                    if (ponikolaSprava)
                    {
                        this.SkokNaPoslednuSpravu();
                        this.OznacSpravyPrecitane();
                    }
                }
            }
        }

        /// <summary>
        /// Three steps in order: one batched request confirms delivery of patient messages without
        /// datumDorucenia, one request per message confirms reading of those without
        /// datumPrecitania, and then the selected contact's header is set to 0 unread with the
        /// newest message's date and text. A failure in either of the first two steps records an
        /// error and skips the rest.
        /// </summary>
        private void OznacSpravyPrecitane()
        {
            string procedura = "OznacSpravyPrecitane";
            this.ChybaVymazZoZoznamu(procedura);

            // Oznacenie precitaných správ
            this.ChybaVymazZoZoznamu(procedura);
            try
            {
                // Ids of messages sent by the patient and not yet confirmed as delivered; when
                // none are left, no request is made.
                List<int> nepotvrdeneSpravy = this.Spravy.Where(w => w.datumDorucenia == null && w.odoslalPacient).Select(s => s.id).ToList();

                if (nepotvrdeneSpravy.Count > 0)
                {
                    // Dates returned by the server are written back onto the shown messages,
                    // matched by id.
                    List<Sprava> potvrdeneSpravy = ApiRestHttpClient.PutPotvrdStiahnuteSpravy(this.LekarHost, nepotvrdeneSpravy);
                    foreach (Sprava _potvrdenaSprava in potvrdeneSpravy)
                    {
                        Sprava _sprava = this.Spravy.FirstOrDefault(w => w.id == _potvrdenaSprava.id);
                        _sprava.datumDorucenia = _potvrdenaSprava.datumDorucenia;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa správy označiť ako stiahnuté");
                return;
            }

            try
            {
                // Reading is confirmed one message at a time, so ten unread patient messages cost
                // ten requests.
                List<int> nepotvrdeneSpravy = this.Spravy.Where(w => w.datumPrecitania == null && w.odoslalPacient).Select(s => s.id).ToList();

                foreach (int _sprava in nepotvrdeneSpravy)
                {
                    Sprava _potvrdeniePrecitaniaSpravy = ApiRestHttpClient.PutPotvrdPrecitanuSpravu(this.LekarHost, _sprava);
                    Sprava sprava = this.Spravy.FirstOrDefault(w => w.id == _potvrdeniePrecitaniaSpravy.id);
                    sprava.datumPrecitania = _potvrdeniePrecitaniaSpravy.datumPrecitania;
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa správy označiť ako prečítané");
                return;
            }

            // Po označení aj oderkuj neprecitane v prehlade
            try
            {
                // The newest message by datumOdoslania gives the contact's new header text and
                // date; lokalnePrecitane records when this happened locally. Errors in this step
                // are ignored.
                if (this.Spravy.Count > 0)
                {
                    Sprava pososlednaSprava = this.Spravy.OrderByDescending(o => o.datumOdoslania).FirstOrDefault();
                    this.KontakVybrany.UpdateZNeprecitanePrehlad(new NeprecitanePrehlad(this.KontakVybrany.id, this.KontakVybrany.meno, this.KontakVybrany.priezvisko, this.KontakVybrany.email, this.KontakVybrany.rodnec, 0, pososlednaSprava.datumOdoslania, pososlednaSprava.obsah), this.NastavenieSynchroNeprecitane);
                    this.KontakVybrany.lokalnePrecitane = DateTime.Now;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the portal's contact list, or an empty list after a failure. The previous
        /// DajZoznamKontaktov error is cleared first, so the error check in KontrolyStartInit
        /// reflects only this latest call.
        /// </summary>
        private ObservableCollection<PacientAPoslednaSprava> DajZoznamKontaktov()
        {
            string procedura = "DajZoznamKontaktov";
            this.ChybaVymazZoZoznamu(procedura);
            List<PacientAPoslednaSprava> pacientiAPoslednaspravy = new List<PacientAPoslednaSprava>();
            DateTime? akutalnyDatumSpravaInfo = null;
            SpravyInfo _spravyInfo = new SpravyInfo(akutalnyDatumSpravaInfo);
            try
            {
                pacientiAPoslednaspravy = ApiRestHttpClient.GetKontakty(this.LekarHost);
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa načítať zoznam kontaktov");
            }

            return new ObservableCollection<PacientAPoslednaSprava>(pacientiAPoslednaspravy);
        }

        /// <summary>
        /// Returns unread headers, or an empty list when no change is known or the request fails.
        /// Server info is requested only when the stored last-change is null or more than one timer
        /// interval old, measured from that timestamp itself: stored 10:00:00 and now 10:00:20
        /// gives 20 s, which is not above 30, so no request is made.
        /// </summary>
        private ObservableCollection<NeprecitanePrehlad> DajZoznamNeprecitanychKontaktov()
        {
            string procedura = "DajZoznamNeprecitanychKontaktov";
            this.ChybaVymazZoZoznamu(procedura);
            List<NeprecitanePrehlad> pacientiAPoslednaspravy = new List<NeprecitanePrehlad>();
            DateTime? akutalnyDatumSpravaInfo = null;
            SpravyInfo _spravyInfo = new SpravyInfo(akutalnyDatumSpravaInfo);
            try
            {
                DateTime poslednyKontaktIntervalCasovace = DateTime.Now;
                if (ApiRestParametre.SpravyInfo.poslednaZmena == null || (poslednyKontaktIntervalCasovace - ApiRestParametre.SpravyInfo.poslednaZmena)?.TotalSeconds > this.Casovac.Interval.TotalSeconds)
                {
                    _spravyInfo = ApiRestHttpClient.GetSpravaInfo(this.LekarHost);
                }

                // A null date on either side makes the lifted comparison false, so without fresh
                // info headers are requested only in sync mode.
                if (ApiRestParametre.SpravyInfo.poslednaZmena < _spravyInfo.poslednaZmena || this.NastavenieSynchroNeprecitane)
                {
                    pacientiAPoslednaspravy = ApiRestHttpClient.GetNeprecitaneHlavicky(this.LekarHost);
                }

                // The shared info is replaced only when the server returned a date, so a missing
                // date never overwrites a known one.
                if (_spravyInfo.poslednaZmena != null)
                {
                    ApiRestParametre.SpravyInfo = _spravyInfo;
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa načítať zoznam kontaktov");
            }

            return new ObservableCollection<NeprecitanePrehlad>(pacientiAPoslednaspravy);
        }

        /// <summary>
        /// Always requests server info. For a contact in the shared cache, its messages are
        /// re-fetched when the server's change time is later than its last refresh and are kept on
        /// that cached object; for any other contact the messages are fetched through PacientHost
        /// and only returned.
        /// </summary>
        private ObservableCollection<Sprava> DajSpravyPrePacienta()
        {
            const string Procedura = "DajSpravyPrePacienta";
            this.ChybaVymazZoZoznamu(Procedura);

            List<Sprava> spravy = new List<Sprava>();
            PacientAPoslednaSprava _pacient = null;
            SpravyInfo _spravyInfo = null;
            try
            {
                _pacient = ApiRestParametre.PacientAPoslednaSprava.Where(w => w.id == this.KontakVybrany.id).FirstOrDefault();

                // spravyInfo musis zistit vzdy - tato metoda sa nevola casto
                _spravyInfo = ApiRestHttpClient.GetSpravaInfo(this.LekarHost);

                if (_pacient != null)
                {
                    if (_spravyInfo.poslednaZmena > _pacient.PoslednyRefreshSprav)
                    {
                        // zmenilo sa nieco v spravach pacienta od posledneho refresku ?
                        _pacient.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(this.LekarHost, new PacientHost(this.KontakVybrany.rodnec, string.Empty, this.KontakVybrany.priezvisko, this.KontakVybrany.meno, this.KontakVybrany.email, string.Empty, this.KontakVybrany.id));
                        _pacient.PoslednyRefreshSprav = _spravyInfo.poslednaZmena;
                    }

                    spravy = _pacient.Spravy;
                }
                else
                {
                    if (_spravyInfo.poslednaZmena > this.KontakVybrany.PoslednyRefreshSprav)
                    {
                        spravy = ApiRestHttpClient.GetSpravyZaPacienta(this.LekarHost, this.PacientHost);
                        this.KontakVybrany.PoslednyRefreshSprav = _spravyInfo.poslednaZmena;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, Procedura, "Nepodarilo sa načítať správy pre vybraný kontakt");
            }

            // Keeps the 20 newest messages in ascending time order: with 35 messages it sorts them
            // newest first, takes 20, and orders those oldest to newest.
            ObservableCollection<Sprava> sprav = new ObservableCollection<Sprava>((from o in spravy orderby o.datumOdoslania descending select o).Take(20).OrderBy(o => o.datumOdoslania));
            return sprav;
        }

        /// <summary>
        /// Loads the selected contact's messages, using cached messages unless the server's
        /// last-change time is newer than the contact's PoslednyRefreshSprav. A contact without an
        /// email gets an empty list and no request is made.
        /// </summary>
        public ObservableCollection<Sprava> NacitajSpravyPreVybranyKontakt()
        {
            const string Procedura = "NacitajSpravyPreVybranyKontakt";
            this.ChybaVymazZoZoznamu(Procedura);
            List<Sprava> spravy;
            if (this.KontakVybrany == null)
            {
                return new ObservableCollection<Sprava>();
            }

            if (this.KontakVybrany.email.Trim().Length == 0)
            {
                return new ObservableCollection<Sprava>();
            }

            spravy = new List<Sprava>();
            try
            {
                // Messages are kept on the shared-cache object when the contact is in the cache,
                // so switching away and back reuses them; otherwise they are kept on the
                // KontakVybrany object.
                PacientAPoslednaSprava _pacient = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(w => w.id == this.KontakVybrany.id);

                if (_pacient != null)
                {
                    DateTime poslednyKontaktIntervalCasovace = DateTime.Now;
                    // Same age rule for refreshing server info as in
                    // DajZoznamNeprecitanychKontaktov, except that the result is stored in the
                    // shared parameters straight away.
                    if (ApiRestParametre.SpravyInfo.poslednaZmena == null || (poslednyKontaktIntervalCasovace - ApiRestParametre.SpravyInfo.poslednaZmena)?.TotalSeconds > this.Casovac.Interval.TotalSeconds)
                    {
                        ApiRestParametre.SpravyInfo = ApiRestHttpClient.GetSpravaInfo(this.LekarHost);
                    }

                    if (ApiRestParametre.SpravyInfo.poslednaZmena > _pacient.PoslednyRefreshSprav)
                    {
                        _pacient.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(this.LekarHost, new PacientHost(this.KontakVybrany.rodnec, string.Empty, this.KontakVybrany.priezvisko, this.KontakVybrany.meno, this.KontakVybrany.email, string.Empty, this.KontakVybrany.id));
                    }

                    // The refresh mark is moved to the shared last-change even when nothing was
                    // fetched, so the next call fetches only after a later server change.
                    _pacient.PoslednyRefreshSprav = ApiRestParametre.SpravyInfo.poslednaZmena;

                    spravy = _pacient.Spravy;
                }
                else
                {
                    DateTime poslednyKontaktIntervalCasovace = DateTime.Now;
                    if (ApiRestParametre.SpravyInfo.poslednaZmena == null || (poslednyKontaktIntervalCasovace - ApiRestParametre.SpravyInfo.poslednaZmena)?.TotalSeconds > this.Casovac.Interval.TotalSeconds)
                    {
                        ApiRestParametre.SpravyInfo = ApiRestHttpClient.GetSpravaInfo(this.LekarHost);
                    }

                    if (ApiRestParametre.SpravyInfo.poslednaZmena > this.KontakVybrany.PoslednyRefreshSprav)
                    {
                        // A stand-alone contact in single-patient mode is fetched through the
                        // original PacientHost; otherwise a host is built from the contact's own
                        // fields and id.
                        if (this.PacientHost == null)
                        {
                            this.KontakVybrany.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(this.LekarHost, new PacientHost(this.KontakVybrany.rodnec, string.Empty, this.KontakVybrany.priezvisko, this.KontakVybrany.meno, this.KontakVybrany.email, string.Empty, this.KontakVybrany.id));
                        }
                        else
                        {
                            this.KontakVybrany.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(this.LekarHost, this.PacientHost);
                        }
                    }

                    this.KontakVybrany.PoslednyRefreshSprav = ApiRestParametre.SpravyInfo.poslednaZmena;
                    spravy = this.KontakVybrany.Spravy;
                }
            }
            catch (Exception ex)
            {
                // On failure the shown list is emptied and the method goes on with whatever spravy
                // held at that point.
                this.Spravy = new ObservableCollection<Sprava>();
                this.ChybaSpracuj(ex, Procedura, "Nepodarilo sa načítať správy pre vybraný kontakt");
            }

            // Both backups run on their own threads; the returned window is the 20 newest messages
            // in ascending order, like DajSpravyPrePacienta.
            this.ZalohujSpravyZapacienta(spravy);
            this.ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
            ObservableCollection<Sprava> sprav = new ObservableCollection<Sprava>((from o in spravy orderby o.datumOdoslania descending select o).Take(20).OrderBy(o => o.datumOdoslania));

            return sprav;
        }

        /// <summary>
        /// Writes a patient's messages on a new thread, named by the first message's pacientId and
        /// the user id: pacient 123 and user 7 give ".../tempLekarOnline/123_-_7_-_spravy.json". An
        /// empty list writes nothing, and every error, including a failure to start the thread, is
        /// ignored.
        /// </summary>
        public void ZalohujSpravyZapacienta(List<Sprava> spravy)
        {
            try
            {
                Thread vlaknoZalohaSprava = new Thread(() =>
                {
                    try
                    {
                        // spravy je zoznam vsetkych sprav od jedneho pacienta
                        int idPacient = 0;
                        if (spravy.Count > 0)
                        {
                            idPacient = spravy[0].pacientId;
                            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                            string pathSpravy = string.Format("{0}/tempLekarOnline/{1}_-_{2}_-_spravy.json", AppDomain.CurrentDomain.BaseDirectory, spravy[0].pacientId, ApiRestParametre.User.id);

                            string jsonSpravy = spravy.ToJson();
                            File.WriteAllText(pathSpravy, jsonSpravy);
                        }
                    }
                    catch
                    {
                    }
                });

                vlaknoZalohaSprava.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the contact list on a new thread to the machine- and user-specific file that
        /// KontrolyStartInit reads at start-up. An empty list writes nothing, so the previous file
        /// is kept; all errors are ignored.
        /// </summary>
        public void ZalohujKontakty(List<PacientAPoslednaSprava> pacientiAPoslednaspravy)
        {
            try
            {
                Thread vlaknoZalohaKontakt = new Thread(() =>
                {
                    try
                    {
                        if (pacientiAPoslednaspravy.Count > 0)
                        {
                            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                            string pathPacientiAPoslednaspravy = string.Format("{0}/tempLekarOnline/{1}_{2}_-_pacientiAPoslednaspravy.json", AppDomain.CurrentDomain.BaseDirectory, Environment.MachineName, ApiRestParametre.User.id);
                            string jsonPacientiAPoslednaspravy = pacientiAPoslednaspravy.ToJson();
                            File.WriteAllText(pathPacientiAPoslednaspravy, jsonPacientiAPoslednaspravy);
                        }
                    }
                    catch
                    {
                    }
                });

                vlaknoZalohaKontakt.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Paging upwards: when the message list is visible and the contact has more cached
        /// messages than are shown, messages among the newest shown+5 that are missing are inserted
        /// at the top. With 20 shown of 32 it takes the 25 newest and, walking them newest first,
        /// inserts the five missing ones at index 0, which leaves them in ascending order. The two
        /// counts are read outside the try, so a null contact or message list throws to the caller.
        /// </summary>
        public void NacitajStarsieSpravy(ScrollViewer scrollViewer)
        {
            int celkovoSprav = this.KontakVybrany.Spravy.Count;
            int akZobrazenychZoZoznamu = this.Spravy.Count;
            try
            {
                if (this.SpravyRestXaml.spravyZoznam.IsVisible && celkovoSprav > akZobrazenychZoZoznamu)
                {
                    foreach (Sprava _sprava in this.KontakVybrany.Spravy.OrderByDescending(o => o.datumOdoslania).Take(akZobrazenychZoZoznamu + 5))
                    {
                        if (this.Spravy.Count(c => c.id == _sprava.id) == 0)
                        {
                            this.Spravy.Insert(0, _sprava);
                        }
                    }

                    try
                    {
                        // Moves to offset 5, near the top, after the insert.
                        scrollViewer.ScrollToVerticalOffset(5);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Paging downwards in all-contacts mode: five more contacts from the working list, ordered
        /// by newest delivery, are appended. With 20 shown of 50 it takes the 25 newest and adds
        /// the five not yet shown.
        /// </summary>
        public void NacitajStarsieKontaktyVsetky(ScrollViewer scrollViewer)
        {
            if (this.NacitajKontaktyVsetky)
            {
                int celkovoSprav = this.KontaktyCasovacRefreshVsetky.Count;
                int akZobrazenychZoZoznamu = this.Kontakty.Count;
                try
                {
                    if (this.SpravyRestXaml.kontakyZoznam.IsVisible && celkovoSprav > akZobrazenychZoZoznamu)
                    {
                        foreach (PacientAPoslednaSprava _kontakt in this.KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie).Take(akZobrazenychZoZoznamu + 5))
                        {
                            if (this.Kontakty.Count(c => c.id == _kontakt.id) == 0)
                            {
                                this.Kontakty.Add(_kontakt);
                            }
                        }

                        try
                        {
                            // Scrolls down by one viewport less 5 pixels so the view continues
                            // where the earlier page ended.
                            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollViewer.ViewportHeight - 5);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the outgoing message from the user id, the contact's email, the rodnec passed
        /// through HashRodneCislo, the text and the attachment ids. A failure is recorded and
        /// returned as null rather than thrown, and NovaSpravaPosli relies on that null to keep the
        /// text.
        /// </summary>
        private Sprava OdosliSpravu(List<int> zoznamPriloh)
        {
            string procedura = "OdosliSpravu";
            this.ChybaVymazZoZoznamu(procedura);

            PoslanaSprava stlacSprava = new PoslanaSprava(ApiRestParametre.User?.id, null, this.KontakVybrany.email, KontakVybrany.rodnec.HashRodneCislo(), this.NovaSprava, zoznamPriloh);
            Sprava spravaPoslana = null;
            try
            {
                spravaPoslana = ApiRestHttpClient.PostNovaSprava(this.LekarHost, stlacSprava);
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa odoslať novú správu");
            }

            return spravaPoslana;
        }

        /// <summary>
        /// Send flow: skip when there is no text and no attachment, use a default text when only an
        /// attachment is present, stop the running refresh, optionally hand marked messages to the
        /// record, upload the attachment, then post the message. On success the input and
        /// attachments are cleared and the message is appended; the final OznacSpravyPrecitane
        /// confirms any patient messages still open.
        /// </summary>
        public void NovaSpravaPosli(object obj)
        {
            this.Dekurz.DekurzNalez = string.Empty;
            if (this.NovaSprava?.Trim().Length == 0 && this.Prilohy.Count == 0)
            {
                return;
            }

            if (this.NovaSprava?.Trim().Length == 0 && this.Prilohy.Count > 0)
            {
                this.NovaSprava = "Posielam prílohu";
            }

            try
            {
                // The refresh thread is aborted so it cannot add messages to Spravy while this
                // method replaces the list.
                this.VlaknoCasovac?.Abort();
            }
            catch
            {
            }

            List<Sprava> spravyPrid = new List<Sprava>();
            List<KontaktChat> kontaktPrid = new List<KontaktChat>();

            if (this.NovaSprava.Replace("\n", string.Empty).Replace("\r", string.Empty).Trim().Length == 0)
            {
                this.IsNapisSpravuFocused = false;
                this.IsNapisSpravuFocused = true;
                return;
            }

            try
            {
                // NabodujAVratDoDekurzu closes the window and writes the record before the message
                // is posted, so the record is written even if sending then fails.
                if (this.Naboduj)
                {
                    this.NabodujAVratDoDekurzu();
                }
                List<int> zoznamPriloh = new List<int>();
                if (this.Prilohy.Count > 0)
                {
                    // A null id list means the upload failed and was already recorded; the message
                    // is then not sent and the text stays in the input.
                    zoznamPriloh = this.OdosliPrilohu();
                    if (zoznamPriloh == null)
                    {
                        return;
                    }
                }
                Sprava spravaPoslana = this.OdosliSpravu(zoznamPriloh);
                if (spravaPoslana != null)
                {
                    this.NovaSprava = string.Empty;
                    this.Prilohy = new ObservableCollection<DokumentNahlad>();
                    // The list is copied and assigned again, so the Spravy setter scrolls to the
                    // new message and confirms earlier patient messages.
                    List<Sprava> novyZoznamSprav = this.Spravy.ToList();
                    novyZoznamSprav.Add(spravaPoslana);
                    this.Spravy = new ObservableCollection<Sprava>(novyZoznamSprav);
                    this.ZalohujSpravyZapacienta(novyZoznamSprav);
                }
            }
            catch (Exception ex)
            {
                string popisChyby = "Nepodarilo sa odoslať správu pacientovi na portál";
                if (MessageBoxResult.Yes == MessageBox.Show(popisChyby + "\n\nChete vypísať podrobnosti ?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Error))
                {
                    MessageBox.Show(popisChyby + "\n\n" + ex.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // Setting false and then true gives a real change even when the value was already
                // true, which moves focus back to the input.
                this.IsNapisSpravuFocused = false;
                this.IsNapisSpravuFocused = true;
                return;
            }

            this.OznacSpravyPrecitane();
        }

        /// <summary>
        /// Builds the record text from flagged messages, walking them newest first and putting each
        /// entry in front of the text built so far, so the oldest flagged message ends up on top.
        /// Patient messages also go into DekurzSpravyPacient and doctor messages into
        /// DekurzSpravyLekar, each stamped "dd.MM.yyyy  HH:mm".
        /// </summary>
        public void NabodujAVratDoDekurzu()
        {
            foreach (Sprava s in this.Spravy.Where(w => w.oznacene).OrderByDescending(o => o.datumOdoslania))
            {
                this.Dekurz.DekurzNalez = s.popisok + "\r\n" + s.obsah + (this.Dekurz.DekurzNalez.Trim().Iif(string.Empty, string.Empty, Environment.NewLine)) + "\r\n" + this.Dekurz.DekurzNalez;
                if (s.odoslalPacient)
                {
                    this.Dekurz.DekurzSpravyPacient = s.datumOdoslania.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + s.obsah + (this.Dekurz.DekurzSpravyPacient.Trim().Iif(string.Empty, string.Empty, Environment.NewLine)) + "\r\n" + this.Dekurz.DekurzSpravyPacient;
                }
                else
                {
                    this.Dekurz.DekurzSpravyLekar = s.datumOdoslania.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + s.obsah + (this.Dekurz.DekurzSpravyLekar.Trim().Iif(string.Empty, string.Empty, Environment.NewLine)) + "\r\n" + this.Dekurz.DekurzSpravyLekar;
                }

                this.Dekurz.Naboduj = true;
                this.Dekurz.Vykon1 = this.VykonChat1;
            }

            // The message being written is added after the history, in the findings and in the
            // doctor part with the current time, and marks the record for use with VykonChat1.
            if (this.NovaSprava.Trim().Length > 0)
            {
                this.Dekurz.DekurzNalez = this.Dekurz.DekurzNalez + "\r\n\r\n" + this.NovaSprava;
                this.Dekurz.DekurzSpravyLekar = this.Dekurz.DekurzSpravyLekar + (this.Dekurz.DekurzSpravyLekar.Trim().Iif(string.Empty, string.Empty, Environment.NewLine)) + "\r\n" + DateTime.Now.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + this.NovaSprava;
                this.Dekurz.Naboduj = true;
                this.Dekurz.Vykon1 = this.VykonChat1;
            }

            // The window is closed before the record is handed to SpravyDataProvider, with the
            // current PacientHost.
            this.MojeWindow.Close();
            this.SpravyDataProvider.ZapisDekurz(this.PacientHost, this.Dekurz);
        }

        /// <summary>
        /// Lets the user pick one pdf, jpg, png or gif file. The entry gets id 0, which
        /// StiahniPrilohu treats as a local, not yet uploaded file, and cestaSubor keeps the full
        /// path that OdosliPrilohu uploads; a second pick shows a warning because only one
        /// attachment per message is allowed.
        /// </summary>
        public void VyberPrilohu(object obj)
        {
            string procedura = "VyberPrilohu";
            this.ChybaVymazZoZoznamu(procedura);

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog
            {
                Title = "Vyber prílohu",
                Filter = "Povolené typy príloh|*.pdf;*.jpg;*.png;*.gif"
            };

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (this.Prilohy.Count == 0)
                    {
                        this.Prilohy.Add(new DokumentNahlad(0, 0, Path.GetFileName(openFileDialog.FileName), "." + Path.GetExtension(openFileDialog.FileName), 0, openFileDialog.FileName));
                    }
                    else
                    {
                        MessageBox.Show("Maximaálny počet príloh v jednej správe je 1", "Pozor", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                catch (Exception ex)
                {
                    this.ChybaSpracuj(ex, procedura, "Nepodarilo sa pridať prílohu");
                }
            }
        }

        /// <summary>
        /// An attachment with id 0 is still a local file and is opened through the shell. Any other
        /// attachment is read from the tempLekarOnline cache or downloaded there first, then opened
        /// with the application registered for its type.
        /// </summary>
        public void StiahniPrilohu(DokumentNahlad dokumentNahlad)
        {
            string procedura = "StiahniPrilohu";
            this.ChybaVymazZoZoznamu(procedura);
            if (dokumentNahlad == null)
            {
                return;
            }

            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");

            if (dokumentNahlad.id == 0)
            {
                try
                {
                    Process.Start(dokumentNahlad.cestaSubor ?? string.Empty);
                }
                catch (Exception ex)
                {
                    this.ChybaSpracuj(ex, procedura, "Nepodarilo sa zobraziť prílohu");
                }
            }
            else
            {
                // 123_-_VýsledokTest.pdf
                try
                {
                    byte[] stiahnutaPriloha = new byte[0];
                    string cestaPrilohy = DajCestuPrilohy(dokumentNahlad);
                    if (File.Exists(cestaPrilohy))
                    {
                        stiahnutaPriloha = File.ReadAllBytes(cestaPrilohy);
                        Process.Start(cestaPrilohy);
                    }
                    else
                    {
                        stiahnutaPriloha = ApiRestHttpClient.GetPriloha(this.LekarHost, dokumentNahlad);
                        File.WriteAllBytes(cestaPrilohy, stiahnutaPriloha);
                        Process.Start(cestaPrilohy);
                    }

                    // Removing the owning message and inserting it again at the same index makes
                    // the list view rebuild that item.
                    Sprava spravaPriloh = this.Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                    if (spravaPriloh != null)
                    {
                        int index = this.Spravy.IndexOf(spravaPriloh);
                        this.Spravy.Remove(spravaPriloh);
                        this.Spravy.Insert(index, spravaPriloh);
                    }
                }
                catch (Exception ex)
                {
                    this.ChybaSpracuj(ex, procedura, "Nepodarilo sa stiahnuť prílohu");
                }
            }
        }

        /// <summary>
        /// Makes sure the attachment exists in the local cache, downloading it once when missing,
        /// and then rebuilds the owning message's item, without opening the file.
        /// </summary>
        public void ZobrazitNahlad(DokumentNahlad dokumentNahlad)
        {
            string procedura = "ZobrazitNahlad";
            this.ChybaVymazZoZoznamu(procedura);

            if (dokumentNahlad == null)
            {
                return;
            }

            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");

            try
            {
                byte[] stiahnutaPriloha = new byte[0];
                string cestaPrilohy = DajCestuPrilohy(dokumentNahlad);
                if (File.Exists(cestaPrilohy))
                {
                    stiahnutaPriloha = File.ReadAllBytes(cestaPrilohy);
                }
                else
                {
                    stiahnutaPriloha = ApiRestHttpClient.GetPriloha(this.LekarHost, dokumentNahlad);
                    File.WriteAllBytes(cestaPrilohy, stiahnutaPriloha);
                }

                Sprava spravaPriloh = this.Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                if (spravaPriloh != null)
                {
                    int index = this.Spravy.IndexOf(spravaPriloh);
                    this.Spravy.Remove(spravaPriloh);
                    this.Spravy.Insert(index, spravaPriloh);
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa zobraziť náhľad");
            }
        }

        /// <summary>
        /// Uses the cached copy or downloads it, then offers a save dialog whose filter comes from
        /// the type, so ".pdf" gives "|*.pdf". The bytes are written to whatever non-empty FileName
        /// the dialog holds afterwards.
        /// </summary>
        public void StiahniAUlozPrilohu(DokumentNahlad dokumentNahlad)
        {
            string procedura = "StiahniAUlozPrilohu";
            this.ChybaVymazZoZoznamu(procedura);

            if (dokumentNahlad == null)
            {
                return;
            }

            try
            {
                byte[] stiahnutaPriloha = new byte[0];
                string cestaPrilohy = DajCestuPrilohy(dokumentNahlad);
                if (File.Exists(cestaPrilohy))
                {
                    stiahnutaPriloha = File.ReadAllBytes(cestaPrilohy);
                }
                else
                {
                    stiahnutaPriloha = ApiRestHttpClient.GetPriloha(this.LekarHost, dokumentNahlad);
                    File.WriteAllBytes(cestaPrilohy, stiahnutaPriloha);
                }

                Sprava spravaPriloh = this.Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                if (spravaPriloh != null)
                {
                    int index = this.Spravy.IndexOf(spravaPriloh);
                    this.Spravy.Remove(spravaPriloh);
                    this.Spravy.Insert(index, spravaPriloh);
                }

                var saveFileDialog = new System.Windows.Forms.SaveFileDialog { Filter = "|*" + dokumentNahlad.typ, FileName = dokumentNahlad.nazov ?? string.Empty, Title = "Uložiť ako" };
                saveFileDialog.ShowDialog();

                if (saveFileDialog.FileName != string.Empty)
                {
                    File.WriteAllBytes(saveFileDialog.FileName, stiahnutaPriloha);
                }
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa stiahnuť prílohu");
            }
        }

        /// <summary>
        /// Cache path made of the attachment id and the file-name part of nazov: id 123 and nazov
        /// "a/b.pdf" give ".../tempLekarOnline/123_-_b.pdf", so directory parts in the name never
        /// reach the path.
        /// </summary>
        private static string DajCestuPrilohy(DokumentNahlad dokumentNahlad)
        {
            string nazov = Path.GetFileName(dokumentNahlad.nazov ?? string.Empty);
            return string.Format("{0}/tempLekarOnline/{1}_-_{2}", AppDomain.CurrentDomain.BaseDirectory, dokumentNahlad.id, nazov);
        }

        /// <summary>
        /// Uploads only the first attachment and returns the id of the first entry the server sends
        /// back. Any failure, including an empty reply, is recorded and returns null, which
        /// NovaSpravaPosli treats as a reason to stop.
        /// </summary>
        public List<int> OdosliPrilohu()
        {
            string procedura = "OdosliPrilohu";
            this.ChybaVymazZoZoznamu(procedura);
            DokumentNahlad odoslanaPriloha = null;

            try
            {
                List<DokumentNahlad> odoslanaPrilohaa = ApiRestHttpClient.PostPriloha(this.LekarHost, this.Prilohy[0].cestaSubor);
                odoslanaPriloha = odoslanaPrilohaa[0];

                return new List<int> { odoslanaPriloha.id };
            }
            catch (Exception ex)
            {
                this.ChybaSpracuj(ex, procedura, "Nepodarilo sa odoslať prílohu");
                return null;
            }
        }

        /// <summary>
        /// Scrolls the last message into the middle of the list. The first try fails when called
        /// from a worker thread, where WPF controls cannot be touched, or when the list is empty;
        /// the retry is then queued on the dispatcher and its errors are ignored too.
        /// </summary>
        public void SkokNaPoslednuSpravu()
        {
            try
            {
                this.SpravyRestXaml.ListBoxSpravy.ScrollToCenterOfView(this.Spravy[this.Spravy.Count - 1]);
            }
            catch
            {
                try
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            this.SpravyRestXaml.ListBoxSpravy.ScrollToCenterOfView(this.Spravy[this.Spravy.Count - 1]);
                        }
                        catch
                        {
                        }
                    }));
                }
                catch
                {
                }
            }

            // Same false-then-true change as in NovaSpravaPosli to put focus back on the input.
            this.IsNapisSpravuFocused = false;
            this.IsNapisSpravuFocused = true;
        }

        /// <summary>
        /// Clears the search and toggles the mode, which also aborts the running refresh, then
        /// shows the whole selected list sorted by newest delivery instead of the 20-item first
        /// page.
        /// </summary>
        public void ZobrazSkryVsetky(object obj)
        {
            this.TxtBoxVyhladaj = string.Empty;
            this.NacitajKontaktyVsetky = !this.NacitajKontaktyVsetky;
            if (this.NacitajKontaktyVsetky)
            {
                this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie));
            }
            else
            {
                this.Kontakty = new ObservableCollection<PacientAPoslednaSprava>(this.KontaktyCasovacRefreshNeprecitane.OrderByDescending(o => o.poslednaSprava.dorucenie));
            }
        }

        /// <summary>
        /// At least one empty row is added so the editor has a line to type into; the dialog is
        /// modal, owned by the main window, and bound to this view model.
        /// </summary>
        public void NastaveniaRychleOdpovede(object obj)
        {
            if (this.RychleOdpovede.Count == 0)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = string.Empty });
            }

            this.oknoDefinujRychleOdpovede = new DefinujRychleOdpovede(this);
            this.oknoDefinujRychleOdpovede.Owner = this.MojeWindow;
            this.oknoDefinujRychleOdpovede.ShowDialog();
        }

        /// <summary>
        /// Inserts an empty row right after the clicked one and selects it: clicking index 1 of 3
        /// rows puts the new row at index 2 and the label becomes "(4)". A row that is not in the
        /// list gives IndexOf −1, so the new row goes to index 0.
        /// </summary>
        private void PridajRychluOdpoved(object obj)
        {
            PolozkaRetazec retazec = (PolozkaRetazec)obj;
            this.RychleOdpovede.Insert(this.RychleOdpovede.IndexOf(retazec) + 1, new PolozkaRetazec { Retazec = string.Empty });
            this.RychlaOdpoved = this.RychleOdpovede[this.RychleOdpovede.IndexOf(retazec) + 1];
            this.RychleSpravyText = string.Format("Rýchle odpovede ({0})", this.RychleOdpovede.Count);
        }

        /// <summary>
        /// Removes the clicked row but always leaves at least one empty row behind.
        /// </summary>
        private void ZmazRychluOdpoved(object obj)
        {
            PolozkaRetazec retazec = (PolozkaRetazec)obj;
            this.RychleOdpovede.Remove(retazec);
            if (this.RychleOdpovede.Count == 0)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = string.Empty });
            }

            this.RychleSpravyText = string.Format("Rýchle odpovede ({0})", this.RychleOdpovede.Count);
        }

        /// <summary>
        /// Re-reads the file and rewrites all three sections from the current values, leaving out
        /// blank replies, then reloads the replies and sync flag from the written XML so the blank
        /// rows disappear. It relies on the constructor having created every section.
        /// </summary>
        private void ZapisRychleOdpovede(object obj)
        {
            string appPath = "LekarOnlineNastavenia.xml";
            string XmlDokumentNastavenia = File.ReadAllText(appPath);
            XElement root = XDocument.Parse(XmlDokumentNastavenia).Root;
            root.Element("RychleOdpovede").RemoveNodes();
            root.Element("Synchronizacia").RemoveNodes();
            root.Element("VykonChat").RemoveNodes();
            foreach (PolozkaRetazec retazec in this.RychleOdpovede.Where(w => w.Retazec.Trim().Length > 0))
            {
                root.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", retazec.Retazec));
            }

            // XElement writes a bool as "true" or "false", which the bool.TryParse below reads
            // back.
            root.Element("Synchronizacia").Add(new XElement("Neprecitane", this.NastavenieSynchroNeprecitane));
            root.Element("VykonChat").Add(new XElement("Vykon1", this.VykonChat1));
            File.WriteAllText(appPath, root.ToString());

            // potom nacitat
            this.RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            IEnumerable<XElement> xRychleOdpovede = root.Element("RychleOdpovede").Elements("RychlaOdpoved");
            foreach (XElement xRychlaOdpoved in xRychleOdpovede)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = xRychlaOdpoved.Value });
            }

            this.RychleSpravyText = string.Format("Rýchle odpovede ({0})", this.RychleOdpovede.Count);
            bool.TryParse(root.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool synchroNeprecitane);
            this.NastavenieSynchroNeprecitane = synchroNeprecitane;
            this.oknoDefinujRychleOdpovede.Close();
        }

        /// <summary>
        /// Discards edits by reloading replies and the sync flag from the file, then closes the
        /// dialog.
        /// </summary>
        private void BezZapisuRychleOdpovede(object obj)
        {
            this.RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            string appPath = "LekarOnlineNastavenia.xml";
            string XmlDokumentNastavenia = File.ReadAllText(appPath);
            XElement root = XDocument.Parse(XmlDokumentNastavenia).Root;
            IEnumerable<XElement> xRychleOdpovede = root.Element("RychleOdpovede").Elements("RychlaOdpoved");
            foreach (XElement xRychlaOdpoved in xRychleOdpovede)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = xRychlaOdpoved.Value });
            }

            this.RychleSpravyText = string.Format("Rýchle odpovede ({0})", this.RychleOdpovede.Count);
            bool.TryParse(root.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool synchroNeprecitane);
            this.NastavenieSynchroNeprecitane = synchroNeprecitane;
            this.oknoDefinujRychleOdpovede.Close();
        }

        /// <summary>
        /// Clears the marks on the contact's cached messages; a null message list raises an
        /// exception that is caught here, so nothing is cleared.
        /// </summary>
        public void ZrusOznacenieSpravPreKontakt(PacientAPoslednaSprava kontakVybrany)
        {
            try
            {
                if (kontakVybrany != null)
                {
                    foreach (Sprava praTa in kontakVybrany.Spravy)
                    {
                        praTa.oznacene = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only Error-type entries are logged, with an optional yes/no box that can show the
        /// exception text. The list always keeps one entry per procedure: two failures of
        /// "OdosliSpravu" leave just the latest one.
        /// </summary>
        private void ChybaSpracuj(Exception ex, string procMeno, string popis, bool vypisMessageBox = false, TypChyby typChyby = TypChyby.Error)
        {
            if (typChyby == TypChyby.Error)
            {
                if (vypisMessageBox)
                {
                    if (MessageBoxResult.Yes == MessageBox.Show(popis + "\n\nChcete vypísať podrobnosti ?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Error))
                    {
                        MessageBox.Show(popis + "\n\n" + ex.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                this.Logger.Error(string.Format("{0} {1}", popis, ex), ex, procMeno);
            }

            List<Chyba> temp = new List<Chyba>(this.Chyby.Where(w => w.Procedura != procMeno));
            temp.Add(new Chyba(ex, popis + " (" + ex.Message + ")", procMeno, typChyby));

            this.Chyby = new ObservableCollection<Chyba>(temp);
        }

        /// <summary>
        /// Removes every entry for one procedure; each network method calls this at its start so an
        /// old failure disappears once it runs again.
        /// </summary>
        public void ChybaVymazZoZoznamu(string procMeno)
        {
            List<Chyba> temp = new List<Chyba>(this.Chyby.Where(w => w.Procedura != procMeno));
            this.Chyby = new ObservableCollection<Chyba>(temp);
        }

        /// <summary>
        /// Removes one entry from the current collection and then assigns a copy, so bindings
        /// receive a new instance.
        /// </summary>
        public void ChybaVymazZoZoznamu(Chyba chyba)
        {
            ObservableCollection<Chyba> temp = this.Chyby;
            temp.Remove(chyba);
            this.Chyby = new ObservableCollection<Chyba>(temp);
        }

        /// <summary>
        /// Shows description, procedure and exception only for Error-type entries; other types show
        /// nothing.
        /// </summary>
        public void ChybaZobrazPodrobnosti(Chyba chyba)
        {
            if (chyba.TypChyby == TypChyby.Error)
            {
                MessageBox.Show(string.Format("{0}\nMetóda {1}\n{2}", chyba.Popis, chyba.Procedura, chyba.Exc), "Podrobný výpis chyby", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
