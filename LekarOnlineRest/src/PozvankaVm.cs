/*
 * Drives a window that sends a patient an invitation to the portal. The constructor sets the REST
 * parameters and loads the patient's medication template, or a bulk list in its place. It then
 * starts a background thread that checks the internet and the doctor's login. Sending runs on
 * another thread: it checks the patient data, builds a request from the mail, the last four digits
 * of the birth number and the checked medications, posts it, and turns the reply into progress-bar
 * text and icons. Both threads write the bindable progress properties while the window is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LekarOnlineRest.Model;
using System.Windows.Input;
using System.Threading;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace LekarOnlineRest
{
    /// <summary>
    /// Each public property raises change notification through SetProperty, so the window can bind
    /// to it; the three commands are created once in the constructor and never replaced.
    /// </summary>
    public class PozvankaVm : PropertyChangedNotifier
    {
        /// <summary>
        /// Owner for the past-prescriptions dialog opened by MinulePredpisy; if it is left null,
        /// that dialog opens without an owner window.
        /// </summary>
        public Window MojeWindow;

        string farba1;
        public string Farba1 { get { return farba1; } set { SetProperty(ref farba1, value); } }
        string farba2;
        public string Farba2 { get { return farba2; } set { SetProperty(ref farba2, value); } }


        public ICommand OdoslatPozvankuCommand { get; }
        public ICommand OdznacOdoslanieCommand { get; }
        public ICommand MinulePredpisyCommand { get; }
        

        ObservableCollection<SablonaLiek> _liekySablona;
        public ObservableCollection<SablonaLiek> LiekySablona
        {
            get => _liekySablona; set
            {
                SetProperty(ref _liekySablona, value);
                //ak su v sablone prednastavene lieky tak ich dame do poradia
                if (LiekySablona != null)
                {
                    int index = 0;
                    // Gives the items alternating parity in list order, so the first, second and
                    // third items get Index 0, 1 and 0.
                    foreach (SablonaLiek sab in LiekySablona)
                    {
                        sab.Index = index % 2; index++;

                    }
                }
                //nastavime text o pocte liekov v sablone
                if (LiekySablona != null)
                {
                    // Counts only items whose Odoslat is true. The text is rebuilt only when the
                    // whole collection is replaced here, or by OdznacOdoslanie.
                    TextChckBoxOdoslat = String.Format("Odoslať aj históriu predpísaných liekov (počet liekov {0})", LiekySablona.Where(w => w.Odoslat).Count());
                }
                else
                {
                    TextChckBoxOdoslat = "Odoslať aj históriu predpísaných liekov (počet liekov 0)";
                }
            }
        }
        ObservableCollection<SablonaLiek> _liekySablonaWS;
        public ObservableCollection<SablonaLiek> LiekySablonaWS
        {
            get => _liekySablonaWS; set
            {
                SetProperty(ref _liekySablonaWS, value);
                //ak su v sablone prednastavene lieky tak ich dame do poradia
                if (LiekySablonaWS != null)
                {
                    int index = 0;
                    // Same 0/1 parity numbering as LiekySablona, but this list does not update the
                    // checkbox text.
                    foreach (SablonaLiek sab in LiekySablonaWS)
                    {
                        sab.Index = index % 2; index++;
                    }
                }
            }
        }





        PacientHost pacientHost;
        public PacientHost PacientHost { get { return pacientHost; } 
            set
            {
                SetProperty(ref pacientHost, value); 
            } 
        }

        string mail;
        /// <summary>
        /// The setter writes through to PacientHost.Mail, so PacientHost must be set before Mail
        /// is; the constructor does this in that order.
        /// </summary>
        public string Mail { get { return mail; } set { SetProperty(ref mail, value); this.PacientHost.Mail = Mail; } }

        string textChckBoxOdoslat;
        public string TextChckBoxOdoslat { get { return textChckBoxOdoslat; } set { SetProperty(ref textChckBoxOdoslat, value); } }

        SablonaLiek _liekSablonaVybrana;
        public SablonaLiek LiekSablonaVybrana { get { return _liekSablonaVybrana; }
            set { SetProperty(ref _liekSablonaVybrana, value); } }

        bool odoslatAjLieky;
        public bool OdoslatAjLieky { get { return odoslatAjLieky; } set { SetProperty(ref odoslatAjLieky, value); } }

        bool uspesneOdoslanie;
        public bool UspesneOdoslanie { get { return uspesneOdoslanie; } set { SetProperty(ref uspesneOdoslanie, value); } }

        Visibility progressBarVisible;
        public Visibility ProgressBarVisible
        {
            get { return progressBarVisible; }
            set { SetProperty(ref progressBarVisible, value); }
        }
        String progressBarText;
        public String ProgressBarText
        {
            get { return progressBarText; }
            set { SetProperty(ref progressBarText, value); }
        }        
        /// <summary>
        /// Plain field without notification; it holds the error details shown when the user chooses
        /// "Zobraziť podrobnosti".
        /// </summary>
        public String ProgressBarTextPodrobnosti = "";
        String progressBarText2;
        public String ProgressBarText2
        {
            get { return progressBarText2; }
            set { SetProperty(ref progressBarText2, value); }
        }   
        String progressBarImage;
        public String ProgressBarImage
        {
            get { return progressBarImage; }
            set { SetProperty(ref progressBarImage, value); }
        }
        String progressBarImageError;
        public String ProgressBarImgeError
        {
            get { return progressBarImageError; }
            set { SetProperty(ref progressBarImageError, value); }
        }
        String progressBarBackGround;
        public String ProgressBarBackGround
        {
            get { return progressBarBackGround; }
            set { SetProperty(ref progressBarBackGround, value); }
        }
        /// <summary>
        /// Holds the raw server reply or the exception message from the last send; the validation
        /// early returns leave it unchanged.
        /// </summary>
        public String VysledokOdoslania { get; set; }


        ISablonaReceptovDataProvider sablonaReceptovDataProvider;
        /// <summary>
        /// Becomes true only after KontrolyStartInit has passed the internet, login and token
        /// checks.
        /// </summary>
        bool initPrebehol = false;
        LekarHost lekarHost;

        bool _hromadne;
        public bool Hromadne { get => _hromadne; set => SetProperty(ref _hromadne, value); }
        int _sirkaprvyStlpec;

        /// <summary>
        /// Set to 0 for a bulk invitation and 210 otherwise in the constructor.
        /// </summary>
        public int SirkaprvyStlpec { get => _sirkaprvyStlpec; set => SetProperty(ref _sirkaprvyStlpec, value); }

        /// <summary>
        /// When not null, it replaces the patient's loaded template as the list offered for
        /// sending.
        /// </summary>
        public List<SablonaLiek> ZoznamLiekovHromadnaPozvanka;
        /// <summary>
        /// Everything but the startup checks runs on the calling thread, including loading the
        /// template from the data provider. The constructor returns before the checks finish, so
        /// the progress bar stays visible until they pass.
        /// </summary>
        public PozvankaVm(ISablonaReceptovDataProvider sablonaReceptovDataProvider, PacientHost pacientHost, LekarHost lekarHost, List<SablonaLiek> zoznamLiekov, bool _hromadne)
        {
            OdoslatAjLieky = true;
            UspesneOdoslanie = false;
            this.PacientHost = pacientHost;
            this.lekarHost = lekarHost;
            Hromadne = _hromadne;
            ZoznamLiekovHromadnaPozvanka = zoznamLiekov;
            if (Hromadne)
                SirkaprvyStlpec = 0;
            else
                SirkaprvyStlpec = 210;

            // Must run before any ApiRestHttpClient call, because the init thread started below
            // logs in with these parameters.
            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl, this.lekarHost.Login, this.lekarHost.Heslo, Konfiguracia.DajKonfiguraciu().LogujWS, LorreRoRolastring.Lekar);
            this.sablonaReceptovDataProvider = sablonaReceptovDataProvider;
            ProgressBarText = "";
            ProgressBarText2 = "";
            ProgressBarImgeError = "";
            ProgressBarImage = "../Ico/buffering_50px.png";
            progressBarBackGround = "White";
            ProgressBarVisible = Visibility.Visible;
            Farba1 = "DarkCyan";
            Farba2 = "#FF12ADA1";
            TextChckBoxOdoslat = "";
            Mail = this.PacientHost.Mail;
            //metody pre Commandy
            OdoslatPozvankuCommand = new RelayCommand(OdoslatPozvanku);
            OdznacOdoslanieCommand = new RelayCommand(OdznacOdoslanie);
            MinulePredpisyCommand = new RelayCommand(MinulePredpisy);
            
            SablonaReceptov sablonaReceptov = new SablonaReceptov(this.PacientHost.RodneCislo, this.PacientHost.Mail, new List<SablonaLiek>());            
            sablonaReceptov = this.sablonaReceptovDataProvider.DajSablonuReceptov(this.PacientHost);
            // Setting the property, not the field, runs the parity numbering and the checkbox
            // text, with items sorted by nazov.
            LiekySablona = new ObservableCollection<SablonaLiek>(sablonaReceptov.lieky.OrderBy(o => o.nazov).ToList());
            //ak je zaslany hromadny zoznam
            if (ZoznamLiekovHromadnaPozvanka != null)
            {
                // A bulk list replaces the template just loaded, and the setter runs again on the
                // new items.
                LiekySablona = new ObservableCollection<SablonaLiek>(ZoznamLiekovHromadnaPozvanka.OrderBy(o => o.nazov).ToList());
            }
            //init
            Thread startInit = new Thread(() =>
            {
                KontrolyStartInit();
            });
            // Runs the connection and login checks off the constructor's thread, so building the
            // window does not wait on the network.
            startInit.Start();
        }
        private void OdoslatPozvanku(Object obj)
        {
            // Cleared first, so a failed or rejected attempt never leaves an earlier success
            // showing.
            UspesneOdoslanie = false; ;
            Thread posielanie = new Thread(() =>
            {
                try
                {

                    ProgressBarText = "Odosielam pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno;
                    ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
                    ProgressBarImage = "../Ico/buffering_50px.png";
                    ProgressBarImgeError = "";
                    ProgressBarVisible = Visibility.Visible;

                    // A null Mail or Id throws here, and the catch below reports it as a failed
                    // send. An empty value stops the send with the error icon and "Pokračovať"
                    // text, and the progress bar stays visible.
                    if (PacientHost.Mail.Trim().Length == 0 || PacientHost.Id.Trim().Length == 0)
                    {
                        ProgressBarText = "E-mail pacienta je povinný údaj";
                        ProgressBarTextPodrobnosti = "";
                        ProgressBarText2 = "Pokračovať";

                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                        return;
                    }
                    // Requires at least four characters, because the request below takes the last
                    // four digits of the birth number.
                    if (PacientHost.RodneCislo.Trim().Length < 4)
                    {
                        ProgressBarText = "Rodné číslo pacienta je povinný údaj";
                        ProgressBarTextPodrobnosti = "";
                        ProgressBarText2 = "Pokračovať";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                        return;
                    }
                    // Only items the user left checked are sent; unchecked template items are
                    // dropped.
                    List<SablonaLiek> zoznamLiekov = (new ObservableCollection<SablonaLiek>(LiekySablona.Where(x => x.Odoslat))).ToList();
                    OdoslaniePozvankyRequest odoslaniePozvankyRequest = null;
                    // Slashes are removed before the last four characters are taken, so
                    // "850101/1234" becomes "8501011234" and the request gets "1234".
                    string rodneCisloBezLomky = PacientHost.RodneCislo.Trim().Replace("/", "");
                    // The request carries a null template when nothing is checked or the user
                    // turned off OdoslatAjLieky; otherwise it gets a fresh template of the checked
                    // items.
                    if (zoznamLiekov.Count == 0 || OdoslatAjLieky == false)
                    {
                        odoslaniePozvankyRequest = new OdoslaniePozvankyRequest(PacientHost.Mail, rodneCisloBezLomky.Substring(rodneCisloBezLomky.Length - 4, 4), null);
                    }
                    else
                    {
                        odoslaniePozvankyRequest = new OdoslaniePozvankyRequest(PacientHost.Mail, rodneCisloBezLomky.Substring(rodneCisloBezLomky.Length - 4, 4), new SablonaReceptov(PacientHost.RodneCislo, PacientHost.Mail, zoznamLiekov));
                    }
                    String podrobnostiOdoslania = ApiRestHttpClient.PostPozvanka(lekarHost, odoslaniePozvankyRequest);
                    // The send counts as a success only when the reply, trimmed and lowercased, is
                    // exactly "true". Any other reply is treated as error text and stored as the
                    // details.
                    if (podrobnostiOdoslania.Trim().ToLower() == "true")
                    {
                        UspesneOdoslanie = true;
                        ProgressBarText = "Pozvánka pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " bola odoslaná na portál";
                        ProgressBarText2 = "Pokračovať";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/thumbs_up_50px.png";
                    }
                    else
                    {
                        String vypisText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                        ProgressBarText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                        ProgressBarTextPodrobnosti = podrobnostiOdoslania;
                        ProgressBarText2 = "Zobraziť podrobnosti";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    }
                    VysledokOdoslania = podrobnostiOdoslania;
                }
                catch (Exception E)
                {
                    String vypisText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                    ProgressBarText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                    ProgressBarTextPodrobnosti = E.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti";
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    VysledokOdoslania = E.Message;
                }
            });
            // The send runs on its own thread, so the command returns at once and the result
            // appears only through the progress properties.
            posielanie.Start();
            
        }
        /// <summary>
        /// The checks run in order: internet, then login, then token. Each failure returns early
        /// with the error icon and leaves the progress bar visible; only full success hides it.
        /// </summary>
        public void KontrolyStartInit()
        {
            ProgressBarText = "Kontrolujem pripojenie k internetu";
            ProgressBarImage = "../Ico/buffering_50px.png";
            ProgressBarImgeError = "";
            if (ApiRestHttpClient.KontrolaInternet() == false)
            {
                ProgressBarText = "Nepodarilo sa pripojiť k internetu";
                ProgressBarText2 = "";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return; //koniec
            }

            ProgressBarText = "Kontrolujem prihlasovacie údaje";
            try
            {
                //rest je pripravene
                if(!(ApiRestParametre.User != null && ApiRestParametre.User.token != null) || ApiRestParametre.User.token == "")
                    ApiRestHttpClient.ApiRestHttpClientInit(lekarHost);
            }
            catch (Exception E)
            {
                ProgressBarText = "Nepodarilo sa overiť prihlasovacie údaje lekára";
                ProgressBarTextPodrobnosti = E.Message;
                ProgressBarText2 = "Zobraziť podrobnosti";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return; //koniec
            }

            try
            {
                // Repeats the token test after the login attempt. Throwing here sends a login that
                // returned no token through the same error display as a failed login.
                if (!(ApiRestParametre.User != null && ApiRestParametre.User.token != null) || ApiRestParametre.User.token == "")
                    throw new Exception("Nepodarilo sa získať token\npravdepodobne nesprávne meno alebo heslo");
            }
            catch (Exception E)
            {
                ProgressBarText = "Nepodarilo sa overiť prihlasovacie údaje lekára";
                ProgressBarTextPodrobnosti = E.Message;
                ProgressBarText2 = "Zobraziť podrobnosti";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return; //koniec
            }

            // Reached only when all three checks pass; hiding the progress bar uncovers the form.
            initPrebehol = true;
            ProgressBarVisible = Visibility.Hidden;
        }
        private void OdznacOdoslanie(Object obj)
        {
            // Unchecks every item, so the count written below always comes out 0 and the next send
            // carries no medications.
            foreach (SablonaLiek lieky in LiekySablona)
            {
                lieky.Odoslat = false;
            }
            TextChckBoxOdoslat = String.Format("Odoslať aj históriu predpísaných liekov (počet liekov {0})", LiekySablona.Where(w => w.Odoslat).Count());
        }
        private void MinulePredpisy(Object obj)
        {
            try
            {

                // The dialog's view model gets this instance, so the dialog can work with this
                // window's state. ShowDialog blocks until the dialog is closed.
                MinuleReceptyVm mveReceptyVm = new MinuleReceptyVm(this.sablonaReceptovDataProvider, PacientHost, null, this, null);
                MinuleRecepty mRec = new MinuleRecepty(mveReceptyVm);
                mRec.Owner = MojeWindow;
                mRec.ShowDialog();
            }
            catch (Exception E)
            {
                // Any exception while the dialog is created or shown produces this message box;
                // details appear only if the user answers Yes.
                String vypisText = "Nepodarilo sa spustiť okno Šablóna na objednanie liekov";
                MessageBoxResult result = MessageBox.Show(vypisText + "\n\nChcete vypísať podrobnosti ?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Error);
                //mame zobrazit podrobnosti chyby
                if (result == MessageBoxResult.Yes)
                    MessageBox.Show(vypisText + "\n\n" + E.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Error);

            }
        }
    }

    /// <summary>
    /// Four independent bool settings with no logic of their own; nothing in this file reads them.
    /// </summary>
    public class RozsireneNastavenia
    {
        public bool PouzivatToggleButtonRychleOdpovede { get; set; }
        public bool PouzivatToggleButtonNaboduj { get; set; }
        public bool PouzivatToggleButtonUloz { get; set; }
        public bool PouzivatOznacovanieLenMysou { get; set; }
    }
}
