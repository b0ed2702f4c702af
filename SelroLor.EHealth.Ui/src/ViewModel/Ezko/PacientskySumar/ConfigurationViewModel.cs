/*
 * Holds the user's choices for a patient summary request: which medical regions to fetch, contact
 * data, an EDS variant, whether canceled records are included and the date ordering. Each checkbox
 * setter writes its value to the shared application settings and, for medical regions, creates or
 * clears the matching region on the request parameters, so a non-null region is what marks it as
 * selected. The constructor and LoadDataAsync replay the stored settings through those same
 * setters to rebuild the parameter objects, and SaveSettings persists them. Count and HasItems
 * summarise the selection and are re-raised whenever a section toggles.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.Wpf.ViewModels;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// Implements IHasItems through Count and HasItems, which are re-notified by every section
    /// setter so bound views can react to the selection becoming empty or non-empty.
    /// </summary>
    public class ConfigurationViewModel : SectionViewModelBase, IHasItems
    {
        private GalaSoft.MvvmLight.CommandWpf.RelayCommand _checkAllSectionsCommand;
        private bool _kontaktneUdaje;
        private GalaSoft.MvvmLight.CommandWpf.RelayCommand _invertCheckedSectionsCommand;
        /// <summary>
        /// Request inputs are created lazily by their properties; in _parameters each Oblast*
        /// region is either null (not requested) or an object carrying its own canceled-records
        /// flag and ordering.
        /// </summary>
        private DajPacientskySumarVstup _parameters;
        private DajPacientskySumarEdsVstup _parametersEds;
        private DajPacientskySumarKontaktneUdajeVstup _parametersKontaktneUdaje;
        /// <summary>
        /// Global defaults that new regions copy when they are created; the matching setters also
        /// push changes into regions that already exist.
        /// </summary>
        private bool _ajZruseneZaznamy;
        private bool _vzostupnePodlaVzniku;
        /// <summary>
        /// Backing field for ShallGetEdsVersion; when true, AllSections replaces the whole medical
        /// list with this single flag.
        /// </summary>
        private bool _shallGetEdsVersion;

        public ConfigurationViewModel()
        {
            Debug.WriteLine("ConfigurationViewModel.ctor");
            // Replays the persisted choices so a fresh instance starts with its request parameters
            // already shaped by the stored selection.
            UpdateParametersFromSettings();
        }

        /// <summary>
        /// Lazily creates an empty request on first read, so callers never see null. The private
        /// setter goes through Set for change notification, but only the lazy getter assigns it
        /// here.
        /// </summary>
        public DajPacientskySumarVstup Parameters { get => _parameters ?? (_parameters = new DajPacientskySumarVstup()); private set => Set(ref _parameters, value); }
        public DajPacientskySumarEdsVstup ParametersEds { get => _parametersEds ?? (_parametersEds = new DajPacientskySumarEdsVstup()); private set => Set(ref _parametersEds, value); }
        public DajPacientskySumarKontaktneUdajeVstup ParametersKontaktneUdaje { get => _parametersKontaktneUdaje ?? (_parametersKontaktneUdaje = new DajPacientskySumarKontaktneUdajeVstup()); private set => Set(ref _parametersKontaktneUdaje, value); }

        /// <summary>
        /// Counts the checked entries among the 14 in MedicalSections and ignores contact data and
        /// the EDS flag. It hides the base member with new, so a caller typed as the base class
        /// does not reach this implementation.
        /// </summary>
        public new bool IsAnyMedicalSectionChecked { get => MedicalSections.Sum(x => x ? 1 : 0) != 0; }

        public bool AjZruseneZaznamy
        {
            get => _ajZruseneZaznamy;
            set
            {
                // The equality guard means the setting is written and regions are updated only on
                // a real change. At construction the field starts false, so a stored false does
                // nothing at all.
                if (!value.Equals(_ajZruseneZaznamy))
                {
                    _ajZruseneZaznamy = value;
                    Settings.ConfigurationAjZruseneZaznamyIsChecked = value;
                    // Only regions that currently exist are updated here; regions created later
                    // take the value from _ajZruseneZaznamy through
                    // CreateOrEmptyPatientSummaryRegion, so both paths stay consistent.
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastLiekovaAnamneza);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastOsobnaAnamnezaChirurgickeVykony);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastOsobnaAnamnezaOckovaciZaznam);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastOsobnaAnamnezaTerapeutickeOdporucanie);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastOsobnaAnamnezaZdravotneObmedzenia);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastPorodnickaAnamneza);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastSocialnaAnamnezaAbuzus);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastVarovaniaAlergie);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastVarovaniaNeziaduceUcinkyOckovani);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastVysledkyVysetreniKrvnaSkupina);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastVysledkyVysetreniKrvnyTlak);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastVysledkyVysetreniVitalneHodnoty);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastZdravotneProblemyZavazneDiagnozy);
                    SetIncludingCanceledRecordsIfApplicable(value, Parameters.OblastZdravProblemZdravotnePomocky);
                    // The EDS request carries the same canceled-records flag, but the ordering
                    // setter below does not touch ParametersEds.
                    ParametersEds.AjZruseneZaznamy = value;
                    RaisePropertyChanged(nameof(AjZruseneZaznamy));
                }
            }
        }
        /// <summary>
        /// Null regions are skipped because an unselected region has no object to update.
        /// </summary>
        private static void SetIncludingCanceledRecordsIfApplicable(bool value, PacientskySumarRegion region)
        {
            if (region != null)
            {
                region.AjZruseneZaznamy = value;
            }
        }

        public bool KontaktneUdaje { get => _kontaktneUdaje; 
            set
            {
                // The setting is written before the change check, so it is stored even when the
                // value is unchanged. Count and HasItems are re-raised only when Set reports an
                // actual change.
                Settings.ConfigurationKontaktneUdajeIsChecked = value;
                if (Set(ref _kontaktneUdaje, value))
                {
                    RaiseItemsDependentChanged();
                }
            }
        }

        public bool LiekovaAnamneza
        {
            // Selection is derived from the region's presence rather than stored in a field, so
            // checking and unchecking is the same as creating and discarding the region object.
            get => Parameters.OblastLiekovaAnamneza != null; 
            set
            {
                Settings.ConfigurationLiekovaAnamnezaIsChecked = value;
                // When set to true, an existing region is kept with its flags and ordering. When
                // set to false, the region is dropped, and checking it again builds a new one from
                // the current global defaults.
                Parameters.OblastLiekovaAnamneza = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastLiekovaAnamneza);
                // Unlike KontaktneUdaje, notifications are raised unconditionally, even when the
                // value did not change.
                RaisePropertyChanged(nameof(LiekovaAnamneza));
                RaiseItemsDependentChanged();
            }
        }

        public bool OsobnaAnamnezaChirurgickeVykony
        {
            get => Parameters.OblastOsobnaAnamnezaChirurgickeVykony != null; 
            set
            {
                Settings.ConfigurationOsobnaAnamnezaChirurgickeVykonyIsChecked = value;
                Parameters.OblastOsobnaAnamnezaChirurgickeVykony = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastOsobnaAnamnezaChirurgickeVykony);
                RaisePropertyChanged(nameof(OsobnaAnamnezaChirurgickeVykony));
                RaiseItemsDependentChanged();
            }
        }

        public bool OsobnaAnamnezaOckovaciZaznam
        {
            get => Parameters.OblastOsobnaAnamnezaOckovaciZaznam != null; 
            set
            {
                Settings.ConfigurationOsobnaAnamnezaOckovaciZaznamIsChecked = value;
                Parameters.OblastOsobnaAnamnezaOckovaciZaznam = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastOsobnaAnamnezaOckovaciZaznam);
                RaisePropertyChanged(nameof(OsobnaAnamnezaOckovaciZaznam));
                RaiseItemsDependentChanged();
            }
        }

        public bool OsobnaAnamnezaTerapeutickeOdporucania
        {
            get => Parameters.OblastOsobnaAnamnezaTerapeutickeOdporucanie != null; 
            set
            {
                // Persisted under a ZdravotneProblemy-prefixed key. UpdateParametersFromSettings
                // reads that same key back, so both places must change together or the stored
                // choice will not be restored.
                Settings.ConfigurationZdravotneProblemyTerapeutickeOdporucaniaIsChecked = value;
                Parameters.OblastOsobnaAnamnezaTerapeutickeOdporucanie = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastOsobnaAnamnezaTerapeutickeOdporucanie);
                RaisePropertyChanged(nameof(OsobnaAnamnezaTerapeutickeOdporucania));
                RaiseItemsDependentChanged();
            }
        }

        public bool OsobnaAnamnezaZdravotneObmedzenia
        {
            get => Parameters.OblastOsobnaAnamnezaZdravotneObmedzenia != null; 
            set
            {
                Settings.ConfigurationZdravotneProblemyZdravotneObmedzeniaIsChecked = value;
                Parameters.OblastOsobnaAnamnezaZdravotneObmedzenia = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastOsobnaAnamnezaZdravotneObmedzenia);
                RaisePropertyChanged(nameof(OsobnaAnamnezaZdravotneObmedzenia));
                RaiseItemsDependentChanged();
            }
        }

        public bool PorodnickaAnamneza
        {
            get => Parameters.OblastPorodnickaAnamneza != null; 
            set
            {
                Settings.ConfigurationPorodnickaAnamnezaIsChecked = value;
                Parameters.OblastPorodnickaAnamneza = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastPorodnickaAnamneza);
                RaisePropertyChanged(nameof(PorodnickaAnamneza));
                RaiseItemsDependentChanged();
            }
        }

        public bool SocialnaAnamneza
        {
            get => Parameters.OblastSocialnaAnamnezaAbuzus != null; 
            set
            {
                Settings.ConfigurationSocialnaAnamnezaIsChecked = value;
                Parameters.OblastSocialnaAnamnezaAbuzus = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastSocialnaAnamnezaAbuzus);
                RaisePropertyChanged(nameof(SocialnaAnamneza));
                RaiseItemsDependentChanged();
            }
        }

        public bool VarovanieAlergie
        {
            get => Parameters.OblastVarovaniaAlergie != null; 
            set
            {
                Settings.ConfigurationVarovaniaAlergieIsChecked = value;
                Parameters.OblastVarovaniaAlergie = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastVarovaniaAlergie);
                RaisePropertyChanged(nameof(VarovanieAlergie));
                RaiseItemsDependentChanged();
            }
        }

        public bool VarovanieNeziaduceReakcie
        {
            get => Parameters.OblastVarovaniaNeziaduceUcinkyOckovani != null; 
            set
            {
                Settings.ConfigurationVarovaniaNeziaduceUcinkyOckovaniIsChecked = value;
                Parameters.OblastVarovaniaNeziaduceUcinkyOckovani = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastVarovaniaNeziaduceUcinkyOckovani);
                RaisePropertyChanged(nameof(VarovanieNeziaduceReakcie));
                RaiseItemsDependentChanged();
            }
        }

        public bool VysledkyVysetreniDiagnostickeTesty
        {
            // The checkbox is backed by the OblastVysledkyVysetreniKrvnaSkupina region; the same
            // pairing is used in the canceled-records and ordering setters.
            get => Parameters.OblastVysledkyVysetreniKrvnaSkupina != null; 
            set
            {
                Settings.ConfigurationVysledkyVysetreniDiagnostickeTestyIsChecked = value;
                Parameters.OblastVysledkyVysetreniKrvnaSkupina = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastVysledkyVysetreniKrvnaSkupina);
                RaisePropertyChanged(nameof(VysledkyVysetreniDiagnostickeTesty));
                RaiseItemsDependentChanged();
            }
        }

        public bool VysledkyVysetreniObjektivneNalezy
        {
            get => Parameters.OblastVysledkyVysetreniKrvnyTlak != null; 
            set
            {
                Settings.ConfigurationVysledkyVysetreniObjektivneNalezyIsChecked = value;
                Parameters.OblastVysledkyVysetreniKrvnyTlak = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastVysledkyVysetreniKrvnyTlak);
                RaisePropertyChanged(nameof(VysledkyVysetreniObjektivneNalezy));
                RaiseItemsDependentChanged();
            }
        }

        public bool VysledkyVysetreniVitalneHodnoty
        {
            get => Parameters.OblastVysledkyVysetreniVitalneHodnoty != null; 
            set
            {
                Settings.ConfigurationVysledkyVysetreniVitalneHodnotyIsChecked = value;
                Parameters.OblastVysledkyVysetreniVitalneHodnoty = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastVysledkyVysetreniVitalneHodnoty);
                RaisePropertyChanged(nameof(VysledkyVysetreniVitalneHodnoty));
                RaiseItemsDependentChanged();
            }
        }

        public bool ZdravotneProblemyZavazneDiagnozy
        {
            get => Parameters.OblastZdravotneProblemyZavazneDiagnozy != null; 
            set
            {
                // Stored under ConfigurationZdravotneProblemyAktualneProblemyIsChecked, and
                // UpdateParametersFromSettings restores from that same key.
                Settings.ConfigurationZdravotneProblemyAktualneProblemyIsChecked = value;
                Parameters.OblastZdravotneProblemyZavazneDiagnozy = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastZdravotneProblemyZavazneDiagnozy);
                RaisePropertyChanged(nameof(ZdravotneProblemyZavazneDiagnozy));
                RaiseItemsDependentChanged();
            }
        }

        public bool ZdravotneProblemyZdravotnickePomocky
        {
            get => Parameters.OblastZdravProblemZdravotnePomocky != null; 
            set
            {
                Settings.ConfigurationZdravotneProblemyZdravotnickePomockyIsChecked = value;
                Parameters.OblastZdravProblemZdravotnePomocky = CreateOrEmptyPatientSummaryRegion(value, Parameters.OblastZdravProblemZdravotnePomocky);
                RaisePropertyChanged(nameof(ZdravotneProblemyZdravotnickePomocky));
                RaiseItemsDependentChanged();
            }
        }

        /// <summary>
        /// Returns null when value is false, otherwise the current region or a new one with the
        /// global defaults. Example: value true, currentOne null, _ajZruseneZaznamy true,
        /// _vzostupnePodlaVzniku false gives a region with AjZruseneZaznamy true and TypRadenia
        /// ZostupneDatumVznikuAkutnosti. Every region created here has a Radenie, which
        /// SetOrderingIfApplicable depends on.
        /// </summary>
        private PacientskySumarRegion CreateOrEmptyPatientSummaryRegion(bool value, PacientskySumarRegion currentOne)
        {
            return value
                ? currentOne ?? new PacientskySumarRegion { AjZruseneZaznamy = _ajZruseneZaznamy, Radenie = new Radenie { TypRadenia = _vzostupnePodlaVzniku ? TypRadenia.VzostupneDatumVznikuAkutnosti : TypRadenia.ZostupneDatumVznikuAkutnosti } }
                : null;
        }

        public bool VzostupnePodlaDatumuVzniku
        {
            get => _vzostupnePodlaVzniku;
            set
            {
                // Same guard as AjZruseneZaznamy: no settings write and no region update unless
                // the value actually flips.
                if (!value.Equals(_vzostupnePodlaVzniku))
                {
                    _vzostupnePodlaVzniku = value;
                    Settings.ConfigurationVzostupnePodlaDatumuVznikuIsChecked = value;
                    SetOrderingIfApplicable(value, Parameters.OblastLiekovaAnamneza);
                    SetOrderingIfApplicable(value, Parameters.OblastOsobnaAnamnezaChirurgickeVykony);
                    SetOrderingIfApplicable(value, Parameters.OblastOsobnaAnamnezaOckovaciZaznam);
                    SetOrderingIfApplicable(value, Parameters.OblastOsobnaAnamnezaTerapeutickeOdporucanie);
                    SetOrderingIfApplicable(value, Parameters.OblastOsobnaAnamnezaZdravotneObmedzenia);
                    SetOrderingIfApplicable(value, Parameters.OblastPorodnickaAnamneza);
                    SetOrderingIfApplicable(value, Parameters.OblastSocialnaAnamnezaAbuzus);
                    SetOrderingIfApplicable(value, Parameters.OblastVarovaniaAlergie);
                    SetOrderingIfApplicable(value, Parameters.OblastVarovaniaNeziaduceUcinkyOckovani);
                    SetOrderingIfApplicable(value, Parameters.OblastVysledkyVysetreniKrvnaSkupina);
                    SetOrderingIfApplicable(value, Parameters.OblastVysledkyVysetreniKrvnyTlak);
                    SetOrderingIfApplicable(value, Parameters.OblastVysledkyVysetreniVitalneHodnoty);
                    SetOrderingIfApplicable(value, Parameters.OblastZdravotneProblemyZavazneDiagnozy);
                    SetOrderingIfApplicable(value, Parameters.OblastZdravProblemZdravotnePomocky);
                    RaisePropertyChanged(nameof(VzostupnePodlaDatumuVzniku));
                }
            }
        }
        /// <summary>
        /// Maps true to ascending and false to descending by date of origin. It expects every
        /// non-null region to have a Radenie, which holds for regions created by
        /// CreateOrEmptyPatientSummaryRegion; a region assigned elsewhere without one would throw
        /// here.
        /// </summary>
        private static void SetOrderingIfApplicable(bool value, PacientskySumarRegion region)
        {
            if (region != null)
            {
                region.Radenie.TypRadenia = value ? TypRadenia.VzostupneDatumVznikuAkutnosti : TypRadenia.ZostupneDatumVznikuAkutnosti;
            }
        }

        public bool ShallGetEdsVersion
        {
            get => _shallGetEdsVersion; 
            set
            {
                // The setting is written on every assignment. Count and HasItems are raised only
                // on a change, because this flag switches AllSections between EDS mode and the
                // medical list.
                Settings.ConfigurationEdsIsChecked = value;
                if (Set(ref _shallGetEdsVersion, value))
                {
                    RaiseItemsDependentChanged();
                }
            }
        }

        /// <summary>
        /// Checks contact data and all 14 medical regions, but leaves ShallGetEdsVersion and the
        /// two global flags unchanged. Each assignment goes through the normal setter, so settings
        /// are written and notifications raised once per section.
        /// </summary>
        public GalaSoft.MvvmLight.CommandWpf.RelayCommand CheckAllSectionsCommand 
        { 
            // The command is created once and cached, so bindings keep the same instance.
            get => _checkAllSectionsCommand ?? (_checkAllSectionsCommand = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(() => 
                { 
                    KontaktneUdaje = true; 
                    LiekovaAnamneza = true; 
                    OsobnaAnamnezaChirurgickeVykony = true; 
                    OsobnaAnamnezaOckovaciZaznam = true; 
                    OsobnaAnamnezaTerapeutickeOdporucania = true; 
                    OsobnaAnamnezaZdravotneObmedzenia = true; 
                    PorodnickaAnamneza = true; 
                    SocialnaAnamneza = true; 
                    VarovanieNeziaduceReakcie = true; 
                    VarovanieAlergie = true; 
                    VysledkyVysetreniDiagnostickeTesty = true; 
                    VysledkyVysetreniObjektivneNalezy = true; 
                    VysledkyVysetreniVitalneHodnoty = true; 
                    ZdravotneProblemyZavazneDiagnozy = true; 
                    ZdravotneProblemyZdravotnickePomocky = true; 
                })); 
        }

        /// <summary>
        /// Flips contact data and each medical region independently, while the EDS flag is not
        /// inverted. An unchecked region that is flipped on is created fresh with the current
        /// global defaults.
        /// </summary>
        public GalaSoft.MvvmLight.CommandWpf.RelayCommand InvertCheckedSectionsCommand
        {
            get => _invertCheckedSectionsCommand ?? (_invertCheckedSectionsCommand = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(() =>
            {
                KontaktneUdaje = !KontaktneUdaje;
                LiekovaAnamneza = !LiekovaAnamneza;
                OsobnaAnamnezaChirurgickeVykony = !OsobnaAnamnezaChirurgickeVykony;
                OsobnaAnamnezaOckovaciZaznam = !OsobnaAnamnezaOckovaciZaznam;
                OsobnaAnamnezaTerapeutickeOdporucania = !OsobnaAnamnezaTerapeutickeOdporucania;
                OsobnaAnamnezaZdravotneObmedzenia = !OsobnaAnamnezaZdravotneObmedzenia;
                PorodnickaAnamneza = !PorodnickaAnamneza;
                SocialnaAnamneza = !SocialnaAnamneza;
                VarovanieNeziaduceReakcie = !VarovanieNeziaduceReakcie;
                VarovanieAlergie = !VarovanieAlergie;
                VysledkyVysetreniDiagnostickeTesty = !VysledkyVysetreniDiagnostickeTesty;
                VysledkyVysetreniObjektivneNalezy = !VysledkyVysetreniObjektivneNalezy;
                VysledkyVysetreniVitalneHodnoty = !VysledkyVysetreniVitalneHodnoty;
                ZdravotneProblemyZavazneDiagnozy = !ZdravotneProblemyZavazneDiagnozy;
                ZdravotneProblemyZdravotnickePomocky = !ZdravotneProblemyZdravotnickePomocky;
            }));
        }

        /// <summary>
        /// Counts true entries in AllSections. Example: contact data checked, EDS off and three
        /// regions checked gives 4. With EDS on and contact data checked it gives 2, whatever the
        /// regions are.
        /// </summary>
        public int Count { get => AllSections.Sum(x => x ? 1 : 0); }
        /// <summary>
        /// Virtual so a derived view model can redefine emptiness; here it is true whenever at
        /// least one entry in AllSections is set.
        /// </summary>
        public virtual bool HasItems { get => Count != 0; }

        public override string Title => "Načítanie";

        /// <summary>
        /// Runs synchronously and returns an already completed task. Re-applying settings keeps
        /// existing regions whose setting is still true, so repeated loads do not reset their
        /// flags.
        /// </summary>
        public override Task LoadDataAsync(object parameter)
        {
            Debug.WriteLine("Load()");
            UpdateParametersFromSettings();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The Debug.WriteLine calls compile only in debug builds. Save then persists whatever the
        /// setters have written to the shared Settings instance.
        /// </summary>
        internal void SaveSettings()
        {
            Debug.WriteLine($"CurrentDomain.FriendlyName='{System.AppDomain.CurrentDomain.FriendlyName}'");
            Debug.WriteLine($"Settings.Providers['LocalFileSettingsProvider'].ApplicationName='{Settings.Providers["LocalFileSettingsProvider"].ApplicationName}'");
            Settings.Save();
        }

        /// <summary>
        /// Both properties are computed from the section flags, so any setter that changes
        /// selection must call this for bound views to refresh.
        /// </summary>
        private void RaiseItemsDependentChanged()
        {
            RaisePropertyChanged(nameof(Count));
            RaisePropertyChanged(nameof(HasItems));
        }

        private void UpdateParametersFromSettings()
        {
            Debug.WriteLine("UpdateParametersFromSettings()");
            // Order matters: the two global flags are applied before any region setter, so regions
            // created by the lines below already pick up the stored canceled-records and ordering
            // values.
            AjZruseneZaznamy = Settings.ConfigurationAjZruseneZaznamyIsChecked;
            VzostupnePodlaDatumuVzniku = Settings.ConfigurationVzostupnePodlaDatumuVznikuIsChecked;
            KontaktneUdaje = Settings.ConfigurationKontaktneUdajeIsChecked;
            // EDS is restored before the regions, but it only affects how AllSections is composed,
            // not how the regions are built.
            ShallGetEdsVersion = Settings.ConfigurationEdsIsChecked;
            LiekovaAnamneza = Settings.ConfigurationLiekovaAnamnezaIsChecked;
            OsobnaAnamnezaChirurgickeVykony = Settings.ConfigurationOsobnaAnamnezaChirurgickeVykonyIsChecked;
            OsobnaAnamnezaOckovaciZaznam = Settings.ConfigurationOsobnaAnamnezaOckovaciZaznamIsChecked;
            OsobnaAnamnezaTerapeutickeOdporucania = Settings.ConfigurationZdravotneProblemyTerapeutickeOdporucaniaIsChecked;
            OsobnaAnamnezaZdravotneObmedzenia = Settings.ConfigurationZdravotneProblemyZdravotneObmedzeniaIsChecked;
            PorodnickaAnamneza = Settings.ConfigurationPorodnickaAnamnezaIsChecked;
            SocialnaAnamneza = Settings.ConfigurationSocialnaAnamnezaIsChecked;
            VarovanieAlergie = Settings.ConfigurationVarovaniaAlergieIsChecked;
            VarovanieNeziaduceReakcie = Settings.ConfigurationVarovaniaNeziaduceUcinkyOckovaniIsChecked;
            VysledkyVysetreniDiagnostickeTesty = Settings.ConfigurationVysledkyVysetreniDiagnostickeTestyIsChecked;
            VysledkyVysetreniObjektivneNalezy = Settings.ConfigurationVysledkyVysetreniObjektivneNalezyIsChecked;
            VysledkyVysetreniVitalneHodnoty = Settings.ConfigurationVysledkyVysetreniVitalneHodnotyIsChecked;
            ZdravotneProblemyZavazneDiagnozy = Settings.ConfigurationZdravotneProblemyAktualneProblemyIsChecked;
            ZdravotneProblemyZdravotnickePomocky = Settings.ConfigurationZdravotneProblemyZdravotnickePomockyIsChecked;
        }

        /// <summary>
        /// No work is needed on arrival; the parameters were already restored by the constructor or
        /// LoadDataAsync.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each read builds a new snapshot list of the 14 region flags, so changing it does not
        /// affect the view model. The order matches the commands, and Neziaduce comes before
        /// Alergie.
        /// </summary>
        public IList<bool> MedicalSections { get => new List<bool>
            {
                LiekovaAnamneza,
                OsobnaAnamnezaChirurgickeVykony,
                OsobnaAnamnezaOckovaciZaznam,
                OsobnaAnamnezaTerapeutickeOdporucania,
                OsobnaAnamnezaZdravotneObmedzenia,
                PorodnickaAnamneza,
                SocialnaAnamneza,
                VarovanieNeziaduceReakcie,
                VarovanieAlergie,
                VysledkyVysetreniDiagnostickeTesty,
                VysledkyVysetreniObjektivneNalezy,
                VysledkyVysetreniVitalneHodnoty,
                ZdravotneProblemyZavazneDiagnozy,
                ZdravotneProblemyZdravotnickePomocky,
            };
        }

        /// <summary>
        /// Always starts with contact data. In EDS mode it adds just the EDS flag (always true
        /// there), otherwise the 14 medical flags, so it holds either 2 or 15 entries.
        /// </summary>
        public IList<bool> AllSections
        {
            get
            {
                var results = new List<bool> { KontaktneUdaje };
                if (ShallGetEdsVersion)
                {
                    results.Add(ShallGetEdsVersion);
                }
                else
                {
                    results.AddRange(MedicalSections);
                }
                return results;
            }
        }

        /// <summary>
        /// Every access returns the shared Settings.Default instance, so all instances of this view
        /// model read and write the same stored values.
        /// </summary>
        private Ui.Properties.Settings Settings { get => Ui.Properties.Settings.Default; }
    }
}
