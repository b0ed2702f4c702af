/*
 * Sends one patient a portal invitation and reports each step through bindable progress-bar texts
 * and images. The constructor sets up the REST client parameters from configuration and the
 * doctor's login, then starts a background thread for KontrolyStartInit. That check leaves the
 * progress overlay visible with an error if there is no internet, and hides it otherwise.
 * OdoslatPozvankuCommand runs OdoslatPozvanku on another new thread, which checks the patient's
 * data, posts the request, and sets UspesneOdoslanie from the reply. All progress properties are
 * therefore written from worker threads, and only the window close is marshalled through the
 * dispatcher.
 */
using LekarOnlineRest.Model;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace LekarOnlineRest
{
    public class PozvankaBezSablonyVm : PropertyChangedNotifier
    {

        private string farba1 ;
        public string Farba1
        {
            get { return farba1; }
            set { SetProperty(ref farba1, value); }
        }

        private string farba2;
        public string Farba2
        {
            get { return farba2; }
            set { SetProperty(ref farba2, value); }
        }


        public ICommand OdoslatPozvankuCommand { get; }
        public Window MojeWindow;
        


        private PacientHost pacientHost;

        public PacientHost PacientHost
        {
            get { return pacientHost; }
            set { SetProperty(ref pacientHost, value); }
        }
        public string ProgressBarTextPodrobnosti = "";

        #region "PropertyChangedNotifieri"

        private string mail;
        public string Mail
        {
            get { return mail; }
            set
            {
                SetProperty(ref mail, value);
                PacientHost.Mail = Mail;
            }
        }


        private string textChckBoxOdoslat;
        public string TextChckBoxOdoslat
        {
            get { return textChckBoxOdoslat; }
            set { SetProperty(ref textChckBoxOdoslat, value); }
        }


        private bool uspesneOdoslanie;
        public bool UspesneOdoslanie
        {
            get { return uspesneOdoslanie; }
            set { SetProperty(ref uspesneOdoslanie, value); }
        }

        private Visibility progressBarVisible;
        public Visibility ProgressBarVisible
        {
            get { return progressBarVisible; }
            set { SetProperty(ref progressBarVisible, value); }
        }

        private string progressBarText;
        public string ProgressBarText
        {
            get { return progressBarText; }
            set { SetProperty(ref progressBarText, value); }
        }

        private string progressBarText2;
        public string ProgressBarText2
        {
            get { return progressBarText2; }
            set { SetProperty(ref progressBarText2, value); }
        }

        private string progressBarImage;
        public string ProgressBarImage
        {
            get { return progressBarImage; }
            set { SetProperty(ref progressBarImage, value); }
        }

        private string progressBarImageError;
        public string ProgressBarImgeError
        {
            get { return progressBarImageError; }
            set { SetProperty(ref progressBarImageError, value); }
        }

        private string progressBarBackGround;
        public string ProgressBarBackGround
        {
            get { return progressBarBackGround; }
            set { SetProperty(ref progressBarBackGround, value); }
        }

        private LekarHost lekarHost;
        private bool zavriPriUspesnomOdoslani;
        #endregion

        /// <summary>
        /// Set to true only after the internet check succeeds; on failure it stays false.
        /// </summary>
        private bool initPrebehol = false;

        public PozvankaBezSablonyVm(PacientHost pacientHost, LekarHost lekarHost, bool zavriPriUspesnomOdoslani)
        {
            this.zavriPriUspesnomOdoslani = zavriPriUspesnomOdoslani;
            UspesneOdoslanie = false;
            PacientHost = pacientHost;
            this.lekarHost = lekarHost;
            
            // Must run before any ApiRestHttpClient call below, since both the internet check and
            // the invitation post follow it.
            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl, lekarHost.Login,lekarHost.Heslo, Konfiguracia.DajKonfiguraciu().LogujWS, Model.LorreRoRolastring.Lekar);

             ProgressBarText = "";
            ProgressBarText2 = "";
            ProgressBarImgeError = ""; ;
            ProgressBarImage = "../Ico/buffering_50px.png";
            progressBarBackGround = "White";
            ProgressBarVisible = Visibility.Visible;
            Farba1 = "DarkCyan";  
            Farba2 = "#FF12ADA1"; 
            TextChckBoxOdoslat = "";
            // Reading PacientHost.Mail, and the Mail setter writing back to it, both require a
            // non-null pacientHost.
            this.Mail = this.PacientHost.Mail;

           
            OdoslatPozvankuCommand = new RelayCommand(OdoslatPozvanku);

            // The connectivity check runs off the calling thread, so the window can appear while
            // the overlay shows the checking message.
            Thread t = new Thread(() =>
            {
                KontrolyStartInit();
            });
            t.Start();
        }

        private void OdoslatPozvanku(object obj)
        {
            // Reset before every attempt, so the close check at the end reflects only this
            // attempt.
            UspesneOdoslanie = false;
            Thread t = new Thread(() =>
            {
                try
                {

                    ProgressBarText = "Odosielam pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno;
                    ProgressBarText2 = "Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu";
                    ProgressBarImage = "../Ico/buffering_50px.png";
                    ProgressBarImgeError = "";
                    ProgressBarVisible = Visibility.Visible;

                    // A null Mail or Id makes Trim throw; the catch below then reports a failed
                    // send with the exception message as details.
                    if (PacientHost.Mail.Trim().Length == 0 || PacientHost.Id.Trim().Length == 0)
                    {
                        ProgressBarText = "E-mail pacienta je povinný údaj";
                        
                        ProgressBarTextPodrobnosti = "";

                        ProgressBarText2 = "Pokračovať";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";

                        return;
                    }

                    // Requires at least four characters of the trimmed birth number, counted
                    // before the slash is removed.
                    if(PacientHost.RodneCislo.Trim().Length < 4)
                    {
                        ProgressBarText = "Rodné číslo pacienta je povinný údaj";
                        
                        ProgressBarTextPodrobnosti = "";

                        ProgressBarText2 = "Pokračovať";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";

                        return ;
                    }

                    OdoslaniePozvankyRequest omPozvankya = null;


                    // Only the last four digits go into the request. For example, "850101/1234"
                    // becomes "8501011234", which yields "1234".
                    string rodneCisloBezLomky = PacientHost.RodneCislo.Trim().Replace("/", "");
                    omPozvankya = new OdoslaniePozvankyRequest(PacientHost.Mail, rodneCisloBezLomky.Substring(rodneCisloBezLomky.Length - 4, 4), null);
                        

                    // The reply counts as success only when, after trimming, it equals "true" in
                    // any letter case; any other text is shown as the failure details.
                    string vystup = ApiRestHttpClient.PostPozvanka(lekarHost, omPozvankya);

                    if (vystup.Trim().ToLower() == "true")
                    {
                        UspesneOdoslanie = true;
                        ProgressBarText = "Pozvánka pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " bola odoslaná na portál";
                        ProgressBarText2 = "Pokračovať";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/thumbs_up_50px.png";
                    }

                    else
                    {
                        ProgressBarText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                       
                        ProgressBarTextPodrobnosti = vystup;

                        ProgressBarText2 = "Zobraziť podrobnosti";
                        ProgressBarImage = "";
                        ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                    }

                    // The window is closed only when the caller asked for it and this attempt
                    // succeeded. The close goes through the window's dispatcher because this code
                    // runs on a worker thread, so MojeWindow must be assigned by then.
                    if (zavriPriUspesnomOdoslani && UspesneOdoslanie)
                    {
                        MojeWindow.Dispatcher.Invoke(() => MojeWindow.Close());
                    }

                }
                catch (Exception ex)
                {
                    // Any exception thrown during the attempt ends up here, and its message
                    // becomes the details text.
                    ProgressBarText = "Pozvánku pre pacienta " + PacientHost.Priezvisko + " " + PacientHost.Meno + " sa nepodarilo odoslať na portál";
                  
                    ProgressBarTextPodrobnosti = ex.Message;

                    ProgressBarText2 = "Zobraziť podrobnosti";
                    ProgressBarImage = "";
                    ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                }
            }); t.Start();
        }

        /// <summary>
        /// Runs on the thread started by the constructor. When the check fails, it returns early
        /// with the overlay still visible and showing the error.
        /// </summary>
        public void KontrolyStartInit()
        {
            ProgressBarText = "Kontrolujem pripojenie k internetu";
            ProgressBarImage = "../Ico/buffering_50px.png";
            ProgressBarImgeError = "";


            // An empty success branch means execution simply continues to the lines after the else
            // block.
            if (ApiRestHttpClient.KontrolaInternet())
            {

            }
            else
            {
                ProgressBarText = "Nepodarilo sa pripojiť k internetu";
                ProgressBarText2 = "";
                ProgressBarImgeError = "../Ico/error_cloud_50px.png";
                ProgressBarImage = "";
                return;
            }
            
           
            initPrebehol = true;
            ProgressBarVisible = Visibility.Hidden;
        }
    }
}
