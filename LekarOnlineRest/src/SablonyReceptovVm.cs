/*
 * Backs a window that shows a patient's medicine template and sends the checked medicines to the
 * portal. The constructor sets the shared REST parameters, wires four commands and starts a worker
 * thread that checks the internet connection and the doctor's token, then loads the template
 * either from the local data provider alone or from the portal merged with the local one. Worker
 * threads set the progress-bar properties directly, while collection updates and message boxes are
 * queued onto the UI dispatcher. The send command posts the checked items and then reloads the
 * portal list to confirm them; the portal patient id cached on PacientHost is reused by both
 * paths.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
  
    public class SablonyReceptovVm : PropertyChangedNotifier
    {
        /// <summary>
        /// Window used as Owner of the past-prescriptions dialog opened by MinulePredpisy; the
        /// caller assigns it, and while it is null the dialog opens without an owner.
        /// </summary>
        public Window MojeWindow;
        /// <summary>
        /// Written to only when the startup portal exchange fails.
        /// </summary>
        private readonly Logger Logger = new Logger();
        /// <summary>
        /// Holds the last exception message from a failed step next to the "Zobraziť podrobnosti"
        /// prompt; it is a plain field, so setting it raises no change notification.
        /// </summary>
        public string ProgressBarTextPodrobnosti = "";

        /// <summary>
        /// All four commands are created once in the constructor and have get-only setters, so
        /// bindings see the same instances for the view model's life.
        /// </summary>
        public ICommand OdoslatCommand { get; }
        public ICommand ZobrazLiekyNaWebeCommand { get; }

        public ICommand OdznacOdoslanieCommand { get; }

        public ICommand MinulePredpisyCommand { get; }

        /// <summary>
        /// Two lists: _liekySablona is the template the user edits and sends, and _liekySablonaWS
        /// is the list as last read from the portal.
        /// </summary>
        private ObservableCollection<SablonaLiek> _liekySablona;
        private ObservableCollection<SablonaLiek> _liekySablonaWS;
        public ObservableCollection<SablonaLiek> LiekySablona
        {
            get { return _liekySablona; }
            set
            {
                // After the new collection is stored, every item gets Index = position % 2, so
                // items 0, 1, 2, 3 get 0, 1, 0, 1; only whole-collection assignment renumbers,
                // adding items to the existing collection does not.
                SetProperty(ref _liekySablona, value);
                if (LiekySablona != null)
                {
                    int Index = 0;
                    foreach (SablonaLiek polozka in LiekySablona)
                    {
                        polozka.Index = Index % 2;
                        Index++;
                    }
                }
            }
        }
        public ObservableCollection<SablonaLiek> LiekySablonaWS
        {
            get { return _liekySablonaWS; }
            set
            {
                // Numbered the same way as LiekySablona; at startup both collections hold the same
                // item objects in the same name order, so they receive the same Index values.
                SetProperty(ref _liekySablonaWS, value);
                if (LiekySablonaWS != null)
                {
                    int Index = 0;
                    foreach (SablonaLiek polozka in LiekySablonaWS)
                    {
                        polozka.Index = Index % 2;
                        Index++;
                    }
                }
            }
        }




        private PacientHost pacientHost;
        public PacientHost PacientHost
        {
            get { return pacientHost; }
            set
            {
                SetProperty(ref pacientHost, value);
            }
        }

        private string mail;
        public string Mail
        {
            get { return mail; }
            set
            {
                SetProperty(ref mail, value);
                // Copies the address straight into PacientHost, so PacientHost must be assigned
                // before Mail; the constructor keeps that order, and later portal calls read the
                // address from PacientHost.Mail rather than from this property.
                this.PacientHost.Mail = Mail;
            }
        }

        private bool liekyWebVisible;
        public bool LiekyWebVisible
        {
            get { return liekyWebVisible; }
            set
            {
                SetProperty(ref liekyWebVisible, value);
            }
        }

        private string pocetLiekovNaWebeText;
        public string PocetLiekovNaWebeText
        {
            get { return pocetLiekovNaWebeText; }
            set
            {
                SetProperty(ref pocetLiekovNaWebeText, value);
            }
        }


        private string tlacidloZobrazLiekyNaWebeText;
        public string TlacidloZobrazLiekyNaWebeText
        {
            get { return tlacidloZobrazLiekyNaWebeText; }
            set
            {
                SetProperty(ref tlacidloZobrazLiekyNaWebeText, value);
            }
        }


        private SablonaLiek _liekSablonaVybrana;
        public SablonaLiek LiekSablonaVybrana
        {
            get { return _liekSablonaVybrana; }
            set
            {
                SetProperty(ref _liekSablonaVybrana, value);
            }
        }
        private Visibility progressBarVisible;
        public Visibility ProgressBarVisible
        {
            get => progressBarVisible;
            set => SetProperty(ref progressBarVisible, value);
        }

        private string progressBarText;
        public string ProgressBarText
        {
            get => progressBarText;
            set => SetProperty(ref progressBarText, value);
        }
        private string progressBarText2;
        public string ProgressBarText2
        {
            get => progressBarText2;
            set => SetProperty(ref progressBarText2, value);
        }


        private string progressBarImage;
        public string ProgressBarImage
        {
            get => progressBarImage;
            set => SetProperty(ref progressBarImage, value);
        }

        private string progressBarImageError;
        public string ProgressBarImgeError
        {
            get => progressBarImageError;
            set => SetProperty(ref progressBarImageError, value);
        }

        
        private string progressBarBackGround;
        public string ProgressBarBackGround
        {
            get => progressBarBackGround;
            set => SetProperty(ref progressBarBackGround, value);
        }

        private LekarHost lekarHost;
        private ISablonaReceptovDataProvider sablonaReceptovDataProvider;
        /// <summary>
        /// initPrebehol becomes true only when KontrolyStartInit reaches its end; every early error
        /// return leaves it false.
        /// </summary>
        private bool initPrebehol = false;
        /// <summary>
        /// Chooses at construction whether startup contacts the portal for the template or uses
        /// only the local data provider.
        /// </summary>
        private bool nacitajUdajeWS = false;

        public SablonyReceptovVm(ISablonaReceptovDataProvider sablonaReceptovDataProvider, PacientHost pacientHost, LekarHost lekarHost, bool nacitajUdajeWS)
        {
            this.PacientHost = pacientHost;
            this.lekarHost = lekarHost;
            // Fills the shared ApiRestParametre settings from the configuration and the doctor's
            // login; KontrolyStartInit later reads ApiRestParametre.User from the same shared
            // state to decide whether a token still has to be obtained.
            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl, this.lekarHost.Login, this.lekarHost.Heslo, Konfiguracia.DajKonfiguraciu().LogujWS, LorreRoRolastring.Lekar);
            this.sablonaReceptovDataProvider = sablonaReceptovDataProvider;
            ProgressBarText = "";
            ProgressBarText2 = "";
            ProgressBarImgeError = "";
            // The progress bar starts visible with the buffering image, so the window shows
            // activity before the worker thread sets its first message.
            ProgressBarImage = "../Ico/buffering_50px.png";
            progressBarBackGround = "White";
            ProgressBarVisible = Visibility.Visible;
            this.nacitajUdajeWS = nacitajUdajeWS;
          
            LiekyWebVisible = false;
            TlacidloZobrazLiekyNaWebeText = "Ukáž lieky na webe";
            // Reassigning the patient's own address runs the Mail setter, which raises the change
            // notification and writes the same value back to PacientHost.
            Mail = this.PacientHost.Mail;
            OdoslatCommand = new RelayCommand(Odoslat);
            ZobrazLiekyNaWebeCommand = new RelayCommand(ZobrazLiekyNaWebe);
            OdznacOdoslanieCommand = new RelayCommand(OdznacOdoslanie);
            MinulePredpisyCommand = new RelayCommand(MinulePredpisy);
            // Empty template handed to the worker; on the portal path it is replaced on the UI
            // thread by the provider's template before it is read, and the local-only path does
            // not use it.
            SablonaReceptov sablonaLiekov = new SablonaReceptov(this.PacientHost.RodneCislo, this.PacientHost.Mail, new List<SablonaLiek>());

            // Startup checks run on a separate thread, so the constructor returns without waiting
            // for the network calls.
            Thread t = new Thread(() => { KontrolyStartInit(sablonaLiekov); });
            t.Start();
        }

        /// <summary>
        /// Runs the startup steps in fixed order: internet check, token check, then loading the
        /// template; each failure sets error text and the cloud image and returns, which leaves the
        /// progress bar visible and LiekySablona unset.
        /// </summary>
        private void KontrolyStartInit(SablonaReceptov sablonaLiekov)
        {
            ProgressBarText = "Kontrolujem pripojenie k internetu";
            ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
            ProgressBarImage = "../Ico/buffering_50px.png";
            ProgressBarImgeError = "";
            
            bool pripojeny = ApiRestHttpClient.KontrolaInternet();
           
            if (pripojeny == false)
            {
                ProgressBarText = "Nepodarilo sa pripojiť k internetu";
                ProgressBarText2 = "";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return;
            }

            ProgressBarText = "Kontrolujem prihlasovacie údaje";
            ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
            try
            {
                // The token is requested only when none is held yet, and the same condition is
                // tested again afterwards, so a login that returns no token becomes an exception
                // handled by the catch below.
                if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == "")
                {
                    ApiRestHttpClient.ApiRestHttpClientInit(this.lekarHost);
                }
                if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == "")
                {
                    throw new Exception("Nepodarilo sa získať token\npravdepodobne nesprávne meno alebo heslo");
                }
            }
            catch (Exception e)
            {
                ProgressBarText = "Nepodarilo sa overiť prihlasovacie údaje lekára";
                ProgressBarTextPodrobnosti = e.Message;
                ProgressBarText2 = "Zobraziť podrobnosti";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return;
            }
            if (nacitajUdajeWS == true)
            {
                ProgressBarText = "Prebieha komunikácia s portálom";
                ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
                try
                {
                    SablonaReceptov liekySablonaPovolena = null;
                    // An IdWs of 0 means the portal id is not known yet; it is looked up once by
                    // birth number and e-mail and stored on PacientHost, so later calls, including
                    // those in Odoslat, skip the lookup.
                    if (this.PacientHost.IdWs == 0)
                    {
                        Pacient pacient = ApiRestHttpClient.PostPacientId(lekarHost, new IdentifikaciaPacienta(this.PacientHost.RodneCislo, this.PacientHost.Mail));
                        this.PacientHost.IdWs = pacient.id;
                    }
                    List<Recept_v2> sablonaReceptov = ApiRestHttpClient.PostSablonaReceptovDaj(lekarHost, new OdpisPacientaRequest { email = this.PacientHost.Mail, pacientId = this.PacientHost.IdWs, rodneCislo = this.PacientHost.RodneCislo });
                    // Every portal item must carry the same birth number as the local patient,
                    // compared with slashes removed; on the first null or differing number the
                    // error is reported, a warning is queued and the whole list is emptied, so
                    // nothing from the portal is loaded.
                    foreach (Recept_v2 polozkSablony in sablonaReceptov)
                    {
                        if (polozkSablony.odpisPacienta.rodneCislo == null)
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(
                            () =>
                            {
                                sablonaReceptovDataProvider.OdosliChybu(0, 0, "SablonyReceptovVm", "McOnline chyba RC", "!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom registrácie pacienta na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : null");
                                MessageBox.Show("!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom pacienta v šablóne liekov na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : null \n\nŠablóna liekov z portálu nebude načítaná", "Pozor", MessageBoxButton.OK, MessageBoxImage.Warning);
                            }));
                            // The list is emptied on this thread at once, without waiting for the
                            // queued message box to be closed.
                            sablonaReceptov = new List<Recept_v2>(); ;
                            break;
                        }
                        else if (this.PacientHost.RodneCislo.Replace("/", "") != polozkSablony.odpisPacienta.rodneCislo.Replace("/", ""))
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(
                            () =>
                            {
                                sablonaReceptovDataProvider.OdosliChybu(0, 0, "SablonyReceptovVm", "McOnline chyba RC", "!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom registrácie pacienta na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : " + polozkSablony.odpisPacienta.rodneCislo.Replace("/", ""));
                                MessageBox.Show("!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom pacienta v šablóne liekov na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : " + polozkSablony.odpisPacienta.rodneCislo.Replace("/", "") + " \n\nŠablóna liekov z portálu nebude načítaná", "Pozor", MessageBoxButton.OK, MessageBoxImage.Warning);                                
                            }));
                            sablonaReceptov = new List<Recept_v2>();

                            break;
                        }
                    }
                    liekySablonaPovolena = new SablonaReceptov(this.PacientHost.RodneCislo, this.PacientHost.Mail, new List<SablonaLiek>());
                    // Items are compared with slashes removed, so "123456/7890" and "1234567890"
                    // match; after the loop above, every remaining item already matches.
                    foreach (Recept_v2 polozkSablony in sablonaReceptov.Where(w => w.odpisPacienta.rodneCislo.Replace("/", "") == this.PacientHost.RodneCislo.Replace("/", "")))
                    {
                        // A missing package count becomes 0; each item is built with true as its
                        // last argument.
                        liekySablonaPovolena.lieky.Add(new SablonaLiek(polozkSablony.kod, polozkSablony.nazov, polozkSablony.doplnok, polozkSablony.predpisane, polozkSablony.davkovanie, polozkSablony.pocetBaleni ?? 0, true));
                    }

                    // Queued on the UI thread and not awaited, so the lines after this block can
                    // hide the progress bar before the collections are filled.
                    Application.Current.Dispatcher.BeginInvoke(new Action(
                           () =>
                           {

                               sablonaLiekov = sablonaReceptovDataProvider.DajSablonuReceptov(this.PacientHost);
                               if (liekySablonaPovolena != null) LiekySablonaWS = new ObservableCollection<SablonaLiek>(liekySablonaPovolena.lieky.OrderBy(o => o.nazov));

                               // When the portal returned items, each local item whose kod matches
                               // a portal item copies its predpisane onto that portal item, e.g. a
                               // local kod A with a saved value overwrites the portal value for A;
                               // local items missing from the portal list are dropped, and only an
                               // empty portal list falls back to the local template unchanged.
                               if (LiekySablonaWS.Count > 0)
                               {
                                   foreach (SablonaLiek liek in sablonaLiekov.lieky)
                                   {
                                       SablonaLiek zaznamPoPovoleni = liekySablonaPovolena.lieky.FirstOrDefault(d => d.kod == liek.kod);
                                       // The portal items are the same objects already placed in
                                       // LiekySablonaWS, so this copy also changes what that
                                       // collection shows.
                                       if (zaznamPoPovoleni != null) zaznamPoPovoleni.predpisane = liek.predpisane;
                                   }
                                   LiekySablona = new ObservableCollection<SablonaLiek>(liekySablonaPovolena.lieky.OrderBy(o => o.nazov));
                               }
                               else
                               {
                                   LiekySablona = new ObservableCollection<SablonaLiek>(sablonaLiekov.lieky);
                               }

                           }));
                }
                catch (Exception e)
                {
                    // Any failure in the lookup, the fetch or the building of the list ends here;
                    // an exception's Message is not null, so the null test only guards the string
                    // copy.
                    Logger.Error(string.Format("{0} {1}", "Chyba šablóna receptov", e), e, "KontrolyStartInit");
                    ProgressBarText = "Nepodarilo sa dokončiť komunikáciu s portálom";
                    ProgressBarTextPodrobnosti = e.Message == null ? "" : e.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti";
                    ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    ProgressBarImage = "";
                    return;
                }
            }
            else
            {
                // Local-only path: the template comes straight from the data provider on the UI
                // thread, and LiekySablonaWS stays unset.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => { LiekySablona = new ObservableCollection<SablonaLiek>(sablonaReceptovDataProvider.DajSablonuReceptov(this.PacientHost).lieky); }));
            }

            initPrebehol = true;
            ProgressBarVisible = Visibility.Hidden;

        }




        /// <summary>
        /// Runs on a new thread in two stages: sending the checked items, then reloading the portal
        /// list to confirm; a failure in either stage shows error text and ends the thread, and the
        /// second stage runs only after the first succeeds.
        /// </summary>
        private void Odoslat(object obj)
        {
            Thread t = new Thread(() =>
            {
                ProgressBarText = "Odosielam zoznam liekov pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno;
                ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
                ProgressBarImage = "../Ico/buffering_50px.png";
                ProgressBarImgeError = "";
                ProgressBarVisible = Visibility.Visible;

                try
                {
                    // Only items with Odoslat set are sent, copied to a new list so later changes
                    // to the bound collection do not alter the request; while LiekySablona is
                    // null, the Where call throws and the catch reports that sending failed.
                    List<SablonaLiek> zalieky = (new ObservableCollection<SablonaLiek>(LiekySablona.Where(x => x.Odoslat == true))).ToList();
                    SablonaReceptov slieky = new SablonaReceptov(this.PacientHost.RodneCislo, this.PacientHost.Mail, zalieky);
                    OdoslanieSablonyReceptovRequest receptov = new OdoslanieSablonyReceptovRequest(slieky);
                    string sablonaReceptovOdoslana = ApiRestHttpClient.PostSablonaOdosli(lekarHost, receptov);


                    // Success text for the send; the verifying text a few lines below replaces it
                    // right away, and the final success text is set only after the check passes.
                    ProgressBarText = "Zoznam liekov pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno + " bol odoslaný na portál" ;
                    ProgressBarText2 = "Pokračovať";
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/thumbs_up_50px.png";
                }
                catch (Exception e)
                {
                    ProgressBarText = "Zoznam liekov pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno + " sa nepodarilo odoslať na portál";
                    ProgressBarTextPodrobnosti = e.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti"; ;
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    return;
                }


                try
                {
                    ProgressBarText = "Overujem zoznam liekov na portáli pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno;
                    ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
                    ProgressBarImage = "../Ico/buffering_50px.png";
                    ProgressBarImgeError = "";


                    SablonaReceptov liekySablonaPovolena = null;
                    // Same id lookup as at startup, needed when IdWs is still 0 because startup
                    // failed or ran without the portal.
                    if (this.PacientHost.IdWs == 0)
                    {
                        Pacient pacient = ApiRestHttpClient.PostPacientId(lekarHost, new IdentifikaciaPacienta(this.PacientHost.RodneCislo, this.PacientHost.Mail));
                        this.PacientHost.IdWs = pacient.id;
                    }
                    List<Recept_v2> sablonaReceptov = ApiRestHttpClient.PostSablonaReceptovDaj(lekarHost, new OdpisPacientaRequest { email = this.PacientHost.Mail, pacientId = this.PacientHost.IdWs, rodneCislo = this.PacientHost.RodneCislo });

                    foreach (Recept_v2 polozkSablony in sablonaReceptov)
                    {
                        // Unlike startup, a differing birth number here is not skipped: the error
                        // is reported on the UI thread and the thrown exception shows the check as
                        // failed, leaving LiekySablonaWS as it was.
                        if (this.PacientHost.RodneCislo.Replace("/", "") != polozkSablony.odpisPacienta.rodneCislo.Replace("/", ""))
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => { sablonaReceptovDataProvider.OdosliChybu(0, 0, "SablonyReceptovVm", "McOnline chyba RC", "!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom registrácie pacienta na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : " + polozkSablony.odpisPacienta.rodneCislo.Replace("/", "")); }));
                            throw new Exception("!!! Rodné číslo pacienta v MineNia-e sa nezhoduje s rodným číslom registrácie pacienta na portáli !!!  " + this.PacientHost.RodneCislo.Replace("/", "") + " : " + polozkSablony.odpisPacienta.rodneCislo.Replace("/", ""));
                        }
                    }

                    liekySablonaPovolena = new SablonaReceptov(this.PacientHost.RodneCislo, this.PacientHost.Mail, new List<SablonaLiek>());
                    foreach (Recept_v2 polozkSablony in sablonaReceptov.Where(w=>w.odpisPacienta.rodneCislo.Replace("/","")== this.PacientHost.RodneCislo.Replace("/", "")))
                    {
                        liekySablonaPovolena.lieky.Add(new SablonaLiek(polozkSablony.kod, polozkSablony.nazov, polozkSablony.doplnok, polozkSablony.predpisane, polozkSablony.davkovanie, polozkSablony.pocetBaleni ?? 0, true));

                    }


                    // Only the portal list is refreshed after sending; LiekySablona, the list the
                    // user edits, keeps its current items and checkmarks.
                    if (liekySablonaPovolena != null) LiekySablonaWS = new ObservableCollection<SablonaLiek>(liekySablonaPovolena.lieky.OrderBy(o => o.nazov));
                    ProgressBarText = "Zoznam liekov pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno + " bol odoslaný na portál" ;
                    ProgressBarText2 = "Pokračovať";
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/thumbs_up_50px.png";
                }
                catch (Exception e)
                {
                    ProgressBarText = "Zoznam liekov pre pacienta " + this.PacientHost.Priezvisko + " " + this.PacientHost.Meno + " sa nepodarilo overiť na portáli";
                    ProgressBarTextPodrobnosti = e.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti"; ;
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    return;
                }

            });
            t.Start();
        }

        /// <summary>
        /// Toggles the portal-list panel and keeps the button caption in step: while shown the
        /// caption offers to hide it, and while hidden it offers to show it.
        /// </summary>
        private void ZobrazLiekyNaWebe(object obj)
        {

            if (LiekyWebVisible == true)
            {
                LiekyWebVisible = false;
                TlacidloZobrazLiekyNaWebeText = "Ukáž lieky na webe";
            }
            else
            {
                LiekyWebVisible = true;
                TlacidloZobrazLiekyNaWebeText = "Skry lieky na webe";
            }

        }

        private void OdznacOdoslanie(object obj)
        {
            // Does nothing when LiekySablona is still null, which is the case before startup has loaded
            // it or after startup failed.
            if (LiekySablona == null) return;
            // Clears the send mark on every item, so the next Odoslat sends an empty list until
            // items are checked again.
            foreach (SablonaLiek polozka in LiekySablona)
            {
                polozka.Odoslat = false;
            }
        }

        private void MinulePredpisy(object obj)
        {
            try
            {
                // The dialog receives this view model and the same data provider and patient, so
                // changes it makes to PacientHost are visible here.
                MinuleReceptyVm minuleReceptyVm = new MinuleReceptyVm(sablonaReceptovDataProvider, this.PacientHost, this, null, null);
                MinuleRecepty minuleRecepty = new MinuleRecepty(minuleReceptyVm);
                minuleRecepty.Owner = MojeWindow;
                // Modal: this command returns only when the dialog closes.
                minuleRecepty.ShowDialog();
            }
            catch (Exception e)
            {
                // Any failure building or showing the dialog is caught here; the user is asked
                // first and sees the exception message only after answering Yes.
                string chyba = "Nepodarilo sa spustiť okno Šablóna na objednanie liekov";
                if (MessageBoxResult.Yes == MessageBox.Show(chyba + "\n\nChcete vypísať podrobnosti ?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Error))
                {                    
                    MessageBox.Show(chyba + "\n\n" + e.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
    }
}
