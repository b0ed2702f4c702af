/*
 * Builds a list of medicines the patient was prescribed before, lets the user mark some of them,
 * and appends the marked ones to the medicine list of another view model. The constructor loads
 * past prescriptions for the patient and drops codes already present in whichever target view
 * model was passed. When no target was passed, which is bulk mode, it preselects the Odoslat marks
 * from the given list or from the patient's stored template. PridajDoSablony concatenates the
 * marked items into the targets and closes MojeWindow, so the window must be assigned before that
 * command runs.
 */
using LekarOnlineRest.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace LekarOnlineRest
{
    public class MinuleReceptyVm : PropertyChangedNotifier
    {

        public ICommand OznacVybraneHromadneCommand { get; }
        public ICommand PridajDoSablonyCommand { get; }
        public Window MojeWindow;


        private ObservableCollection<SablonaLiek> _liekySablona;

        public ObservableCollection<SablonaLiek> LiekySablona
        {
            get { return _liekySablona; }
            set
            {
                SetProperty(ref _liekySablona, value);

                // The Index values are assigned only when the whole collection is replaced, not
                // when items are added to it later. For example, items A, B and C get 0, 1 and 0.
                if (LiekySablona != null)
                {
                    int i = 0;
                    foreach (SablonaLiek w in LiekySablona)
                    {
                        w.Index = i%2;
                        i = i + 1;
                    }
                }


            }
        }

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
                // Writes straight through to the shared PacientHost, so PacientHost must be set
                // before Mail is assigned; the constructor keeps this order.
                PacientHost.Mail = Mail;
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


        private Visibility _tlacidloJednotlivoViditelne;
        public Visibility TlacidloJednotlivoViditelne
        {
            get { return _tlacidloJednotlivoViditelne; }
            set { SetProperty(ref _tlacidloJednotlivoViditelne, value); }
        }

        #endregion

        public MinuleReceptyVm(ISablonaReceptovDataProvider sablonaReceptovDataProvider, PacientHost pacientHost, SablonyReceptovVm sablonaRecpetovVm, PozvankaVm pozvankaVm, List<SablonaLiek> zoznamLiekov)
        {

            SablonaRecpetovVm = sablonaRecpetovVm;
            PozvankaVm = pozvankaVm;
            PacientHost = pacientHost;

            ZoznamLiekovHromadnaPozvanka = zoznamLiekov;

            this.sablonaReceptovDataProvider = sablonaReceptovDataProvider;
            // The per-item button is hidden only in bulk mode, when neither a template nor an
            // invitation view model is passed.
            if(PozvankaVm == null && SablonaRecpetovVm == null)
            {
                TlacidloJednotlivoViditelne = Visibility.Hidden;
            }
            else
            {
                TlacidloJednotlivoViditelne = Visibility.Visible;
            }

             ProgressBarText = "";
            ProgressBarText2 = "";
            ProgressBarImgeError = ""; ;
            ProgressBarImage = "../Ico/buffering_50px.png";
            progressBarBackGround = "White";
            ProgressBarVisible = Visibility.Visible;

            // Reading PacientHost.Mail requires a non-null pacientHost argument.
            this.Mail = this.PacientHost.Mail;

            OznacVybraneHromadneCommand = new RelayCommand(OznacVybraneHromadne);
            PridajDoSablonyCommand = new RelayCommand(PridajDoSablony);




            // All loading and filtering below runs synchronously in the constructor, so the
            // progress bar is hidden again before the constructor returns.
            List<SablonaLiek> zoznamOstatnychLiekov = this.sablonaReceptovDataProvider.DajMinulePredpisy(this.PacientHost).lieky;


            // Drops every past medicine whose kod already appears in the target list, so
            // PridajDoSablony cannot add a code twice. For example, if the template holds kod X, a
            // past prescription of X is left out. Sorting by nazov happens only in these filtered
            // cases.
            if(SablonaRecpetovVm != null)
            {
                zoznamOstatnychLiekov = zoznamOstatnychLiekov.Where(p => !SablonaRecpetovVm.LiekySablona.Any(p2 => p2.kod == p.kod))
                                  .OrderBy(o => o.nazov).ToList();
            }

            if(PozvankaVm != null)
            {
                zoznamOstatnychLiekov = zoznamOstatnychLiekov.Where(p => !this.PozvankaVm.LiekySablona.Any(p2 => p2.kod == p.kod))
                               .OrderBy(o => o.nazov).ToList();
            }

            if (PozvankaVm == null && SablonaRecpetovVm == null)
            {
                if (ZoznamLiekovHromadnaPozvanka != null)
                {
                    // The Select lambda mutates each item, and ToList forces it to run; this
                    // clears Odoslat on every past medicine before the marks are copied over.
                    zoznamOstatnychLiekov.Select(c => { c.Odoslat = false; return c; }).ToList();

                    // Copies the marks by kod: a past medicine is marked only when an item with
                    // the same kod is marked in the passed list. For example, passed {A marked, B
                    // unmarked} marks only A.
                    foreach (SablonaLiek liek in ZoznamLiekovHromadnaPozvanka.Where(w => w.Odoslat == true))
                    {
                        zoznamOstatnychLiekov.Where(w => w.kod == liek.kod).Select(c => { c.Odoslat = true; return c; }).ToList();
                    }
                }
                else
                {
                    // Without a passed list, every medicine in the patient's stored template
                    // counts as marked, whatever its own Odoslat value.
                    List<SablonaLiek> ZoznamLiekovHromadnaPozvanka2 = this.sablonaReceptovDataProvider.DajSablonuReceptov(this.PacientHost).lieky;

                    foreach (SablonaLiek liek in ZoznamLiekovHromadnaPozvanka2)
                    {
                        zoznamOstatnychLiekov.Where(w => w.kod == liek.kod).Select(c => { c.Odoslat = true; return c; }).ToList();
                    }
                }
            }

            // Goes through the property setter, so the alternating Index values are assigned here.
            LiekySablona = new ObservableCollection<SablonaLiek>(zoznamOstatnychLiekov);
            ProgressBarVisible = Visibility.Hidden;
        }

        /// <summary>
        /// The command parameter is ignored; every item currently shown is marked.
        /// </summary>
        private void OznacVybraneHromadne(object obj)
        {
            foreach (var liek in LiekySablona)
            {
                liek.Odoslat = true;
            }
        }

        /// <summary>
        /// The targets receive new collections holding their old items plus the marked ones,
        /// re-sorted by nazov. In bulk mode neither target exists, so the command only closes the
        /// window and the marks stay on the items in LiekySablona.
        /// </summary>
        private void PridajDoSablony(object obj)
        {
            if(SablonaRecpetovVm != null)
            {
                SablonaRecpetovVm.LiekySablona = new ObservableCollection<SablonaLiek>(SablonaRecpetovVm.LiekySablona.Concat(LiekySablona.Where(w => w.Odoslat == true)).OrderBy(o => o.nazov));
            }

            if(PozvankaVm != null)
            {
                PozvankaVm.LiekySablona = new ObservableCollection<SablonaLiek>(PozvankaVm.LiekySablona.Concat(LiekySablona.Where(w => w.Odoslat == true)).OrderBy(o => o.nazov));
            }

            MojeWindow.Close();
        }

        private ISablonaReceptovDataProvider sablonaReceptovDataProvider;

        /// <summary>
        /// Either of these fields may be null; the constructor treats both being null as bulk mode.
        /// </summary>
        public SablonyReceptovVm SablonaRecpetovVm;
        public PozvankaVm PozvankaVm;
        /// <summary>
        /// In bulk mode this list supplies the initial marks by kod; null makes the constructor
        /// fall back to the stored template.
        /// </summary>
        public List<SablonaLiek> ZoznamLiekovHromadnaPozvanka;

    }
}
