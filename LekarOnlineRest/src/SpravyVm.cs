using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using LekarOnlineRest.Model;
using LekarOnlineRest.Extension;
using System.Threading;
using ServiceStack;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Linq;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Application;
using ThreadState = System.Threading.ThreadState;

namespace LekarOnlineRest
{
    /// <summary>
    /// Bindable properties pass their own name as a string to the inherited SetProperty, so
    /// renaming a property also means changing that string and every OnPropertyChanged call that
    /// raises it by name.
    /// </summary>
    public class SpravyVm : PropertyChangedNotifier
    {
        /// <summary>
        /// Assigned from outside after construction; the timer tick reads IsVisible and
        /// NabodujAVratDoDekurzu calls Close on it without a null check, so it must be set before
        /// the first tick and before any save or send.
        /// </summary>
        public Window MojeWindow;
        /// <summary>
        /// Gives access to the visual lists: ListBoxSpravy for scrolling to the last message, and
        /// spravyZoznam and kontakyZoznam whose visibility gates the load-older handlers.
        /// </summary>
        public Spravy SpravyRestXaml;

        #region Interné premenné

        /// <summary>
        /// Written to by ChybaSpracuj for every Error-type failure.
        /// </summary>
        private Logger Logger = new Logger();
        /// <summary>
        /// Plain field without change notification; it holds the exception message from a failed
        /// start-up step, offered behind the ProgressBarText2 link.
        /// </summary>
        public string ProgressBarTextPodrobnosti = "";
        private ObservableCollection<PolozkaRetazec> rychleOdpovede;
        private PolozkaRetazec rychlaOdpoved;
        private bool nastavenieSynchroNeprecitane;
        private string vykonChat1;
        private bool _majuBytRychleOdpovedePodOdpovedou;
        private bool _majuBytRychleOdpovedeOtvorene;
        private bool _maBytBodovanieZapnute;
        private bool _maBytUlozenieZapnute;
        private bool _suRychleOdpovedeOtvorene;

        /// <summary>
        /// Becomes true only at the very end of a successful KontrolyStartInit; until then the
        /// timer tick returns immediately and assigning Spravy does not scroll or mark messages
        /// read.
        /// </summary>
        private bool initPrebehol = false;
        #endregion

        #region Public premenné

        #region Commands
        /// <summary>
        /// Each command is bound to its handler in the constructor through RelayCommand.
        /// </summary>
        public ICommand VyberPrilohuCommand { get; }
        public ICommand NovaSpravaPosliCommand { get; }
        public ICommand UlozVybraneSpravyCommand { get; }
        public ICommand ZobrazSkryVsetkyCommand { get; }
        public ICommand PridajRychluOdpovedCommand { get; }
        public ICommand ZmazRychluOdpovedCommand { get; }
        public ICommand BezZapisuRychleOdpovedeCommand { get; }
        public ICommand ZapisRychleOdpovedeCommand { get; }
        public ICommand NastaveniaRychleOdpovedeCommand { get; }
        #endregion

        #region INotifyPropertyChanged DataBindings
        /// <summary>
        /// Has no backing field, so the view learns of changes only through UpdateCanSaveMessages;
        /// the Naboduj and UlozDoDekurzu setters call it after they re-mark messages.
        /// </summary>
        public bool CanSaveMessages
        {
            get
            {
                return Spravy != null && Spravy.Count > 0 && Spravy.Any(x => x.oznacene == true);
            }
        }
        /// <summary>
        /// Rows shown in the quick-reply editor; ZapisRychleOdpovede and BezZapisuRychleOdpovede
        /// replace the whole collection by reloading it from the settings file.
        /// </summary>
        public ObservableCollection<PolozkaRetazec> RychleOdpovede
        {
            get
            {
                return this.rychleOdpovede;
            }
            set
            {
                SetProperty(ref rychleOdpovede, value, "RychleOdpovede");
            }
        }
        /// <summary>
        /// The row selected in the editor; PridajRychluOdpoved points it at the row it just
        /// inserted.
        /// </summary>
        public PolozkaRetazec RychlaOdpoved
        {
            get
            {
                return this.rychlaOdpoved;
            }
            set
            {
                SetProperty(ref rychlaOdpoved, value, "RychlaOdpoved");
            }
        }
        /// <summary>
        /// Chooses between two refresh strategies: when true, contacts get their unread counts only
        /// from unread headers, fetched on every refresh; when false, new contacts are added and
        /// the full list is fetched after a newer server change. Stored in the Synchronizacia
        /// section of the settings file.
        /// </summary>
        public bool NastavenieSynchroNeprecitane
        {
            get
            {
                return this.nastavenieSynchroNeprecitane;
            }
            set
            {
                SetProperty(ref nastavenieSynchroNeprecitane, value, "NastavenieSynchroNeprecitane");
            }
        }
        /// <summary>
        /// Copied into Dekurz.Vykon1 when a DekurzHost is assembled; defaulted and persisted
        /// through the VykonChat section.
        /// </summary>
        public string VykonChat1
        {
            get
            {
                return this.vykonChat1;
            }
            set
            {
                SetProperty(ref vykonChat1, value, "VykonChat1");
            }
        }
        /// <summary>
        /// Initial value comes from the RychleOdpovedeNastavenia section and is forced true when
        /// PouzivatToggleButtonRychleOdpovede is false.
        /// </summary>
        public bool MajuBytRychleOdpovedePodOdpovedou
        {
            get => _majuBytRychleOdpovedePodOdpovedou;
            set => SetProperty(ref _majuBytRychleOdpovedePodOdpovedou, value, "MajuBytRychleOdpovedePodOdpovedou");
        }
        public bool MajuBytRychleOdpovedeOtvorene
        {
            get => _majuBytRychleOdpovedeOtvorene;
            set
            {
                SetProperty(ref _majuBytRychleOdpovedeOtvorene, value, "MajuBytRychleOdpovedeOtvorene");
            }
        }
        /// <summary>
        /// Also pushes the value into Naboduj, so loading the setting in the constructor re-marks
        /// the trailing patient messages and recomputes UlozDoDekurzu.
        /// </summary>
        public bool MaBytBodovanieZapnute
        {
            get => _maBytBodovanieZapnute;
            set
            {
                SetProperty(ref _maBytBodovanieZapnute, value, "MaBytBodovanieZapnute");
                Naboduj = value;
            }
        }

        /// <summary>
        /// Also pushes the value into UlozDoDekurzu, which re-marks messages and updates
        /// Dekurz.UlozDoDekurzu.
        /// </summary>
        public bool MaBytUlozenieZapnute
        {
            get => _maBytUlozenieZapnute;
            set
            {
                SetProperty(ref _maBytUlozenieZapnute, value, "MaBytUlozenieZapnute");
                UlozDoDekurzu = value;
            }
        }

        /// <summary>
        /// The four Pouzivat* flags read through to SpravyDataProvider.RozsireneNastavenia on every
        /// get and fall back to false when the provider or its settings are null; they raise no
        /// notifications, so the constructor assigns SpravyDataProvider before reading any of them.
        /// </summary>
        public bool PouzivatToggleButtonRychleOdpovede
        {
            get
            {
                return this.SpravyDataProvider?.RozsireneNastavenia?.PouzivatToggleButtonRychleOdpovede ?? false;
            }
        }
        public bool PouzivatToggleButtonNaboduj
        {
            get
            {
                return this.SpravyDataProvider?.RozsireneNastavenia?.PouzivatToggleButtonNaboduj ?? false;
            }
        }
        public bool PouzivatToggleButtonUloz
        {
            get
            {
                return this.SpravyDataProvider?.RozsireneNastavenia?.PouzivatToggleButtonUloz ?? false;
            }
        }
        public bool PouzivatOznacovanieLenMysou
        {
            get
            {
                return this.SpravyDataProvider?.RozsireneNastavenia?.PouzivatOznacovanieLenMysou ?? false;
            }
        }

        /// <summary>
        /// Starts equal to MajuBytRychleOdpovedeOtvorene; it is separate so the open state can
        /// change without altering the persisted setting.
        /// </summary>
        public bool SuRychleOdpovedeOtvorene
        {
            get => _suRychleOdpovedeOtvorene;
            set => SetProperty(ref _suRychleOdpovedeOtvorene, value, "SuRychleOdpovedeOtvorene");
        }

        public bool JeOznacovanieLenMysou
        {
            get => PouzivatOznacovanieLenMysou;
        }

        /// <summary>
        /// The checkbox and the Naboduj toggle are mutually exclusive by
        /// PouzivatToggleButtonNaboduj, and both stay hidden when no PacientHost is set.
        /// </summary>
        public bool JeVidnoCheckBoxNaboduj
        {
            get => !PouzivatToggleButtonNaboduj && PacientHost != null;
        }
        public bool JeVidnoToggleButtonNaboduj
        {
            get => PouzivatToggleButtonNaboduj && PacientHost != null;
        }
        public bool JeVidnoToggleButtonUloz
        {
            get => PouzivatToggleButtonUloz && PacientHost != null;
        }
        /// <summary>
        /// Depends on NovaSprava, so the NovaSprava setter raises this property by name.
        /// </summary>
        public string NabodujToggleButtonToolTip
        {
            get => string.IsNullOrWhiteSpace(NovaSprava) ? "Po uložení označených správ nabodovať konzultáciu" : "Po odoslaní správy nabodovať konzultáciu";
        }

        /// <summary>
        /// True when the Naboduj toggle is not in use; it becomes the default for both quick-reply
        /// settings and forces Dekurz.Naboduj to true in NabodujAVratDoDekurzu.
        /// </summary>
        private bool IsMineNia { get => !PouzivatToggleButtonNaboduj; }

        /// <summary>
        /// Spravy k vybranemu kontaktu
        /// </summary>
        public ObservableCollection<Sprava> Spravy
        {
            get
            {
                return spravy;
            }
            set
            {
                // After init, assigning a non-empty collection scrolls to the last message and
                // calls OznacSpravyPrecitane, which performs server calls from inside this setter.
                SetProperty(ref spravy, value, "Spravy");
                // Assignments made while the constructor runs (for example via KontakVybrany)
                // happen before init finishes and therefore skip scrolling and marking.
                if (initPrebehol)
                {
                    if (Spravy != null)
                    {
                        if (Spravy.Count > 0)
                        {
                            SkokNaPoslednuSpravu();
                            OznacSpravyPrecitane();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zoznam pacientov s ich poslednou spravou
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> Kontakty
        {
            get
            {
                return kontakty;
            }
            set
            {
                var previousKontakVybrany = KontakVybrany;
                SetProperty(ref kontakty, value, "Kontakty");
                // The welcome text follows whether any contact is listed; assigning null would
                // throw here, so callers pass an empty collection instead.
                if (Kontakty.Count > 0)
                {
                    UvitaciText2 = "V zozname kontaktov si vyberte, s kým chcete komunikovať";
                }
                else
                {
                    UvitaciText2 = UvitaciText2 = "Nemáte žiadne nové neprečítané správy";
                }
            }
        }

        /// <summary>
        /// ChybaSpracuj and both ChybaVymazZoZoznamu overloads replace the collection instead of
        /// editing it, so the binding always sees a new instance.
        /// </summary>
        public ObservableCollection<Chyba> Chyby
        {
            get
            {
                return chyby;
            }
            set
            {
                SetProperty(ref chyby, value, "Chyby");
                OnPropertyChanged("Chyby");
            }
        }

        /// <summary>
        /// Zoznam príloh k vybranej správe
        /// </summary>
        public ObservableCollection<DokumentNahlad> Prilohy
        {
            get
            {
                return prilohy;
            }
            set
            {
                SetProperty(ref prilohy, value, "Prilohy");
            }
        }

        public Chyba ChybaVybrana
        {
            get
            {
                return chybaVybrana;
            }
            set
            {
                SetProperty(ref chybaVybrana, value, "ChybaVybrana");
            }
        }

        /// <summary>
        /// Besides storing the flag, switches the toggle button caption between the two list modes.
        /// </summary>
        public bool NacitajKontaktyVsetky
        {
            get
            {
                return nacitajAjVybaveneKontakty;
            }
            set
            {
                SetProperty(ref nacitajAjVybaveneKontakty, value, "NacitajKontaktyVsetky");
                if (NacitajKontaktyVsetky == true)
                {
                    TextyTlacidloZobrazAktivne = "Zobraz neprečítané";
                }
                else
                {
                    TextyTlacidloZobrazAktivne = "Zobraz všetky";
                }
                // Stops the refresh worker; the next tick sees it no longer Running or
                // WaitSleepJoin and starts a new one that uses the new mode. The null check
                // matters because the constructor sets this property before VlaknoCasovac exists.
                VlaknoCasovac?.Abort();
            }
        }

        /// <summary>
        /// Callers set it false and then true, so a value change is raised and the view moves focus
        /// back to the message box even when it was already true.
        /// </summary>
        public bool IsNapisSpravuFocused
        {
            get
            {
                return isNapisSpravuFocused;
            }
            set
            {
                SetProperty(ref isNapisSpravuFocused, value, "IsNapisSpravuFocused");
            }
        }

        public bool Naboduj
        {
            get
            {
                return naboduj;
            }
            set
            {
                SetProperty(ref naboduj, value, "Naboduj");
                // Dekurz must already exist when this runs; the constructor creates it just before
                // the first Naboduj assignment.
                Dekurz.Naboduj = Naboduj;
                if (Spravy != null)
                {
                    // Walks messages newest first and stops at the first one not sent by the
                    // patient, so only the patient messages after the last own reply change.
                    // Example: oldest to newest P1, D1, P2, P3 gives P3 and P2 the new oznacene
                    // value, the loop breaks at D1 and P1 is untouched.
                    foreach (Sprava _sprava in Spravy.OrderByDescending(o => o.datumOdoslania))
                    {
                        if (!_sprava.odoslalPacient)
                        {
                            break;
                        }
                        _sprava.oznacene = Naboduj || (PouzivatToggleButtonUloz && UlozDoDekurzu && !string.IsNullOrEmpty(NovaSprava));
                    }
                }
                // True when scoring is on or text is typed; assigning it runs the UlozDoDekurzu
                // setter, which repeats the same marking walk with the new value.
                UlozDoDekurzu = (naboduj || !string.IsNullOrEmpty(NovaSprava));
                UpdateCanSaveMessages();
            }
        }

        public bool UlozDoDekurzu
        {
            get
            {
                return ulozDoDekurzu;
            }
            set
            {
                SetProperty(ref ulozDoDekurzu, value, "UlozDoDekurzu");
                // With no Uloz toggle the save flag sent to the provider stays true regardless of
                // this property.
                Dekurz.UlozDoDekurzu = !PouzivatToggleButtonUloz || UlozDoDekurzu;

                if (Spravy != null)
                {
                    // Same trailing-patient-message walk as in Naboduj. Example: toggle in use,
                    // UlozDoDekurzu true, text typed and Naboduj false marks the trailing patient
                    // messages; clearing the text unmarks them.
                    foreach (Sprava _sprava in Spravy.OrderByDescending(o => o.datumOdoslania))
                    {
                        if (!_sprava.odoslalPacient)
                        {
                            break;
                        }
                        _sprava.oznacene = Naboduj || (PouzivatToggleButtonUloz && UlozDoDekurzu && !string.IsNullOrEmpty(NovaSprava));
                    }
                }

                UpdateCanSaveMessages();
            }
        }

        public DekurzHost Dekurz
        {
            get
            {
                return dekurz;
            }
            set
            {
                SetProperty(ref dekurz, value, "Dekurz");
            }
        }

        /// <summary>
        /// vybrany pacient
        /// </summary>
        public PacientAPoslednaSprava KontakVybrany
        {
            get
            {
                return kontakVybrany;
            }
            set
            {
                var previousKontakVybrany = KontakVybrany;
                SetProperty(ref kontakVybrany, value, "KontakVybrany");
                // Clearing the selection empties the message list and returns to the welcome
                // screen.
                if (KontakVybrany == null)
                {
                    Spravy = new ObservableCollection<Sprava>();

                    UvitaciaObrazovkaVisible = Visibility.Visible;
                    ChatObrazovkaVisible = Visibility.Hidden;
                }
                else
                {
                    // Work happens only when the id changes; replacing the selection with a
                    // refreshed object of the same id, as the synchronize methods do, reloads
                    // nothing.
                    if (previousKontakVybrany?.id != KontakVybrany.id)
                    {

                        if (KontakVybrany != null)
                        {
                            ZrusOznacenieSpravPreKontakt(KontakVybrany);
                        }

                        // Messages are loaded only for a visible window; during construction
                        // MojeWindow is still null, so the constructor's selection just switches
                        // the screens.
                        if (MojeWindow?.IsVisible ?? false)
                        {
                            Spravy = NacitajSpravyPreVybranyKontakt();
                        }

                        UvitaciaObrazovkaVisible = Visibility.Hidden;
                        ChatObrazovkaVisible = Visibility.Visible;
                    }
                }

            }
        }

        /// <summary>
        /// Udaje o pacientovi
        /// pre ktoreho mam otvorene spravy z ambulancie
        /// </summary>
        public PacientHost PacientHost
        {
            get
            {
                return pacientHost;
            }
            set
            {
                // With a PacientHost the contact column gets width 0 and the window is narrower;
                // without one both widths are restored. Visibility of the toggle buttons depends
                // on PacientHost, so they are re-raised.
                SetProperty(ref pacientHost, value, "PacientHost");
                if (PacientHost == null)
                {
                    SirkaKontaktov = 320;
                    SirkaOkna = 900;

                }
                else
                {
                    SirkaKontaktov = 0;
                    SirkaOkna = 580;
                }
                OnPropertyChanged("JeVidnoToggleButtonNaboduj");
                OnPropertyChanged("JeVidnoToggleButtonUloz");

            }
        }

        /// <summary>
        /// udaje o prihlasenom lekarovi
        /// </summary>
        public LekarHost LekarHost;
        /// <summary>
        /// Typing changes which tooltip applies, hence the extra notification.
        /// </summary>
        public string NovaSprava
        {
            get
            {
                return novaSprava;
            }
            set
            {
                SetProperty(ref novaSprava, value, "NovaSprava");
                OnPropertyChanged("NabodujToggleButtonToolTip");
            }
        }
        public string RychleSpravyText
        {
            get
            {
                return rychleSpravyText;
            }
            set
            {
                SetProperty(ref rychleSpravyText, value, "RychleSpravyText");
            }
        }

        /// <summary>
        /// Filter text for the contact list; the synchronize methods apply it only from 3
        /// characters on, and reloads and mode switches clear it.
        /// </summary>
        public string TxtBoxVyhladaj
        {
            get
            {
                return this.txtBoxVyhladaj;
            }
            set
            {
                SetProperty(ref this.txtBoxVyhladaj, value, "TxtBoxVyhladaj");
            }
        }
        public Visibility UvitaciaObrazovkaVisible
        {
            get
            {
                return uvitaciaObrazovkaVisible;
            }
            set
            {
                SetProperty(ref uvitaciaObrazovkaVisible, value, "UvitaciaObrazovkaVisible");
            }
        }
        public Visibility ChatObrazovkaVisible
        {
            get
            {
                return chatObrazovkaVisible;
            }
            set
            {
                SetProperty(ref chatObrazovkaVisible, value, "ChatObrazovkaVisible");
            }
        }

        /// <summary>
        /// Visible from construction; hidden after a successful start-up or refresh, and left
        /// visible with an error image when start-up fails.
        /// </summary>
        public Visibility ProgressBarVisible
        {
            get
            {
                return progressBarVisible;
            }
            set
            {
                SetProperty(ref progressBarVisible, value, "ProgressBarVisible");
            }
        }

        public string ProgressBarText
        {
            get
            {
                return progressBarText;
            }
            set
            {
                SetProperty(ref progressBarText, value, "ProgressBarText");
            }
        }

        public string ProgressBarText2
        {
            get
            {
                return progressBarText2;
            }
            set
            {
                SetProperty(ref progressBarText2, value, "ProgressBarText2");
            }
        }

        public string ProgressBarImage
        {
            get
            {
                return progressBarImage;
            }
            set
            {
                SetProperty(ref progressBarImage, value, "ProgressBarImage");
            }
        }

        /// <summary>
        /// Error image path; the failing start-up steps set it and clear ProgressBarImage so only
        /// one icon shows.
        /// </summary>
        public string ProgressBarImgeError
        {
            get
            {
                return progressBarImageError;
            }
            set
            {
                SetProperty(ref progressBarImageError, value, "ProgressBarImgeError");
            }
        }

        public string ProgressBarBackGround
        {
            get
            {
                return progressBarBackGround;
            }
            set
            {
                SetProperty(ref progressBarBackGround, value, "ProgressBarBackGround");
            }
        }

        /// <summary>
        /// Raises CanSaveMessages so bindings re-read it; call it whenever oznacene on a message
        /// changes.
        /// </summary>
        internal void UpdateCanSaveMessages()
        {
            OnPropertyChanged("CanSaveMessages");
        }

        /// <summary>
        /// 320 without a PacientHost and 0 with one, set in the PacientHost setter.
        /// </summary>
        public int SirkaKontaktov
        {
            get
            {
                return sirkaKontaktov;
            }
            set
            {
                SetProperty(ref sirkaKontaktov, value, "SirkaKontaktov");
            }
        }

        public int SirkaOkna
        {
            get
            {
                return sirkaOkna;
            }
            set
            {
                SetProperty(ref sirkaOkna, value, "SirkaOkna");
            }
        }

        /// <summary>
        /// Welcome-screen text, chosen by the Kontakty setter from whether the list is empty.
        /// </summary>
        public string UvitaciText2
        {
            get
            {
                return uvitaciText2;
            }
            set
            {
                SetProperty(ref uvitaciText2, value, "UvitaciText2");
            }
        }

        public string TextyTlacidloZobrazAktivne
        {
            get
            {
                return textyTlacidloZobrazAktivne;
            }
            set
            {
                SetProperty(ref textyTlacidloZobrazAktivne, value, "TextyTlacidloZobrazAktivne");
            }
        }
        #endregion

        #region Private database properties
        private ObservableCollection<Sprava> spravy;
        private ObservableCollection<PacientAPoslednaSprava> kontakty;
        /// <summary>
        /// Full contact cache, sorted newest delivery first after each rebuild; Kontakty in All
        /// mode is a view built from it.
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> KontaktyCasovacRefreshVsetky;
        /// <summary>
        /// Subset of the full cache with neprecitanych above 0, rebuilt after every refresh; in
        /// unread mode Kontakty is this collection or a union built from it.
        /// </summary>
        public ObservableCollection<PacientAPoslednaSprava> KontaktyCasovacRefreshNeprecitane;
        private ObservableCollection<Chyba> chyby;
        private ObservableCollection<DokumentNahlad> prilohy;
        #endregion
        private Chyba chybaVybrana;
        private bool nacitajAjVybaveneKontakty;
        private bool isNapisSpravuFocused;
        private bool naboduj;
        private bool ulozDoDekurzu;
        private DekurzHost dekurz;
        private PacientAPoslednaSprava kontakVybrany;

        #region Private UI properties
        private PacientHost pacientHost;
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
        private int sirkaKontaktov;
        private int sirkaOkna;
        private string uvitaciText2;
        private string textyTlacidloZobrazAktivne;
        #endregion

        #region Interne premenne do riesenia zo zariadenia
        /// <summary>
        /// Its Interval is also the freshness limit for the cached SpravyInfo in
        /// DajZoznamNeprecitanychKontaktov and NacitajSpravyPreVybranyKontakt; a SpravyInfo whose
        /// poslednaZmena is older than the interval is fetched again.
        /// </summary>
        public DispatcherTimer Casovac;
        /// <summary>
        /// The current refresh worker; its ThreadState decides whether a tick may start another
        /// one, and send, save and mode switching abort it.
        /// </summary>
        public Thread VlaknoCasovac;
        #endregion

        #endregion

        #region Public private modal windows
        /// <summary>
        /// Set by NastaveniaRychleOdpovede; ZapisRychleOdpovede and BezZapisuRychleOdpovede close
        /// it, so those two commands assume the dialog was opened first.
        /// </summary>
        private DefinujRychleOdpovede oknoDefinujRychleOdpovede;
        #endregion

        #region Data Provider
        /// <summary>
        /// Provider pre vlozenie udajov do ambulancie z ktorej bolo okno otvorene
        /// </summary>
        public ISpravyDataProvider SpravyDataProvider;
        #endregion

        /// <summary>
        /// Stored from the constructor argument.
        /// </summary>
        public bool ZavriOknoPoNajdeniKarty = false;
        /// <summary>
        /// Everything here runs in order: REST parameters, field defaults, settings file,
        /// selection, commands, then the background start-up and finally the timer.
        /// KontrolyStartInit runs while the constructor continues, so the timer only acts once it
        /// has set initPrebehol.
        /// </summary>
        public SpravyVm(ISpravyDataProvider spravyDataProvider, PacientHost pacientHost, LekarHost lekarHost, bool zavriOknoPoNajdeniKarty)
        {
            ZavriOknoPoNajdeniKarty = zavriOknoPoNajdeniKarty;
            LekarHost = lekarHost;
            // A far-past last-change time makes the first server comparison report a change, so
            // the first refresh fetches data.
            ApiRestParametre.SpravyInfo.poslednaZmena = new DateTime(1900, 1, 1);
            // Stores URL, login, password, logging flag and role in the static ApiRestParametre
            // shared by every ApiRestHttpClient call.
            ApiRestParametre.ApiRestParametreInit(Konfiguracia.DajKonfiguraciu().RestUrl, LekarHost.Login, LekarHost.Heslo, Konfiguracia.DajKonfiguraciu().LogujWS, LorreRoRolastring.Lekar);

            #region Inicializaca premenných
            SpravyDataProvider = spravyDataProvider;
            this.PacientHost = pacientHost;

            this.PacientHost = pacientHost;
            TxtBoxVyhladaj = "";
            Chyby = new ObservableCollection<Chyba>();
            ProgressBarText = "";
            ProgressBarText2 = "";
            ProgressBarImgeError = "";
            ProgressBarImage = @"../Ico/buffering_50px.png";
            progressBarBackGround = "White";
            ProgressBarVisible = Visibility.Visible;
            // Created before Naboduj is assigned, because the Naboduj and UlozDoDekurzu setters
            // write into Dekurz.
            Dekurz = new DekurzHost("", false, "", "", "", true);
            Naboduj = false;
            NovaSprava = "";
            UvitaciText2 = "Nemáte žiadne nové neprečítané správy";
            TextyTlacidloZobrazAktivne = "Zobraz všetky";
            ChatObrazovkaVisible = Visibility.Hidden;
            UvitaciaObrazovkaVisible = Visibility.Visible;

            RychlaOdpoved = null;
            RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            // Assigned through the setter, so UvitaciText2 is recomputed for an empty list.
            Kontakty = new ObservableCollection<PacientAPoslednaSprava>();

            KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>();
            KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>();
            Prilohy = new ObservableCollection<DokumentNahlad>();
            // A relative path, so the file lives in the process working directory.
            string nastavenia = @"LekarOnlineNastavenia.xml";
            // Missing file gets an empty root element so the parse below has something to read.
            if (!System.IO.File.Exists(nastavenia))
            {
                System.IO.File.WriteAllText(nastavenia, "<Nastavenia/>");
            }
            var xDoc = System.IO.File.ReadAllText(nastavenia);
            XElement xEl = null;
            // An unparsable file is overwritten with an empty root, discarding its old contents,
            // and parsed again.
            try
            {
                xEl = XDocument.Parse(xDoc).Root;
            }
            catch
            {
                System.IO.File.WriteAllText(nastavenia, "<Nastavenia/>");
                xDoc = System.IO.File.ReadAllText(nastavenia);
                xEl = XDocument.Parse(xDoc).Root;

            }
            // Seeds three default quick replies only when the whole section is missing; an
            // existing but empty section stays empty.
            if (xEl.Element("RychleOdpovede") == null)
            {
                xEl.Add(new XElement("RychleOdpovede"));
                xEl.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Vaša žiadosť bola vybavená "));
                xEl.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Vaša žiadosť nebola vybavená, kontaktujte nás telefonicky "));
                xEl.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", "Požadované recepty boli odoslané "));
            }
            if (xEl.Element("Synchronizacia") == null)
            {
                xEl.Add(new XElement("Synchronizacia"));
                xEl.Element("Synchronizacia").Add(new XElement("Neprecitane", false));
            }
            // Writing the sections back guarantees that RychleOdpovede, Synchronizacia and
            // VykonChat exist for ZapisRychleOdpovede and BezZapisuRychleOdpovede, which
            // dereference them without null checks.
            System.IO.File.WriteAllText(nastavenia, xEl.ToString());

            if (xEl.Element("VykonChat") == null)
            {
                xEl.Add(new XElement("VykonChat"));
                xEl.Element("VykonChat").Add(new XElement("Vykon1", "11a"));

            }
            System.IO.File.WriteAllText(nastavenia, xEl.ToString());

            // Indexing [0] needs at least one Neprecitane child; an unparsable value leaves sync
            // false.
            bool.TryParse(xEl.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool sync);
            NastavenieSynchroNeprecitane = sync;
            VykonChat1 = xEl.Element("VykonChat").Elements("Vykon1").ToList()[0].Value;
            // Bodovanie and Ulozenie are optional: a missing element gives TryParse a null and
            // false. The stored value only counts when the matching toggle is in use, e.g. Zapnute
            // true with the toggle off still yields false.
            bool.TryParse(xEl.Element("Bodovanie")?.Element("Zapnute")?.Value, out bool bod);
            MaBytBodovanieZapnute = PouzivatToggleButtonNaboduj && bod;
            bool.TryParse(xEl.Element("Ulozenie")?.Element("Zapnute")?.Value, out bool uloz);
            MaBytUlozenieZapnute = PouzivatToggleButtonUloz && uloz;

            // A missing Otvorene value defaults to the text of IsMineNia, "True" or "False", which
            // TryParse accepts.
            var _maBytRychleOdpovedeOtvorene = xEl.Element("RychleOdpovedeNastavenia")?.Element("Otvorene")?.Value;
            if (_maBytRychleOdpovedeOtvorene == null)
            {
                _maBytRychleOdpovedeOtvorene = IsMineNia.ToString();
            }
            bool.TryParse(_maBytRychleOdpovedeOtvorene, out bool otvorene);
            // Without the quick-reply toggle the panel is always open, whatever the file says.
            MajuBytRychleOdpovedeOtvorene = !PouzivatToggleButtonRychleOdpovede || otvorene;
            SuRychleOdpovedeOtvorene = MajuBytRychleOdpovedeOtvorene;

            // Same default and override rule as Otvorene, applied to the PodOdpovedou setting.
            var _maBytRychleOdpovedePodOdpovedou = xEl.Element("RychleOdpovedeNastavenia")?.Element("PodOdpovedou")?.Value;
            if (_maBytRychleOdpovedePodOdpovedou == null)
            {
                _maBytRychleOdpovedePodOdpovedou = IsMineNia.ToString();
            }
            bool.TryParse(_maBytRychleOdpovedePodOdpovedou, out bool podOdpovedou);
            MajuBytRychleOdpovedePodOdpovedou = !PouzivatToggleButtonRychleOdpovede || podOdpovedou;


            // Rebuilds the editor rows from the file in document order.
            IEnumerable<XElement> rychlyOdpovede = xEl.Element("RychleOdpovede").Elements("RychlaOdpoved");
            foreach (var _rychlOdpoved in rychlyOdpovede)
            {
                RychleOdpovede.Add(new PolozkaRetazec { Retazec = _rychlOdpoved.Value });
            }
            RychleSpravyText = GetRychleOdpovedeText();

            // No PacientHost means list mode showing all contacts; assigning NacitajKontaktyVsetky
            // also sets the button caption.
            if (PacientHost == null)
            {

                PacientHost = null;
                NacitajKontaktyVsetky = true;

            }
            else
            {
                // Looks up the PacientHost in the shared contact list by email and rodnec; when
                // nothing matches, for example before any contacts are loaded, a placeholder
                // contact with id 0 and an empty SpravaInfo is created instead.
                KontakVybrany = ApiRestParametre.PacientAPoslednaSprava.Where(w => w.email == PacientHost.Mail && w.rodnec == PacientHost.RodneCislo).FirstOrDefault();
                if (KontakVybrany == null)
                {
                    KontakVybrany = new PacientAPoslednaSprava(0, PacientHost.Meno, PacientHost.Priezvisko, PacientHost.Mail, PacientHost.RodneCislo, "", "", "", "", PacientHost.Telefon, DateTime.Now, 0, new SpravaInfo(null));
                }
                NacitajKontaktyVsetky = false;
            }
            // An empty thread that is never started stays Unstarted, which lets the first tick's
            // state check pass and start a real worker.
            VlaknoCasovac = new Thread(() => { });

            #endregion

            #region RelayCommands
            // RelayCommand instances take the handler methods as their execute delegates.
            NovaSpravaPosliCommand = new RelayCommand(NovaSpravaPosli);
            UlozVybraneSpravyCommand = new RelayCommand(UlozVybraneSpravy);
            ZobrazSkryVsetkyCommand = new RelayCommand(ZobrazSkryVsetky);
            NastaveniaRychleOdpovedeCommand = new RelayCommand(NastaveniaRychleOdpovede);
            PridajRychluOdpovedCommand = new RelayCommand(PridajRychluOdpoved);
            ZmazRychluOdpovedCommand = new RelayCommand(ZmazRychluOdpoved);
            ZapisRychleOdpovedeCommand = new RelayCommand(ZapisRychleOdpovede);
            BezZapisuRychleOdpovedeCommand = new RelayCommand(BezZapisuRychleOdpovede);
            VyberPrilohuCommand = new RelayCommand(VyberPrilohu);
            #endregion

            #region Štartovací Init
            // Runs on its own thread and returns immediately; initPrebehol tells the timer when it
            // has succeeded.
            KontrolyStartInit();
            #endregion

            #region Časovač na opätovné obnovenie správ
            // ContextIdle priority lets the dispatcher process input and rendering before each
            // tick.
            Casovac = new DispatcherTimer(DispatcherPriority.ContextIdle);
            Casovac.Interval = TimeSpan.FromSeconds(30);
            Casovac.Tick += (sender, args) =>
            {

                // A hidden window skips the refresh entirely, and a tick before init finishes does
                // nothing.
                if (!MojeWindow.IsVisible)
                {
                    return;
                }
                try
                {
                    if (initPrebehol == false) { return; }
                    // An interval of 1 ms is put back to 30 seconds on the first tick that sees
                    // it.
                    if (Casovac.Interval == TimeSpan.FromMilliseconds(1))
                    {
                        Casovac.Interval = TimeSpan.FromSeconds(30);
                    }
                    // A worker still Running or in WaitSleepJoin, for example blocked on a network
                    // call, makes this tick skip; Unstarted, Stopped and Aborted threads are
                    // replaced.
                    if (VlaknoCasovac.ThreadState != ThreadState.Running && VlaknoCasovac.ThreadState != ThreadState.WaitSleepJoin)
                    {


                        VlaknoCasovac = new Thread(() =>
                        {
                            try
                            {
                                // List mode refreshes contacts; the branch below it refreshes
                                // messages of the single PacientHost conversation.
                                if (PacientHost == null) // aktualizuj aj kontakty
                                {
                                    bool pridanyRozbehnutyChat = false;
                                    var kontaktyNeprecitane = DajZoznamNeprecitanychKontaktov();
                                    // Unread-sync mode zeroes every cached counter first, so a
                                    // contact missing from the unread headers ends with 0 unread.
                                    if (NastavenieSynchroNeprecitane == true)
                                    {
                                        foreach (var item in KontaktyCasovacRefreshVsetky)
                                        {
                                            item.neprecitanych = 0;
                                            item.neprecitanychString = "";
                                            NeprecitanePrehlad _sn = kontaktyNeprecitane.FirstOrDefault(i => i.pacientId == item.id);
                                            if (_sn != null)
                                            {
                                                item.UpdateZNeprecitanePrehlad(_sn, NastavenieSynchroNeprecitane);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise counters are updated in place and unknown
                                        // contacts from the headers are appended, which later
                                        // forces a re-sort.
                                        foreach (var kontakNeprecitany in kontaktyNeprecitane)
                                        {
                                            PacientAPoslednaSprava _kontakt = KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                                            if (_kontakt != null)
                                            {
                                                _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, NastavenieSynchroNeprecitane);
                                            }
                                            else
                                            {
                                                PacientAPoslednaSprava _novaPoslednaSprava = kontakNeprecitany.ToPacientAPoslednaSprava();
                                                if (_novaPoslednaSprava != null)
                                                {
                                                    KontaktyCasovacRefreshVsetky.Add(_novaPoslednaSprava);
                                                    pridanyRozbehnutyChat = true;
                                                }
                                            }
                                        }
                                    }

                                    // Newly seen contacts also go into the shared static list that
                                    // is persisted to JSON.
                                    foreach (var kontakNeprecitany in kontaktyNeprecitane)
                                    {
                                        PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                                        if (_kontakt == null)
                                        {
                                            ApiRestParametre.PacientAPoslednaSprava.Add(kontakNeprecitany.ToPacientAPoslednaSprava());
                                        }
                                    }
                                    // The full list is fetched only when the server's last-change
                                    // time is newer than the stored one.
                                    if (NastavenieSynchroNeprecitane == false)
                                    {
                                        var spravyInfo = new SpravyInfo();
                                        spravyInfo = ApiRestHttpClient.GetSpravaInfo(LekarHost);
                                        if (ApiRestParametre.SpravyInfo.poslednaZmena < spravyInfo.poslednaZmena)
                                        {
                                            ObservableCollection<PacientAPoslednaSprava> zoznam = DajZoznamKontaktov();
                                            foreach (PacientAPoslednaSprava kontakt in zoznam)
                                            {

                                                PacientAPoslednaSprava _kontakt = KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakt.id);
                                                if (_kontakt != null)
                                                {
                                                    _kontakt.Update(kontakt);
                                                }
                                                else
                                                {
                                                    PacientAPoslednaSprava _novaPoslednaSprava = kontakt;
                                                    if (_novaPoslednaSprava != null)
                                                    {
                                                        KontaktyCasovacRefreshVsetky.Add(_novaPoslednaSprava);
                                                        pridanyRozbehnutyChat = true;
                                                    }
                                                }
                                            }
                                            foreach (PacientAPoslednaSprava kontakt in zoznam)
                                            {
                                                PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakt.id);
                                                if (_kontakt == null)
                                                {
                                                    ApiRestParametre.PacientAPoslednaSprava.Add(kontakt);
                                                }
                                            }
                                        }

                                    }
                                    // Appended contacts sit at the end, so the cache is re-sorted
                                    // by latest delivery only when something was added.
                                    if (pridanyRozbehnutyChat)
                                    {
                                        KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(
                                            KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie)
                                        );
                                    }
                                    // The unread view is rebuilt every time so counters zeroed
                                    // above drop out of it.
                                    KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(
                                       KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie)
                                   );
                                    // The synchronize method for the current mode merges the
                                    // caches into the bound Kontakty and refreshes the open
                                    // conversation.
                                    if (NacitajKontaktyVsetky)
                                    {
                                        SynchronizujKontaktyVsetky();
                                    }
                                    else
                                    {
                                        SynchronizujKontaktyNeprecitane();
                                    }
                                    // Persists the shared list on yet another background thread.
                                    ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
                                }
                                // Spravy konkretneho pacienta
                                else
                                {
                                    // Conversation mode: fetch the current page and add messages
                                    // whose ids are not shown yet.
                                    var spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt();
                                    bool pridalNoveSpravy = false;
                                    foreach (var sprava in spravyPreKontaktNew)
                                    {
                                        // Spravy is bound to the UI, so additions are marshalled
                                        // through the dispatcher instead of being made on this
                                        // worker thread.
                                        if (Spravy.Where(c => c.id == sprava.id).Count() == 0)
                                        {
                                            Application.Current.Dispatcher.Invoke(new Action(() => Spravy.Add(sprava)));
                                            pridalNoveSpravy = true;
                                        }
                                    }
                                    if (pridalNoveSpravy)
                                    {
                                        SkokNaPoslednuSpravu();
                                        OznacSpravyPrecitane();
                                    }
                                }
                                // The empty catch below also absorbs the abort raised when a send,
                                // save or mode switch stops this worker.
                                ProgressBarVisible = Visibility.Hidden;
                            }
                            catch
                            {
                            }
                        });
                        VlaknoCasovac.Start();
                    }
                }
                catch
                {
                }



            };
            Casovac.Start();
            #endregion

        }
        /// <summary>
        /// Sequential start-up on a background thread; each failing step writes its texts and error
        /// icon to the progress bar and returns, leaving initPrebehol false so the timer never
        /// refreshes in this window.
        /// </summary>
        public void KontrolyStartInit()
        {
            Thread vlaknoKontrolyStartInit = new Thread(() =>
            {

                // Progress texts are set from this thread and reach the view through property
                // change notifications.
                ProgressBarText = "Kontrolujem pripojenie k internetu";
                ProgressBarImage = @"../Ico/buffering_50px.png";
                ProgressBarImgeError = "";
                if (ApiRestHttpClient.KontrolaInternet() == false)
                {
                    ProgressBarText = "Nepodarilo sa pripojiť k internetu";
                    ProgressBarText2 = "";
                    ProgressBarImgeError = @"../Ico/error_cloud_50px.png";
                    ProgressBarImage = "";
                    return;
                }
                ProgressBarText = "Kontrolujem prihlasovacie údaje";
                try
                {
                    // A token is requested only when none is cached in ApiRestParametre.User; a
                    // still missing token afterwards is turned into an exception so the catch
                    // shows the credentials error.
                    if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == "")
                    {
                        ApiRestHttpClient.ApiRestHttpClientInit(LekarHost);
                    }
                    if (ApiRestParametre.User == null || ApiRestParametre.User.token == null || ApiRestParametre.User.token == "")
                    {
                        throw new Exception("Nepodarilo sa získať token\npravdepodobne nesprávne meno alebo heslo");
                    }
                }
                catch (Exception ex)
                {
                    ProgressBarText = "Nepodarilo sa overiť prihlasovacie údaje lekára";
                    ProgressBarTextPodrobnosti = ex.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti";
                    ProgressBarImgeError = @"../Ico/error_cloud_50px.png";
                    ProgressBarImage = "";
                    return;
                }

                ProgressBarText = "Prebieha komunikácia s portálom";
                try
                {
                    // Only list mode needs contacts loaded; with a PacientHost init completes
                    // without portal calls.
                    if (PacientHost == null)
                    {
                        if (NastavenieSynchroNeprecitane == false)
                        {
                            try
                            {
                                // The JSON cache is read only in full-sync mode and only when the
                                // shared list is empty; its name combines the machine name and the
                                // user id, matching what ZalohujKontakty writes.
                                if (ApiRestParametre.PacientAPoslednaSprava.Count == 0)
                                {
                                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                                    string spravydb = $@"{AppDomain.CurrentDomain.BaseDirectory}/tempLekarOnline/{Environment.MachineName}_{ApiRestParametre.User.id}_-_pacientiAPoslednaspravy.json";
                                    string xmll = System.IO.File.ReadAllText(spravydb);
                                    ApiRestParametre.PacientAPoslednaSprava = xmll.FromJson<List<PacientAPoslednaSprava>>();
                                }
                            }
                            catch
                            {
                                // An unreadable or corrupt cache file is deleted so the next start
                                // falls back to the portal; the delete is attempted for a missing
                                // file too and any error is ignored.
                                try
                                {
                                    string spravydb = $@"{AppDomain.CurrentDomain.BaseDirectory}/tempLekarOnline/{Environment.MachineName}_{ApiRestParametre.User.id}_-_pacientiAPoslednaspravy.json";
                                    System.IO.File.Delete(spravydb);
                                }
                                catch { }
                            }

                        }
                        // Still empty, from a failed or skipped cache read, means a portal
                        // download.
                        if (ApiRestParametre.PacientAPoslednaSprava.Count == 0)
                        {
                            ApiRestParametre.PacientAPoslednaSprava = DajZoznamKontaktov().ToList();
                        }
                        // The null-conditional key lets contacts without poslednaSprava sort as
                        // null, which goes to the end in descending order.
                        KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(
                            ApiRestParametre.PacientAPoslednaSprava.OrderByDescending(o => o.poslednaSprava?.dorucenie)
                        );
                        // In unread-sync mode counters from the cache are stale, so they start at
                        // zero and only the headers below set them.
                        if (NastavenieSynchroNeprecitane == true)
                        {
                            foreach (var item in KontaktyCasovacRefreshVsetky)
                            {
                                item.neprecitanych = 0;
                                item.neprecitanychString = "";
                            }
                        }
                        // Set when any contact is appended, meaning the cache order must be
                        // rebuilt.
                        bool pridanForTime = false;
                        var kontaktyNeprecitane = DajZoznamNeprecitanychKontaktov();
                        foreach (var kontakNeprecitany in kontaktyNeprecitane)
                        {
                            PacientAPoslednaSprava _kontakt = KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                            if (_kontakt != null)
                            {
                                _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, NastavenieSynchroNeprecitane);
                            }
                            else
                            {
                                PacientAPoslednaSprava _novaPoslednaSprava = kontakNeprecitany.ToPacientAPoslednaSprava();
                                if (_novaPoslednaSprava != null)
                                {
                                    KontaktyCasovacRefreshVsetky.Add(_novaPoslednaSprava);
                                    pridanForTime = true;
                                }
                            }
                        }

                        // Contacts known only from unread headers are added to the shared list
                        // too.
                        foreach (var kontakNeprecitany in kontaktyNeprecitane)
                        {
                            PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                            if (_kontakt == null)
                            {
                                ApiRestParametre.PacientAPoslednaSprava.Add(kontakNeprecitany.ToPacientAPoslednaSprava());
                            }
                        }
                        // Full-sync mode reconciles with the complete portal list: update or
                        // append each contact, add unknowns to the shared list, then drop contacts
                        // the portal no longer returns.
                        if (NastavenieSynchroNeprecitane == false)
                        {
                            ObservableCollection<PacientAPoslednaSprava> zoznam = DajZoznamKontaktov();
                            foreach (PacientAPoslednaSprava kontakt in zoznam)
                            {
                                PacientAPoslednaSprava _kontakt = KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakt.id);
                                if (_kontakt != null)
                                {
                                    _kontakt.Update(kontakt);
                                }
                                else
                                {
                                    PacientAPoslednaSprava _novaPoslednaSprava = kontakt;
                                    if (_novaPoslednaSprava != null)
                                    {
                                        KontaktyCasovacRefreshVsetky.Add(_novaPoslednaSprava);
                                        pridanForTime = true;
                                    }
                                }
                            }

                            foreach (PacientAPoslednaSprava kontakt in zoznam)
                            {
                                PacientAPoslednaSprava _kontakt = ApiRestParametre.PacientAPoslednaSprava.FirstOrDefault(i => i.id == kontakt.id);
                                if (_kontakt == null)
                                {
                                    ApiRestParametre.PacientAPoslednaSprava.Add(kontakt);
                                }
                            }
                            // Removals are collected first because removing from the shared list
                            // while enumerating it would throw.
                            var zmazaneKontakty = new List<PacientAPoslednaSprava>();
                            foreach (PacientAPoslednaSprava kontakt in ApiRestParametre.PacientAPoslednaSprava)
                            {
                                PacientAPoslednaSprava _kontakt = zoznam.FirstOrDefault(i => i.id == kontakt.id);
                                // When DajZoznamKontaktov failed it returns an empty list and
                                // leaves a Chyba under its name; the check keeps a failed download
                                // from deleting every contact. Example: portal returns ids 1 and
                                // 2, shared list holds 1, 2, 3, so 3 is removed only if no such
                                // error is listed.
                                if (_kontakt == null && !Chyby.Any(w => w.Procedura == "DajZoznamKontaktov"))
                                {
                                    zmazaneKontakty.Add(kontakt);
                                }
                            }
                            foreach (var zmazanyKontakt in zmazaneKontakty)
                            {
                                ApiRestParametre.PacientAPoslednaSprava.Remove(zmazanyKontakt);
                                KontaktyCasovacRefreshVsetky.Remove(zmazanyKontakt);
                            }
                        }

                        // Re-sort only when appends broke the order.
                        if (pridanForTime)
                        {
                            KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(
                                KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie)
                            );
                        }

                        KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(
                            KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie)
                        );
                        // All mode starts with the 20 newest contacts;
                        // NacitajStarsieKontaktyVsetky adds more while scrolling.
                        if (NacitajKontaktyVsetky)
                        {
                            Kontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshVsetky.Take(20));
                        }
                        else
                        {
                            Kontakty = KontaktyCasovacRefreshNeprecitane;
                        }
                        // Persists the reconciled shared list in the background.
                        ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
                    }
                    else
                    {
                    }
                }
                catch (Exception ex)
                {
                    ProgressBarText = "Nepodarilo sa dokončiť komunikáciu s portálom";
                    ProgressBarTextPodrobnosti = ex.Message;
                    ProgressBarText2 = "Zobraziť podrobnosti";
                    ProgressBarImgeError = @"../Ico/error_cloud_50px.png";
                    ProgressBarImage = "";
                    return;
                }
                // Reached only after every step above succeeded.
                initPrebehol = true;
                ProgressBarVisible = Visibility.Hidden;
            });
            vlaknoKontrolyStartInit.Start();
        }

        /// <summary>
        /// Nacitaj kontakty od POC
        /// </summary>
        public void NacitajNanovoKontaktyZPortalu()
        {
            // Replaces the shared list with a fresh portal download and rebuilds both caches;
            // unread headers only update counters of contacts already present, nothing is
            // appended.
            TxtBoxVyhladaj = "";
            ApiRestParametre.PacientAPoslednaSprava = DajZoznamKontaktov().ToList();
            KontaktyCasovacRefreshVsetky = new ObservableCollection<PacientAPoslednaSprava>(
                ApiRestParametre.PacientAPoslednaSprava.OrderByDescending(o => o.poslednaSprava.dorucenie)
            );
            // The headers feed UpdateZNeprecitanePrehlad with the current sync mode.
            var kontaktyNeprecitane = DajZoznamNeprecitanychKontaktov();
            {
                foreach (var kontakNeprecitany in kontaktyNeprecitane)
                {
                    PacientAPoslednaSprava _kontakt = KontaktyCasovacRefreshVsetky.FirstOrDefault(i => i.id == kontakNeprecitany.pacientId);
                    if (_kontakt != null)
                    {
                        _kontakt.UpdateZNeprecitanePrehlad(kontakNeprecitany, NastavenieSynchroNeprecitane);
                    }
                }
            }

            KontaktyCasovacRefreshNeprecitane = new ObservableCollection<PacientAPoslednaSprava>(
            KontaktyCasovacRefreshVsetky.Where(w => w.neprecitanych > 0).OrderByDescending(o => o.poslednaSprava.dorucenie)
        );
            if (NacitajKontaktyVsetky)
            {
                Kontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshVsetky.Take(20));

            }
            else
            {
                Kontakty = KontaktyCasovacRefreshNeprecitane;
            }
        }

        /// <summary>
        /// Merges the refreshed full cache into the bound list and refreshes the open conversation;
        /// it only changes Kontakty in All mode.
        /// </summary>
        private void SynchronizujKontaktyVsetky()
        {
            PacientAPoslednaSprava _kontakVybrany = null;
            if (KontakVybrany != null)
            {
                // The selected contact is looked up in the refreshed cache; when absent it is
                // added so the selection stays in the list.
                _kontakVybrany = KontaktyCasovacRefreshVsetky.FirstOrDefault(w => w.id == KontakVybrany.id);
                if (_kontakVybrany == null)
                {
                    // vybraný chatujúci bez správ
                    KontaktyCasovacRefreshVsetky.Add(KontakVybrany);
                }
            }

            // Union keeps the cache entries first and adds contacts from the current list that the
            // comparer treats as new, such as those loaded by scrolling; the result is sorted by
            // latest delivery.
            var spojKontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshVsetky.
                Union(Kontakty, new PacientAPoslednaSpravaComparer())
                .OrderByDescending(o => o.poslednaSprava.dorucenie));
            if (NacitajKontaktyVsetky)
            {
                if (_kontakVybrany != null)
                {
                    // Points the selection at the refreshed object; its id is unchanged, so the
                    // KontakVybrany setter reloads nothing.
                    KontakVybrany = _kontakVybrany;
                }
                // From three characters on, the merged list is filtered case-insensitively on
                // "priezvisko meno", email or rodnec; for example "abc" keeps any contact whose
                // email contains "abc".
                if (TxtBoxVyhladaj.Length >= 3)
                {
                    Kontakty = new ObservableCollection<PacientAPoslednaSprava>(spojKontakty.Where(w => (w.priezvisko + " " + w.meno).ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower()) || w.email.ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower()) || w.rodnec.ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower())));
                }
                else
                {
                    Kontakty = spojKontakty;
                }
                var hasNewSpravy = false;
                if (KontakVybrany != null)
                {
                    // Unread-sync mode adds only patient messages without datumDorucenia;
                    // otherwise every fetched message whose id is not shown yet is added.
                    IEnumerable<Sprava> spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt().Where(w => false);
                    if (NastavenieSynchroNeprecitane)
                    {
                        //klikol na kontakt zo zoznamu ale ostal tam donekonecna hovorit dalej
                        //ale ešte nevidel že ma prišla nová správa
                        spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt().Where(w => !w.datumDorucenia.HasValue && w.odoslalPacient);
                    }
                    else
                    {
                        //klikol na kontakt zo zoznamu ale ostal tam donekonecna hovorit dalej
                        //ale ešte nevidel že ma prišla neprečítana správa.
                        //pri tomto nastavení musí vidieť metóda správy čo sa doteraz nezobrazili
                        spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt();
                    }
                    // The id check prevents duplicates, and the dispatcher performs the add on the
                    // UI thread.
                    foreach (var sprava in spravyPreKontaktNew)
                    {
                        if (Spravy.Where(c => c.id == sprava.id).Count() == 0)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() => Spravy.Add(sprava)));
                            hasNewSpravy = true;
                        }
                    }
                    // New messages scroll the view and are confirmed as delivered and read.
                    if (hasNewSpravy)
                    {
                        SkokNaPoslednuSpravu();
                        OznacSpravyPrecitane();
                    }

                }
            }

        }

        /// <summary>
        /// Counterpart of SynchronizujKontaktyVsetky for unread mode: it merges the unread cache,
        /// keeps the selected contact in it, filters from three characters, and appends new
        /// messages of the open conversation.
        /// </summary>
        private void SynchronizujKontaktyNeprecitane()
        {
            PacientAPoslednaSprava _kontakVybrany = null;
            if (KontakVybrany != null)
            {
                _kontakVybrany = KontaktyCasovacRefreshNeprecitane.FirstOrDefault(w => w.id == KontakVybrany.id);
                if (_kontakVybrany == null)
                {
                    // vybraný chatujúci bez správ
                    KontaktyCasovacRefreshNeprecitane.Add(KontakVybrany);
                }
            }
            var spojKontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshNeprecitane
                .Union(Kontakty, new PacientAPoslednaSpravaComparer())
                .OrderByDescending(o => o.poslednaSprava.dorucenie));
            // Only unread mode touches Kontakty here, so a switch to All mode during a refresh
            // does not overwrite that list.
            if (NacitajKontaktyVsetky == false)
            {
                if (_kontakVybrany != null)
                {
                    KontakVybrany = _kontakVybrany;
                }
                if (TxtBoxVyhladaj.Length >= 3)
                {
                    Kontakty = new ObservableCollection<PacientAPoslednaSprava>(spojKontakty.Where(w => (w.priezvisko + " " + w.meno).ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower()) || w.email.ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower()) || w.rodnec.ToLower().Contains(TxtBoxVyhladaj.Trim().ToLower())));
                }
                else
                {
                    Kontakty = spojKontakty;
                }
                var hasNewSpravy = false;
                if (KontakVybrany != null)
                {
                    IEnumerable<Sprava> spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt().Where(w => false);
                    if (NastavenieSynchroNeprecitane == true)
                    {
                        //klikol na kontakt zo zoznamu ale ostal tam donekonecna hovorit dalej
                        //ale ešte nevidel že ma prišla nová správa
                        spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt().Where(w => !w.datumDorucenia.HasValue && w.odoslalPacient);
                    }
                    else
                    {
                        //klikol na kontakt zo zoznamu ale ostal tam donekonecna hovorit dalej
                        //ale ešte nevidel že ma prišla neprečítana správa.
                        //pri tomto nastavení musí vidieť metóda správy čo sa doteraz nezobrazili
                        spravyPreKontaktNew = NacitajSpravyPreVybranyKontakt();
                    }
                    foreach (var sprava in spravyPreKontaktNew)
                    {
                        if (Spravy.Where(c => c.id == sprava.id).Count() == 0)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() => Spravy.Add(sprava)));
                            hasNewSpravy = true;
                        }
                    }
                    if (hasNewSpravy)
                    {
                        SkokNaPoslednuSpravu();
                        OznacSpravyPrecitane();
                    }

                }
            }
        }
        #region GettDataFromPortal
        /// <summary>
        /// Three steps in order: one batch call confirms delivery of patient messages without
        /// datumDorucenia, then one call per message confirms reading, then the contact's unread
        /// counter is reset from the newest message. A failure in the first two records a Chyba and
        /// stops.
        /// </summary>
        private void OznacSpravyPrecitane()
        {
            string _procMeno = "OznacSpravyPrecitane";
            ChybaVymazZoZoznamu(_procMeno);
            ChybaVymazZoZoznamu(_procMeno);
            try
            {
                // Example: three patient messages lacking datumDorucenia produce one
                // PutPotvrdStiahnuteSpravy call with their three ids, and the returned dates are
                // copied onto the shown messages.
                List<int> nedoruceneSpravy = Spravy.Where(w => !w.datumDorucenia.HasValue && w.odoslalPacient).Select(s => s.id).ToList();
                if (nedoruceneSpravy.Count > 0)
                {
                    List<Sprava> potvrdeneSpravy = ApiRestHttpClient.PutPotvrdStiahnuteSpravy(LekarHost, nedoruceneSpravy);
                    foreach (Sprava _potvrdenaSprava in potvrdeneSpravy)
                    {
                        Sprava _sprava = Spravy.FirstOrDefault(w => w.id == _potvrdenaSprava.id);
                        _sprava.datumDorucenia = _potvrdenaSprava.datumDorucenia;
                    }
                }
            }
            catch (Exception ex)
            {

                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa správy označiť ako stiahnuté", false, TypChyby.Error);
                return;
            }
            try
            {
                // Read confirmations go one server call per message id.
                List<int> spravy_Neoznacken_Precitane = Spravy.Where(w => !w.datumPrecitania.HasValue && w.odoslalPacient).Select(s => s.id).ToList();
                foreach (int idSprava in spravy_Neoznacken_Precitane)
                {
                    Sprava _potvrdeniePrecitaniaSpravy = ApiRestHttpClient.PutPotvrdPrecitanuSpravu(LekarHost, idSprava);
                    Sprava _sprava = Spravy.FirstOrDefault(w => w.id == _potvrdeniePrecitaniaSpravy.id);
                    _sprava.datumPrecitania = _potvrdeniePrecitaniaSpravy.datumPrecitania;
                }
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa správy označiť ako prečítané", false, TypChyby.Error);
                return;
            }
            try
            {
                // The counter reset uses KontakVybrany and the newest message by datumOdoslania;
                // any failure here is ignored.
                if (Spravy.Count > 0)
                {
                    Sprava _POsledna = Spravy.OrderByDescending(o => o.datumOdoslania).FirstOrDefault();
                    KontakVybrany.UpdateZNeprecitanePrehlad(new NeprecitanePrehlad(KontakVybrany.id, KontakVybrany.meno, KontakVybrany.priezvisko, KontakVybrany.email, KontakVybrany.rodnec, 0, _POsledna.datumOdoslania, _POsledna.obsah), NastavenieSynchroNeprecitane);
                    KontakVybrany.lokalnePrecitane = DateTime.Now;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ziska zoznam pacientov ktorým lekár posielal správy a prijímal od nich správy
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<PacientAPoslednaSprava> DajZoznamKontaktov()
        {
            // On failure returns an empty collection and leaves a Chyba named DajZoznamKontaktov,
            // which KontrolyStartInit checks before removing contacts.
            string _procMeno = "DajZoznamKontaktov";

            ChybaVymazZoZoznamu(_procMeno);
            List<PacientAPoslednaSprava> kontakty = new List<PacientAPoslednaSprava>();
            SpravyInfo spravyInfo = new SpravyInfo();
            try
            {
                kontakty = ApiRestHttpClient.GetKontakty(LekarHost);
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa načítať zoznam kontaktov", false, TypChyby.Error);
            }
            return new ObservableCollection<PacientAPoslednaSprava>(kontakty);
        }
        /// <summary>
        /// Returns unread headers, but only when they may have changed: an empty collection
        /// otherwise or on failure.
        /// </summary>
        private ObservableCollection<NeprecitanePrehlad> DajZoznamNeprecitanychKontaktov()
        {
            string _procMeno = "DajZoznamNeprecitanychKontaktov";

            ChybaVymazZoZoznamu(_procMeno);
            List<NeprecitanePrehlad> kontakty = new List<NeprecitanePrehlad>();
            var spravyInfo = ApiRestParametre.SpravyInfo;
            try
            {

                // The stored last-change time is refreshed from the server when it is older than
                // the timer interval. Example: interval 30 s and poslednaZmena 45 s ago fetches
                // new info; 10 s ago reuses the stored one. A null time makes Value throw, which
                // the catch records.
                if ((DateTime.Now - ApiRestParametre.SpravyInfo.poslednaZmena).Value.TotalSeconds > Casovac.Interval.TotalSeconds)
                {
                    spravyInfo = ApiRestHttpClient.GetSpravaInfo(LekarHost);
                }
                // Headers are fetched when the server reports a newer change or, in unread-sync
                // mode, on every call; when no new info was fetched, spravyInfo is the stored
                // object and the comparison is false.
                if (ApiRestParametre.SpravyInfo.poslednaZmena < spravyInfo.poslednaZmena || NastavenieSynchroNeprecitane == true)
                {
                    kontakty = ApiRestHttpClient.GetNeprecitaneHlavicky(LekarHost);
                }
                // The stored info is replaced on success, so the next call compares against this
                // result.
                ApiRestParametre.SpravyInfo = spravyInfo;
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa načítať zoznam kontaktov", false, TypChyby.Error);
            }
            return new ObservableCollection<NeprecitanePrehlad>(kontakty);
        }
        /// <summary>
        /// Načíta všetky správy pre vybraného pacienta
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<Sprava> DajSpravyPrePacienta()
        {
            // Fetches the server's last-change info on every call and downloads messages only when
            // it is newer than the contact's PoslednyRefreshSprav; otherwise the contact's cached
            // messages are used.
            string _procMeno = "DajSpravyPrePacienta";

            ChybaVymazZoZoznamu(_procMeno);
            List<Sprava> spravy = new List<Sprava>();
            try
            {
                PacientAPoslednaSprava existujuceSpravy = ApiRestParametre.PacientAPoslednaSprava
                   .Where(w => w.id == KontakVybrany.id).FirstOrDefault();
                SpravyInfo spravyInfo = ApiRestHttpClient.GetSpravaInfo(LekarHost);
                if (existujuceSpravy != null)
                {
                    if (spravyInfo.poslednaZmena > existujuceSpravy.PoslednyRefreshSprav)
                    {
                        existujuceSpravy.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(LekarHost, new PacientHost(KontakVybrany.rodnec, "", KontakVybrany.priezvisko, KontakVybrany.meno, KontakVybrany.email, "", KontakVybrany.id));
                        existujuceSpravy.PoslednyRefreshSprav = spravyInfo.poslednaZmena;
                    }
                    spravy = existujuceSpravy.Spravy;

                }
                else
                {
                    if (spravyInfo.poslednaZmena > KontakVybrany.PoslednyRefreshSprav)
                    {
                        spravy = ApiRestHttpClient.GetSpravyZaPacienta(LekarHost, PacientHost);
                        KontakVybrany.PoslednyRefreshSprav = spravyInfo.poslednaZmena;
                    }
                }
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa načítať správy pre vybraný kontakt", false, TypChyby.Error);
            }

            // Keeps the 20 newest messages and returns them oldest first.
            ObservableCollection<Sprava> _spravyVraciaObs = new ObservableCollection<Sprava>(spravy.OrderByDescending(o => o.datumOdoslania).Take(20).OrderBy(o => o.datumOdoslania));
            return _spravyVraciaObs;
        }
        public ObservableCollection<Sprava> NacitajSpravyPreVybranyKontakt()
        {
            // Serves the selected contact's messages from the shared list's cached copy and
            // downloads them again only after a newer server change.
            string procMeno = nameof(NacitajSpravyPreVybranyKontakt);
            ChybaVymazZoZoznamu(procMeno);
            // No selection or a blank email yields an empty collection without server calls.
            if (KontakVybrany == null)
            {
                return new ObservableCollection<Sprava>();
            }
            if (KontakVybrany.email.Trim().Length == 0)
            {
                return new ObservableCollection<Sprava>();
            }
            List<Sprava> spravy = new List<Sprava>();
            try
            {
                // The instance from the shared list is preferred so its cached messages and
                // refresh stamp persist with the JSON backup.
                PacientAPoslednaSprava existujuceSpravy = ApiRestParametre.PacientAPoslednaSprava
                   .Where(w => w.id == KontakVybrany.id).FirstOrDefault();
                if (existujuceSpravy != null)
                {
                    // Same staleness rule as in DajZoznamNeprecitanychKontaktov: the cached
                    // SpravyInfo is refetched when older than the timer interval.
                    if ((DateTime.Now - ApiRestParametre.SpravyInfo.poslednaZmena).Value.TotalSeconds > Casovac.Interval.TotalSeconds)
                    {
                        ApiRestParametre.SpravyInfo=ApiRestHttpClient.GetSpravaInfo(LekarHost);
                    }
                    // Messages are downloaded only when the server's last change is newer than
                    // this contact's last refresh, after which the stamp is moved up.
                    if (ApiRestParametre.SpravyInfo.poslednaZmena > existujuceSpravy.PoslednyRefreshSprav)
                    {
                        existujuceSpravy.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(LekarHost, new PacientHost(KontakVybrany.rodnec, "", KontakVybrany.priezvisko, KontakVybrany.meno, KontakVybrany.email, "", KontakVybrany.id));
                    }
                    existujuceSpravy.PoslednyRefreshSprav = ApiRestParametre.SpravyInfo.poslednaZmena;
                    spravy = existujuceSpravy.Spravy;

                }
                else
                {
                    if ((DateTime.Now - ApiRestParametre.SpravyInfo.poslednaZmena).Value.TotalSeconds > Casovac.Interval.TotalSeconds)
                    {
                        ApiRestParametre.SpravyInfo = ApiRestHttpClient.GetSpravaInfo(LekarHost);
                    }
                    if (ApiRestParametre.SpravyInfo.poslednaZmena > KontakVybrany.PoslednyRefreshSprav)
                    {

                        // A contact missing from the shared list is fetched by its own data in
                        // list mode and by the PacientHost in conversation mode.
                        if (PacientHost == null)
                        {
                            KontakVybrany.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(LekarHost, new PacientHost(KontakVybrany.rodnec, "", KontakVybrany.priezvisko, KontakVybrany.meno, KontakVybrany.email, "", KontakVybrany.id));
                        }
                        else
                        {
                            KontakVybrany.Spravy = ApiRestHttpClient.GetSpravyZaPacienta(LekarHost, PacientHost);
                        }
                    }
                    KontakVybrany.PoslednyRefreshSprav = ApiRestParametre.SpravyInfo.poslednaZmena;
                    spravy = KontakVybrany.Spravy;
                }
            }
            catch (Exception ex)
            {
                // On failure the bound list is emptied through the setter and the error is
                // recorded; whatever spravy holds is still returned.
                Spravy = new ObservableCollection<Sprava>();
                ChybaSpracuj(ex, procMeno, $"Nepodarilo sa načítať správy pre vybraný kontakt", false, TypChyby.Error);
            }
            // Both backups run on background threads; an empty message list writes no file.
            ZalohujSpravyZapacienta(spravy);
            ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
            // Example: 35 messages sort newest first, the first 20 (messages 16 to 35) are kept
            // and re-sorted oldest first.
            var spravyItems = new ObservableCollection<Sprava>(spravy.OrderByDescending(o => o.datumOdoslania).Take(20).OrderBy(o => o.datumOdoslania));
            return spravyItems;
        }
        /// <summary>
        /// Writes the messages as JSON on a background thread into tempLekarOnline, named by the
        /// first message's pacientId and the user id; an empty list writes nothing and errors are
        /// swallowed.
        /// </summary>
        public void ZalohujSpravyZapacienta(List<Sprava> spravy)
        {
            try
            {
                Thread zalohuj = new Thread(() =>
                {
                    try
                    {
                        int pacientId = 0;
                        if (spravy.Count > 0)
                        {
                            pacientId = spravy[0].pacientId;
                            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                            string spravydb = $@"{AppDomain.CurrentDomain.BaseDirectory}/tempLekarOnline/{spravy[0].pacientId}_-_{ApiRestParametre.User.id}_-_spravy.json";
                            string json = spravy.ToJson();
                            System.IO.File.WriteAllText(spravydb, json);
                        }
                    }
                    catch
                    {
                    }
                });
                zalohuj.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the contact list on a background thread to the same machine-and-user file that
        /// KontrolyStartInit reads back; an empty list writes nothing and errors are swallowed.
        /// </summary>
        public void ZalohujKontakty(List<PacientAPoslednaSprava> pacientiAPoslednaspravy)
        {
            try
            {
                Thread zalohuj = new Thread(() =>
                {
                    try
                    {
                        if (pacientiAPoslednaspravy.Count > 0)
                        {
                            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
                            string spravydb = $@"{AppDomain.CurrentDomain.BaseDirectory}/tempLekarOnline/{Environment.MachineName}_{ApiRestParametre.User.id}_-_pacientiAPoslednaspravy.json";
                            string json = pacientiAPoslednaspravy.ToJson();
                            System.IO.File.WriteAllText(spravydb, json);
                        }
                    }
                    catch
                    {
                    }
                });
                zalohuj.Start();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Namiesto refresh nacitam nove spravy pre kontakt od aktualnej najstarsej
        /// + 5
        /// </summary>
        /// <param name="scrollViewer"></param>
        public void NacitajStarsieSpravy(ScrollViewer scrollViewer)
        {
            // Counts come from KontakVybrany.Spravy, the selected object's own cache, against the
            // shown list; the visible list and a larger cache are required before loading.
            int pocetspravPacient = KontakVybrany.Spravy.Count;
            int pocetspravmenicko = Spravy.Count;
            try
            {
                if (SpravyRestXaml.spravyZoznam.IsVisible && pocetspravPacient > pocetspravmenicko)
                {
                    // Takes the (shown + 5) newest and inserts missing ones at index 0 while
                    // iterating newest first, so the oldest lands on top. Example: 20 shown, 33
                    // cached: 25 taken, the 5 not shown are inserted in chronological order above
                    // the rest.
                    foreach (Sprava _sprava in KontakVybrany.Spravy.OrderByDescending(o => o.datumOdoslania).Take(pocetspravmenicko + 5))
                    {
                        if (Spravy.Where(c => c.id == _sprava.id).Count() == 0)
                        {
                            Spravy.Insert(0, _sprava);
                        }
                    }
                    try
                    {
                        // Moving off the very top keeps the older messages in view after the
                        // insert.
                        scrollViewer.ScrollToVerticalOffset(5);
                    }
                    catch { }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds five more contacts from the full cache at the bottom of the list; ignored in unread
        /// mode.
        /// </summary>
        public void NacitajStarsieKontaktyVsetky(ScrollViewer scrollViewer)
        {
            if (NacitajKontaktyVsetky == false)
            {
                return;
            }
            int pocetKontDB = KontaktyCasovacRefreshVsetky.Count;
            int pocetSpravmenicko = Kontakty.Count;
            try
            {
                if (SpravyRestXaml.kontakyZoznam.IsVisible && pocetKontDB > pocetSpravmenicko)
                {
                    // Takes the (shown + 5) newest contacts and appends those not yet listed.
                    // Example: 20 shown, 60 cached gives 25 with 5 appended.
                    foreach (PacientAPoslednaSprava _kontakt in KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie).Take(pocetSpravmenicko + 5))
                    {
                        if (Kontakty.Where(c => c.id == _kontakt.id).Count() == 0)
                        {
                            Kontakty.Add(_kontakt);
                        }
                    }
                    try
                    {
                        // Scrolls by one viewport minus 5 so the newly appended contacts come into
                        // view.
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollViewer.ViewportHeight - 5);
                    }
                    catch { }
                }
            }
            catch
            {

            }
        }

        #endregion GettDataFromPortal

        #region Správy

        /// <summary>
        ///  vlozi vybrane spravy do dekurzu
        /// </summary>
        /// <param name="obj"></param>
        public void UlozVybraneSpravy(object obj)
        {
            // Starts from an empty DekurzNalez so only the marked messages of this call are
            // written.
            Dekurz.DekurzNalez = "";

            try
            {
                // Stops the refresh worker so it does not change Spravy while the DekurzHost is
                // assembled.
                VlaknoCasovac?.Abort();
            }
            catch
            {
            }
            try
            {
                // forceSave bypasses the toggle conditions, so the marked messages are always
                // written.
                NabodujAVratDoDekurzuPodlaPodmienok(true);
            }
            catch (Exception ex)
            {
                string cast1 = "Nepodarilo sa uložiť vybrané správy do dekurzu";
                if (MessageBoxResult.Yes == MessageBox.Show(cast1 + "\n\nChete vypísať podrobnosti?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                {
                    MessageBox.Show(cast1 + "\n\n" + ex.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // Toggling false then true raises a change even if the flag was already true,
                // returning focus to the message box.
                IsNapisSpravuFocused = false;
                IsNapisSpravuFocused = true;
                return;
            }

            // Runs after the provider received the DekurzHost and the window was closed.
            OznacSpravyPrecitane();
        }


        /// <summary>
        /// Posiela novu spravu spolu so zoznamom priloh.
        /// </summary>
        private Sprava OdosliSpravu(List<int> zoznamPriloh)
        {
            // Builds the payload from the user id, the contact's email, the hashed rodnec, the
            // text and the attachment ids; returns null on failure after recording a Chyba.
            string _procMeno = "OdosliSpravu";
            ChybaVymazZoZoznamu(_procMeno);
            PoslanaSprava sprava = new PoslanaSprava(ApiRestParametre.User?.id, null, KontakVybrany.email, KontakVybrany.rodnec.HashRodneCislo(), NovaSprava, zoznamPriloh);
            Sprava novaSprava = null;
            try
            {
                novaSprava = ApiRestHttpClient.PostNovaSprava(LekarHost, sprava);
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa odoslať novú správu", false, TypChyby.Error);
            }
            return novaSprava;
        }


        /// <summary>
        /// Odosielanie novej spravy.
        /// Pred odoslaním spravy sa odošle priloha.
        /// V jednej správe je možne poslať max 1 prílohu
        /// </summary>
        /// <param name="obj"></param>
        public void NovaSpravaPosli(object obj)
        {
            // Send flow: validate text and attachment, stop the refresh worker, write to the
            // provider if the conditions require it, upload the single attachment, post the
            // message, then update the list and back it up.
            Dekurz.DekurzNalez = "";

            // Empty text with no attachment does nothing.
            if (NovaSprava?.Trim().Length == 0 && Prilohy.Count == 0)
            {
                return;
            }
            // Empty text with an attachment is replaced by a default text so the message has
            // content.
            if (NovaSprava?.Trim().Length == 0 && Prilohy.Count > 0)
            {
                NovaSprava = "Posielam prílohu";
            }
            try
            {
                VlaknoCasovac?.Abort();
            }
            catch
            {
            }
            List<Sprava> ZoznamSprav = new List<Sprava>();
            List<KontaktChat> kontaktChat = new List<KontaktChat>();

            // Text made only of whitespace or line breaks is not sent; focus just returns to the
            // box.
            if (NovaSprava.Replace("\n", "").Replace("\r", "").Trim().Length == 0)
            {
                IsNapisSpravuFocused = false;
                IsNapisSpravuFocused = true;
            }
            else
            {
                try
                {
                    // Runs before NovaSprava is cleared below, because it copies the typed text
                    // into the DekurzHost.
                    NabodujAVratDoDekurzuPodlaPodmienok(false);
                    List<int> prilZoZpravy = new List<int>();
                    if (Prilohy.Count > 0)
                    {
                        // A failed upload returns null and ends the send without posting the
                        // message.
                        prilZoZpravy = OdosliPrilohu();
                        if (prilZoZpravy == null)
                        {
                            return;
                        }
                    }
                    // A null result means the post failed and was recorded in Chyby; text and
                    // attachment are then kept for another try.
                    Sprava novaSprava = OdosliSpravu(prilZoZpravy);
                    if (novaSprava != null)
                    {
                        NovaSprava = "";
                        Prilohy = new ObservableCollection<DokumentNahlad>();
                        // The list is rebuilt with the new message appended, so the Spravy setter
                        // scrolls and marks read; the same list is backed up.
                        List<Sprava> spravyPreZalohu = Spravy.ToList();
                        spravyPreZalohu.Add(novaSprava);
                        Spravy = new ObservableCollection<Sprava>(spravyPreZalohu);
                        ZalohujSpravyZapacienta(spravyPreZalohu);
                    }
                }
                catch (Exception ex)
                {
                    string cast1 = "Nepodarilo sa odoslať správu pacientovi na portál";
                    if (MessageBoxResult.Yes == MessageBox.Show(cast1 + "\n\nChete vypísať podrobnosti?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                    {
                        MessageBox.Show(cast1 + "\n\n" + ex.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    IsNapisSpravuFocused = false;
                    IsNapisSpravuFocused = true;
                    return;
                }
                // Also runs after a failed post, since only exceptions return early.
                OznacSpravyPrecitane();

            }
        }
        public void NabodujAVratDoDekurzuPodlaPodmienok(bool forceSave)
        {
            // Proceeds when forced, when Naboduj is on, or when the Uloz toggle is used and
            // UlozDoDekurzu is on. Example: not forced, Naboduj false, toggle used but
            // UlozDoDekurzu false returns without writing.
            if (!forceSave && Naboduj == false && ((PouzivatToggleButtonUloz && UlozDoDekurzu) == false))
            {
                return;
            }
            NabodujAVratDoDekurzu(forceSave);
        }
        /// <summary>
        /// Ukladá do dekurzu v ambulancii
        /// </summary>
        private void NabodujAVratDoDekurzu(bool forceSave)
        {
            // Iterates the marked messages newest first and prepends each, so the texts end up
            // oldest first. Example: marked A then later B: B is written first and A is put in
            // front of it.
            foreach (Sprava _sprava in Spravy.Where(w => w.oznacene).OrderByDescending(o => o.datumOdoslania))
            {
                Dekurz.DekurzNalez = _sprava.popisok + "\r\n" + _sprava.obsah + (Dekurz.DekurzNalez.Trim().Iif("", "", Environment.NewLine)) + "\r\n" + Dekurz.DekurzNalez;
                if (_sprava.odoslalPacient)
                {
                    // Patient messages go to DekurzSpravyPacient and the rest to
                    // DekurzSpravyLekar, each headed by its sending time.
                    Dekurz.DekurzSpravyPacient = _sprava.datumOdoslania.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + _sprava.obsah + (Dekurz.DekurzSpravyPacient.Trim().Iif("", "", Environment.NewLine)) + "\r\n" + Dekurz.DekurzSpravyPacient;
                }
                else
                {
                    Dekurz.DekurzSpravyLekar = _sprava.datumOdoslania.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + _sprava.obsah + (Dekurz.DekurzSpravyLekar.Trim().Iif("", "", Environment.NewLine)) + "\r\n" + Dekurz.DekurzSpravyLekar;
                }
                // The flags are written per item; with no marked message and no text, Dekurz keeps
                // the values set earlier by the Naboduj and UlozDoDekurzu setters.
                Dekurz.Naboduj = IsMineNia || Naboduj;
                Dekurz.UlozDoDekurzu = !PouzivatToggleButtonUloz || forceSave || UlozDoDekurzu;
                Dekurz.Vykon1 = VykonChat1;
            }
            // Typed text is appended after the messages, and also to DekurzSpravyLekar with the
            // current time.
            if (NovaSprava.Trim().Length > 0)
            {
                Dekurz.DekurzNalez += "\r\n\r\n" + NovaSprava;
                Dekurz.DekurzSpravyLekar += (Dekurz.DekurzSpravyLekar.Trim().Iif("", "", Environment.NewLine)) + "\r\n" + DateTime.Now.ToString("dd.MM.yyyy  HH:mm") + "\r\n" + NovaSprava;
                Dekurz.Naboduj = IsMineNia || Naboduj;
                Dekurz.UlozDoDekurzu = !PouzivatToggleButtonUloz || forceSave || UlozDoDekurzu;
                Dekurz.Vykon1 = VykonChat1;
            }
            // The window is closed before the provider receives the DekurzHost.
            MojeWindow.Close();
            SpravyDataProvider.ZapisDekurz(PacientHost, Dekurz);
        }

        #endregion Správy

        #region Prílohy

        /// <summary>
        /// Nacitanie prilohy do zoznamu
        /// </summary>
        /// <param name="obj"></param>
        public void VyberPrilohu(object obj)
        {
            // A message carries at most one attachment; a second pick is refused before and after
            // the file dialog.
            if (Prilohy.Count > 0)
            {
                System.Windows.MessageBox.Show("Maximálny počet príloh v jednej správe je 1.", "Pozor", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            string metodaNazov = nameof(VyberPrilohu);
            ChybaVymazZoZoznamu(metodaNazov);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Vyber prílohu";
            // The dialog offers PDF, JPG, PNG and GIF files only.
            openFileDialog.Filter = "Povolené typy príloh|*.pdf;*.jpg;*.png;*.gif";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (Prilohy.Count == 0)
                    {
                        // Id 0 marks a local attachment not yet uploaded; StiahniAOtvorPrilohu
                        // opens such items straight from cestaSubor.
                        Prilohy.Add(new DokumentNahlad(0, 0, Path.GetFileName(openFileDialog.FileName), Path.GetExtension(openFileDialog.FileName), 0, openFileDialog.FileName));
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Maximálny počet príloh v jednej správe je 1.", "Pozor", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                catch (Exception ex)
                {
                    ChybaSpracuj(ex, metodaNazov, "Nepodarilo sa pridať prílohu.", false, TypChyby.Error);
                }
            }
        }

        public void StiahniAOtvorPrilohu(DokumentNahlad dokumentNahlad)
        {
            // Opens an attachment: a local one from its own path, an uploaded one from the
            // tempLekarOnline copy, downloading it first when no copy exists.
            string metodaNazov = nameof(StiahniAOtvorPrilohu);
            ChybaVymazZoZoznamu(metodaNazov);
            if (dokumentNahlad == null)
            {
                return;
            }
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
            // Id 0 is a local, not yet uploaded file, opened by its path through the shell.
            if (dokumentNahlad.id == 0)
            {
                try
                {
                    Process.Start(dokumentNahlad.cestaSubor ?? "");
                }
                catch (Exception ex)
                {
                    ChybaSpracuj(ex, metodaNazov, "Nepodarilo sa zobraziť prílohu", false, TypChyby.Error);
                }
                return;
            }
            try
            {
                byte[] openPrilohaStream = new byte[] { };
                string cestaPrilohy = CestaPrilohy(dokumentNahlad);
                // An existing copy is reused; otherwise it is downloaded and written under the
                // name given by CestaPrilohy.
                if (System.IO.File.Exists(cestaPrilohy))
                {
                    openPrilohaStream = System.IO.File.ReadAllBytes(cestaPrilohy);
                    Process.Start(cestaPrilohy);
                }
                else
                {
                    openPrilohaStream = ApiRestHttpClient.GetPriloha(LekarHost, dokumentNahlad);
                    System.IO.File.WriteAllBytes(cestaPrilohy, openPrilohaStream);
                    Process.Start(cestaPrilohy);
                }
                // Removing and reinserting the message at the same index raises collection change
                // events so the view redraws its item.
                Sprava _spravaZmenena = Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                if (_spravaZmenena != null)
                {
                    var idx = Spravy.IndexOf(_spravaZmenena);
                    Spravy.Remove(_spravaZmenena);
                    Spravy.Insert(idx, _spravaZmenena);
                }
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, metodaNazov, "Nepodarilo sa stiahnuť prílohu", false, TypChyby.Error);
                return;
            }
        }
        public void ZobrazitNahlad(DokumentNahlad dokumentNahlad)
        {
            // Ensures a local copy of the attachment exists, downloading it when missing, without
            // opening it; the owning message is then redrawn.
            string metodaName = nameof(ZobrazitNahlad);
            ChybaVymazZoZoznamu(metodaName);
            if (dokumentNahlad == null)
            {
                return;
            }
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
            try
            {
                byte[] openPrilohaStream = new byte[] { };
                string cestaPrilohy = CestaPrilohy(dokumentNahlad);
                if (System.IO.File.Exists(cestaPrilohy))
                {
                    openPrilohaStream = System.IO.File.ReadAllBytes(cestaPrilohy);
                }
                else
                {
                    openPrilohaStream = ApiRestHttpClient.GetPriloha(LekarHost, dokumentNahlad);
                    System.IO.File.WriteAllBytes(cestaPrilohy, openPrilohaStream);
                }
                Sprava _spravaZmenena = Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                if (_spravaZmenena != null)
                {
                    var idx = Spravy.IndexOf(_spravaZmenena);
                    Spravy.Remove(_spravaZmenena);
                    Spravy.Insert(idx, _spravaZmenena);
                }
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, metodaName, "Nepodarilo sa zobraziť náhľad", false, TypChyby.Error);
                return;
            }
        }
        public void StiahniAUlozPrilohu(DokumentNahlad dokumentNahlad)
        {
            // Ensures a local copy, then lets the user save the bytes elsewhere through a save
            // dialog.
            string metodaNazov = nameof(StiahniAUlozPrilohu);
            ChybaVymazZoZoznamu(metodaNazov);
            if (dokumentNahlad == null)
            {
                return;
            }
            try
            {

                byte[] openPrilohaStream = new byte[] { };
                string cestaPrilohy = CestaPrilohy(dokumentNahlad);
                if (System.IO.File.Exists(cestaPrilohy))
                {
                    openPrilohaStream = System.IO.File.ReadAllBytes(cestaPrilohy);
                }
                else
                {
                    openPrilohaStream = ApiRestHttpClient.GetPriloha(LekarHost, dokumentNahlad);
                    System.IO.File.WriteAllBytes(cestaPrilohy, openPrilohaStream);
                }
                Sprava _spravaZmenena = Spravy.FirstOrDefault(w => w.id == dokumentNahlad.idSprava);
                if (_spravaZmenena != null)
                {
                    var idx = Spravy.IndexOf(_spravaZmenena);
                    Spravy.Remove(_spravaZmenena);
                    Spravy.Insert(idx, _spravaZmenena);
                }
                SaveFileDialog savefile = new SaveFileDialog();
                // The filter is built from the stored extension; for typ ".pdf" it becomes
                // "|*.pdf".
                savefile.Filter = "|*" + dokumentNahlad.typ;
                savefile.FileName = dokumentNahlad.nazov ?? "";
                savefile.Title = "Uložiť ako";
                savefile.ShowDialog();
                // Writes the bytes to the name left in the dialog; the dialog result itself is not
                // checked.
                if (savefile.FileName != "")
                {
                    System.IO.File.WriteAllBytes(savefile.FileName, openPrilohaStream);
                }
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, metodaNazov, "Nepodarilo sa stiahnuť prílohu", false, TypChyby.Error);
                return;
            }
        }
        /// <summary>
        /// Posle prilohu
        /// </summary>
        public List<int> OdosliPrilohu()
        {
            // Uploads the first attachment's file and returns a one-item list with the id the
            // server assigned; on failure records a Chyba and returns null, which NovaSpravaPosli
            // treats as a stop.
            string _procMeno = "OdosliPrilohu";

            ChybaVymazZoZoznamu(_procMeno);
            DokumentNahlad _novaPriloha = null;
            try
            {
                List<DokumentNahlad> vratenyDokumentNahlad = ApiRestHttpClient.PostPriloha(LekarHost, Prilohy[0].cestaSubor);
                _novaPriloha = vratenyDokumentNahlad[0];
                return new List<int>() { _novaPriloha.id };
            }
            catch (Exception ex)
            {
                ChybaSpracuj(ex, _procMeno, $"Nepodarilo sa odoslať prílohu", false, TypChyby.Error);
                return null;
            }
        }

        /// <summary>
        /// Cesta k lokálnej kópii prílohy v priečinku tempLekarOnline
        /// </summary>
        private static string CestaPrilohy(DokumentNahlad dokumentNahlad)
        {
            // The copy is named "{id}_-_{file name}" inside tempLekarOnline; Path.GetFileName
            // drops directory parts of nazov, so "..\x.pdf" with id 7 becomes "7_-_x.pdf".
            string priecinok = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/");
            string cesta = Path.GetFullPath(Path.Combine(priecinok, $"{dokumentNahlad.id}_-_{Path.GetFileName(dokumentNahlad.nazov ?? "")}"));
            // A resolved path outside the folder throws UnauthorizedAccessException, which the
            // callers' catch blocks record as an error.
            if (!cesta.StartsWith(priecinok, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Neplatný názov prílohy");
            }
            return cesta;
        }


        #endregion Prílohy

        public void SkokNaPoslednuSpravu()
        {
            // Scrolls the message list to its last item and then returns focus to the message box;
            // an empty list makes the index -1 and lands in the catch.
            try
            {
                SpravyRestXaml.ListBoxSpravy.ScrollToCenterOfView(Spravy[Spravy.Count - 1]);
            }
            catch
            {
                // A failed scroll, for example when called from a worker thread, is retried
                // asynchronously on the UI dispatcher; errors there are ignored.
                try
                {
                    //ak tam nieco akoze pridal pozadovky na zoradenie spravy a vzapati na zaklade odpovede servera to zase mozno niecim prepisal
                    //niekde to aj dojde takto nesynchronizovane do vizualnej casti a SpravyRestXaml tam byt ani nemusi
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            SpravyRestXaml.ListBoxSpravy.ScrollToCenterOfView(Spravy[Spravy.Count - 1]);
                        }
                        catch { }
                    }));

                }
                catch { }
            }
            IsNapisSpravuFocused = false;
            IsNapisSpravuFocused = true;
        }

        #region Zobraz Skry Ziadosti

        /// <summary>
        /// Zobrazenie vsetkych kontaktov
        /// </summary>
        /// <param name="obj"></param>
        public void ZobrazSkryVsetky(object obj)
        {
            // Clears the search, flips the mode (which sets the caption and stops the worker) and
            // shows the whole matching cache sorted by latest delivery, without the 20-item limit
            // used at start-up.
            TxtBoxVyhladaj = "";
            NacitajKontaktyVsetky = (NacitajKontaktyVsetky == true) ? false : true;
            if (NacitajKontaktyVsetky == true)
            {
                Kontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshVsetky.OrderByDescending(o => o.poslednaSprava.dorucenie));
            }
            else
            {
                Kontakty = new ObservableCollection<PacientAPoslednaSprava>(KontaktyCasovacRefreshNeprecitane.OrderByDescending(o => o.poslednaSprava.dorucenie));
            }
        }

        #endregion Zobraz Skry Ziadosti

        #region Rychle Odpovedi

        public void NastaveniaRychleOdpovede(object obj)
        {
            // The editor gets at least one empty row so there is something to type into.
            if (this.RychleOdpovede.Count == 0)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = "" });
            }
            oknoDefinujRychleOdpovede = new DefinujRychleOdpovede(this);
            oknoDefinujRychleOdpovede.Owner = MojeWindow;
            // Shown modally and owned by the chat window; ZapisRychleOdpovede or
            // BezZapisuRychleOdpovede closes it.
            oknoDefinujRychleOdpovede.ShowDialog();
        }

        /// <summary>
        /// Vlozi novu prazdnu rychlu odpoved za vybranu polozku
        /// </summary>
        /// <param name="obj"></param>
        private void PridajRychluOdpoved(object obj)
        {
            // Inserts after the given row, or at the top when obj is null. Example: obj at index 1
            // inserts at 2; a row not in the list gives IndexOf -1, so it goes to index 0.
            int vlozNaPozicia = 0;
            if (obj != null)
            {
                vlozNaPozicia = this.RychleOdpovede.IndexOf((PolozkaRetazec)obj) + 1;
            }
            RychleOdpovede.Insert(vlozNaPozicia, new PolozkaRetazec { Retazec = "" });
            RychlaOdpoved = RychleOdpovede[vlozNaPozicia];
            RychleSpravyText = GetRychleOdpovedeText();
        }

        /// <summary>
        /// Zmaze vybranu rychlu odpoved
        /// </summary>
        /// <param name="obj"></param>
        private void ZmazRychluOdpoved(object obj)
        {
            // Removes the row and keeps one empty row when the list becomes empty; the count in
            // RychleSpravyText includes empty rows.
            PolozkaRetazec polozkaRetazec = (PolozkaRetazec)obj;
            this.RychleOdpovede.Remove(polozkaRetazec);
            if (this.RychleOdpovede.Count == 0)
            {
                this.RychleOdpovede.Add(new PolozkaRetazec { Retazec = "" });
            }
            RychleSpravyText = GetRychleOdpovedeText();
        }

        private void ZapisRychleOdpovede(object obj)
        {
            // Saves the editor state: the settings sections are emptied and rewritten, then the
            // rows are reloaded from the written XML, which drops blank rows.
            string nastavenia = @"LekarOnlineNastavenia.xml";
            var xDoc = System.IO.File.ReadAllText(nastavenia);
            XElement xEl = XDocument.Parse(xDoc).Root;
            // RychleOdpovede, Synchronizacia and VykonChat must exist; the constructor writes all
            // three into the file.
            xEl.Element("RychleOdpovede").RemoveNodes();
            xEl.Element("Synchronizacia").RemoveNodes();
            xEl.Element("VykonChat").RemoveNodes();
            xEl.Element("RychleOdpovedeNastavenia")?.RemoveNodes();
            xEl.Element("Bodovanie")?.RemoveNodes();
            xEl.Element("Ulozenie")?.RemoveNodes();
            // Rows that are empty after trimming are not saved.
            foreach (var _rychlyOdpovedItem in this.RychleOdpovede.Where(w => w.Retazec.Trim().Length > 0))
            {

                xEl.Element("RychleOdpovede").Add(new XElement("RychlaOdpoved", _rychlyOdpovedItem.Retazec));

            }
            xEl.Element("Synchronizacia").Add(new XElement("Neprecitane", NastavenieSynchroNeprecitane));
            xEl.Element("VykonChat").Add(new XElement("Vykon1", VykonChat1));

            // Optional sections get values only when their toggle is in use; otherwise they stay
            // empty, and at the next start an empty Zapnute reads as false.
            if (PouzivatToggleButtonRychleOdpovede)
            {
                if (xEl.Element("RychleOdpovedeNastavenia") == null)
                {
                    xEl.Add(new XElement("RychleOdpovedeNastavenia"));
                }
                xEl.Element("RychleOdpovedeNastavenia").Add(new XElement("Otvorene", MajuBytRychleOdpovedeOtvorene));
                xEl.Element("RychleOdpovedeNastavenia").Add(new XElement("PodOdpovedou", MajuBytRychleOdpovedePodOdpovedou));
            }
            if (PouzivatToggleButtonNaboduj)
            {
                if (xEl.Element("Bodovanie") == null)
                {
                    xEl.Add(new XElement("Bodovanie"));
                }
                xEl.Element("Bodovanie").Add(new XElement("Zapnute", MaBytBodovanieZapnute));
            }
            if (PouzivatToggleButtonUloz)
            {
                if (xEl.Element("Ulozenie") == null)
                {
                    xEl.Add(new XElement("Ulozenie"));
                }
                xEl.Element("Ulozenie").Add(new XElement("Zapnute", MaBytUlozenieZapnute));
            }
            System.IO.File.WriteAllText(nastavenia, xEl.ToString());
            // Reloading from the XML just written makes the rows match the file exactly.
            RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            IEnumerable<XElement> rychlyOdpovede = xEl.Element("RychleOdpovede").Elements("RychlaOdpoved");
            foreach (var _rychlOdpoved in rychlyOdpovede)
            {
                RychleOdpovede.Add(new PolozkaRetazec { Retazec = _rychlOdpoved.Value });
            }
            RychleSpravyText = GetRychleOdpovedeText();
            bool.TryParse(xEl.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool sync);
            NastavenieSynchroNeprecitane = sync;
            oknoDefinujRychleOdpovede.Close();
        }

        /// <summary>
        /// Discards edits by reloading rows and the sync flag from the file, then closes the
        /// dialog.
        /// </summary>
        private void BezZapisuRychleOdpovede(object obj)
        {
            RychleOdpovede = new ObservableCollection<PolozkaRetazec>();
            string nastavenia = @"LekarOnlineNastavenia.xml";
            var xDoc = System.IO.File.ReadAllText(nastavenia);
            XElement xEl = XDocument.Parse(xDoc).Root;
            IEnumerable<XElement> rychlyOdpovede = xEl.Element("RychleOdpovede").Elements("RychlaOdpoved");
            foreach (var _rychlOdpoved in rychlyOdpovede)
            {
                RychleOdpovede.Add(new PolozkaRetazec { Retazec = _rychlOdpoved.Value });
            }
            RychleSpravyText = GetRychleOdpovedeText();
            bool.TryParse(xEl.Element("Synchronizacia").Elements("Neprecitane").ToList()[0].Value, out bool sync);
            NastavenieSynchroNeprecitane = sync;

            oknoDefinujRychleOdpovede.Close();
        }

        private string GetRychleOdpovedeText()
        {
            // Example: three rows give "Rýchle odpovede (3)".
            return $"Rýchle odpovede ({RychleOdpovede.Count})";
        }
        #endregion Rychle Odpovedi

        /// <summary>
        /// Najde vsetky správy pre kontaktu a zrusi ich oznacenie.
        /// </summary>
        /// <param name="kontakVybrany"></param>
        public void ZrusOznacenieSpravPreKontakt(PacientAPoslednaSprava kontakVybrany)
        {
            // Clears oznacene on every cached message of the contact; a null Spravy throws inside
            // the try and is ignored.
            try
            {
                if (kontakVybrany != null)
                {
                    foreach (Sprava _sprava in kontakVybrany.Spravy)
                    {
                        _sprava.oznacene = false;
                    }
                }
            }
            catch
            {
            }
        }
        #region PrintControll

        /// <summary>
        /// Error-type failures are logged and, if asked, shown in a message box with optional
        /// details.
        /// </summary>
        private void ChybaSpracuj(Exception ex, string procMeno, string popis, bool vypisMessageBox, TypChyby typChyby)
        {
            if (typChyby == TypChyby.Error)
            {
                if (vypisMessageBox == true)
                {

                    if (MessageBoxResult.Yes == MessageBox.Show(popis + "\n\nChcete vypísať podrobnosti ?", "Pozor", MessageBoxButton.YesNo, MessageBoxImage.Hand))
                    {
                        MessageBox.Show(popis + "\n\n" + ex.Message, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                Logger.Error($"{popis} {ex}", ex, procMeno);
            }
            // Any earlier entry for the same method is replaced, so each method keeps at most its
            // latest failure.
            List<Chyba> _chyby = Chyby.Where(w => w.Procedura != procMeno).ToList();
            _chyby.Add(new Chyba(ex, popis + " (" + ex.Message + ")", procMeno, typChyby));
            Chyby = new ObservableCollection<Chyba>(_chyby);
        }
        /// <summary>
        /// Operations call this at their start, so an entry that remains for a method means its
        /// last run failed.
        /// </summary>
        public void ChybaVymazZoZoznamu(string procMeno)
        {
            List<Chyba> _chyby = Chyby.Where(w => w.Procedura != procMeno).ToList();
            Chyby = new ObservableCollection<Chyba>(_chyby);
        }

        /// <summary>
        /// Removes the given entry and rewraps the collection so the binding sees a new instance.
        /// </summary>
        public void ChybaVymazZoZoznamu(Chyba chyba)
        {
            ObservableCollection<Chyba> _chyby = Chyby;
            _chyby.Remove(chyba);
            Chyby = new ObservableCollection<Chyba>(_chyby);
        }
        /// <summary>
        /// Only Error entries open a detail box with description, method name and exception;
        /// Warning and Info show nothing.
        /// </summary>
        public void ChybaZobrazPodrobnosti(Chyba chyba)
        {
            if (chyba.TypChyby == TypChyby.Error)
            {
                MessageBox.Show($"{chyba.Popis}\nMetóda {chyba.Procedura}\n{chyba.Exc}", "Podrobný výpis chyby", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            if (chyba.TypChyby == TypChyby.Warning)
            {

            }
            if (chyba.TypChyby == TypChyby.Info)
            {

            }

        }
        #endregion
    }
}
