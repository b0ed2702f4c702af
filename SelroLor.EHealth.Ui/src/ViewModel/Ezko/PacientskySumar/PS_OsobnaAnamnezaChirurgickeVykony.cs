/*
 * View models for the surgical-procedures part of a patient summary. The section view model loads
 * the list of allowed procedure types once, builds one item view model per ChirurgickyVykon
 * record, gives every item the same list, and sends saves and deletions to Service along with
 * PatientJruz. Each item view model keeps two child collections, procedure types and approximate
 * dates, in step with the model's lists. It does this by changing the model list and the
 * view-model collection together in its add and delete handlers. Small holder classes for
 * vaccination defaults sit at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;

using System.Collections.ObjectModel;
using SelroLor.EHealth.Ui.Data;
using System.Collections;
using System.ComponentModel;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// Wraps one surgery record for editing. Type and date entries go through a show-editor,
    /// pick-or-type, add flow, and IDataErrorInfo reports an empty type list.
    /// </summary>
    public class OsobnaAnamnezaChirurgickeVykonyItemViewModel : ItemViewModelBase<Api.ChirurgickyVykon>, System.ComponentModel.IDataErrorInfo
    {
        public OsobnaAnamnezaChirurgickeVykonyItemViewModel(ChirurgickyVykon model) : base(model)
        {
        }

        /// <summary>
        /// Falls back to default(JruzExtId) while no model is attached, so bindings never see a
        /// null model.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);
        /// <summary>
        /// A missing model reads as Platny rather than null.
        /// </summary>
        public StavZaznamu RecordState => (Model?.StavZaznamu) ?? StavZaznamu.Platny;
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;
        public override bool IsEditable => false;

        public override string Title => "Chirurgický výkon";

        private RelayCommand _addSurgeryMajorTypeCommand;

        /// <summary>
        /// Created on first read and reused afterwards. Executing it closes the type editor before
        /// adding anything.
        /// </summary>
        public RelayCommand AddSurgeryMajorTypeCommand =>
            _addSurgeryMajorTypeCommand ?? (_addSurgeryMajorTypeCommand =
                new RelayCommand(AddSurgeryMajorType, CanAddSurgeryMajorType));

        private RelayCommand _cancelSurgeryMajorTypeEditorCommand;
        public RelayCommand CancelSurgeryMajorTypeEditorCommand =>
            _cancelSurgeryMajorTypeEditorCommand ?? (_cancelSurgeryMajorTypeEditorCommand =
                new RelayCommand(() => IsSurgeryMajorTypeEditorShown = false));

        private RelayCommand<OsobnaAnamnezaChirurgickeVykonyTypViewModel> _deleteSurgeryMajorTypeCommand;
        public RelayCommand<OsobnaAnamnezaChirurgickeVykonyTypViewModel> DeleteSurgeryMajorTypeCommand =>
            _deleteSurgeryMajorTypeCommand ?? (_deleteSurgeryMajorTypeCommand =
                new RelayCommand<OsobnaAnamnezaChirurgickeVykonyTypViewModel>(DeleteSurgeryMajorType));

        private RelayCommand _showSurgeryMajorTypeEditorCommand;
        public RelayCommand ShowSurgeryMajorTypeEditorCommand =>
            _showSurgeryMajorTypeEditorCommand ?? (_showSurgeryMajorTypeEditorCommand =
                new RelayCommand(() => IsSurgeryMajorTypeEditorShown = true));

        // čas

        private RelayCommand _addDateTimeCommand;
        /// <summary>
        /// The can-execute check reads CanAddDateTime each time it is queried, so typing only
        /// whitespace keeps the command disabled.
        /// </summary>
        public RelayCommand AddDateTimeCommand =>
            _addDateTimeCommand ?? (_addDateTimeCommand =
                new RelayCommand(AddDateTime, () => CanAddDateTime));

        private RelayCommand _cancelDateTimeEditorCommand;
        public RelayCommand CancelDateTimeEditorCommand =>
            _cancelDateTimeEditorCommand ?? (_cancelDateTimeEditorCommand =
                new RelayCommand(() => IsDateTimeEditorShown = false));

        private RelayCommand<OsobnaAnamnezaChirurgickeVykonyDatumViewModel> _deleteDateTimeCommand;
        public RelayCommand<OsobnaAnamnezaChirurgickeVykonyDatumViewModel> DeleteDateTimeCommand =>
            _deleteDateTimeCommand ?? (_deleteDateTimeCommand =
                new RelayCommand<OsobnaAnamnezaChirurgickeVykonyDatumViewModel>(DeleteDateTime));

        private RelayCommand _showDateTimeEditorCommand;
        public RelayCommand ShowDateTimeEditorCommand =>
            _showDateTimeEditorCommand ?? (_showDateTimeEditorCommand =
                new RelayCommand(() => IsDateTimeEditorShown = true));

        public JruzCodingSchemeEntry? CurrentSurgeryMajorType
        {
            get { return _currentSurgeryMajorType; }
            set
            {
                // Set returns true only on a real change, so CanAddSurgeryMajorType is
                // re-announced only when the selection differs.
                if (Set(ref _currentSurgeryMajorType, value))
                    RaisePropertyChanged(nameof(CanAddSurgeryMajorType));
            }
        }
        private JruzCodingSchemeEntry? _currentSurgeryMajorType;

        private string _currentDateTimeString;

        public string CurrentDateTimeString
        {
            get { return _currentDateTimeString; }
            set
            {
                // CurrentDateTime and CanAddDateTime are computed from this string and store
                // nothing, so all three names are raised together whenever the text changes.
                if (_currentDateTimeString != value)
                {
                    _currentDateTimeString = value;
                    RaisePropertyChanged(nameof(CurrentDateTimeString));
                    RaisePropertyChanged(nameof(CurrentDateTime));
                    RaisePropertyChanged(nameof(CanAddDateTime));
                }
            }
        }

        public DateTime? CurrentDateTime
        {
            get
            {
                // Parses with the current culture on every read. Text such as "1/3/2008 7:10 PM"
                // gives a date under en-US, while text like "2008; 2010" gives null, because the
                // free text may hold several entries.
                if (DateTime.TryParse(_currentDateTimeString, out var dt))
                    return dt;
                else
                    return null;
            }
            set
            {
                // If EnsureModelExists returns false, the assignment is ignored and no
                // notifications are raised.
                if (!EnsureModelExists())
                    return;
                if (!value.HasValue)
                {
                    _currentDateTimeString = null; // prazdny => null
                }
                else
                    _currentDateTimeString = value.Value.ToString("g"); // ex.: 1/3/2008 7:10 PM

                RaisePropertyChanged(nameof(CurrentDateTime));
                RaisePropertyChanged(nameof(CurrentDateTimeString));
                RaisePropertyChanged(nameof(CanAddDateTime));
            }
        }

        private bool _isExactDateUnknown;

        /// <summary>
        /// Kept only in this view model and never copied into Model. The setter raises a
        /// notification even when the value has not changed.
        /// </summary>
        public bool IsExactDateUnknown
        {
            get { return _isExactDateUnknown; }
            set
            {
                _isExactDateUnknown = value;
                RaisePropertyChanged(nameof(IsExactDateUnknown));
            }
        }

        public string Note
        {
            get
            {
                return Model?.Poznamka;
            }
            set
            {
                // Writes straight through to Model.Poznamka, and only when the model exists and
                // the text differs.
                if (!EnsureModelExists())
                    return;
                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;
                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        private ObservableCollection<OsobnaAnamnezaChirurgickeVykonyTypViewModel> _ownSurgeryMajorTypeVms;

        public ObservableCollection<OsobnaAnamnezaChirurgickeVykonyTypViewModel> OwnSurgeryMajorTypeVms
        {
            get
            {
                // Built lazily on first read from Model.TypyVykonu. After that, the collection and
                // the model list stay in step only through AddSurgeryMajorType and
                // DeleteSurgeryMajorType. Assigning a new collection through the setter does not
                // touch the model.
                if (_ownSurgeryMajorTypeVms == null)
                {
                    _ownSurgeryMajorTypeVms = new ObservableCollection<OsobnaAnamnezaChirurgickeVykonyTypViewModel>();
                    if (Model?.TypyVykonu != null && Model.TypyVykonu.Count != 0)
                    {
                        FillOwnSurgeryMajorTypeVms();
                    }
                }
                return _ownSurgeryMajorTypeVms;
            }
            set => Set(ref _ownSurgeryMajorTypeVms, value);
        }

        public bool IsSurgeryMajorTypeEditorShown
        {
            get => _isSurgeryMajorTypeEditorShown;
            set => Set(ref _isSurgeryMajorTypeEditorShown, value);
        }
        private bool _isSurgeryMajorTypeEditorShown = false;

        private void AddSurgeryMajorType()
        {
            // The editor is closed even when nothing is selected, so this command doubles as
            // "close without adding".
            IsSurgeryMajorTypeEditorShown = false;

            if (CurrentSurgeryMajorType != null)
            {
                // The same entry goes into the model list and into the displayed collection.
                // Adding the same type twice produces two entries in each.
                Model.TypyVykonu.Add(CurrentSurgeryMajorType.Value);
                OwnSurgeryMajorTypeVms.Add(new OsobnaAnamnezaChirurgickeVykonyTypViewModel(CurrentSurgeryMajorType.Value));
            }
        }

        public bool CanAddSurgeryMajorType => CurrentSurgeryMajorType != null;

        private void DeleteSurgeryMajorType(OsobnaAnamnezaChirurgickeVykonyTypViewModel vm)
        {
            // Removes from both the displayed collection and the model list, using the wrapped
            // entry as the key for the model removal.
            OwnSurgeryMajorTypeVms.Remove(vm);
            Model.TypyVykonu.Remove(vm.Model);
        }

        private void FillOwnSurgeryMajorTypeVms()
        {
            // Called only from the lazy getter, after it has checked that TypyVykonu is non-null
            // and non-empty.
            foreach (var item in Model.TypyVykonu)
            {
                _ownSurgeryMajorTypeVms.Add(new OsobnaAnamnezaChirurgickeVykonyTypViewModel(item));
            }
        }

        /// <summary>
        /// Zoznam všetkých povolených typov výkonov.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<JruzCodingSchemeEntry> SurgeryMajorTypes { get; set; }

        // cas

        private ObservableCollection<OsobnaAnamnezaChirurgickeVykonyDatumViewModel> _ownDateTimeVms;

        /// <summary>
        /// Lazily filled from Model.PriblizneDatumyVykonu on first read. FillRowDateTimeVms does
        /// its own null and empty checks.
        /// </summary>
        public ObservableCollection<OsobnaAnamnezaChirurgickeVykonyDatumViewModel> OwnDateTimeVms
        {
            get
            {
                if (_ownDateTimeVms == null)
                {
                    _ownDateTimeVms = new ObservableCollection<OsobnaAnamnezaChirurgickeVykonyDatumViewModel>();
                    FillRowDateTimeVms();
                }
                return _ownDateTimeVms;
            }
            set => Set(ref _ownDateTimeVms, value);
        }

        public bool IsDateTimeEditorShown
        {
            get => _isDateTimeEditorShown;
            set => Set(ref _isDateTimeEditorShown, value);
        }
        private bool _isDateTimeEditorShown = false;



        private void AddDateTime()
        {
            IsDateTimeEditorShown = false;

            // Stores the raw text, not the parsed CurrentDateTime, so approximate values are kept.
            // For example, "2008; ;2010" splits into "2008", " " and "2010". The whitespace piece
            // is skipped, and the others are trimmed and added as "2008" and "2010".
            var dcs = CurrentDateTimeString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var dc in dcs)
            {
                // Diagnostic trace only. Debug.Write is compiled out of release builds.
                Debug.Write("'" + dc + ",");
                if (!string.IsNullOrWhiteSpace(dc))
                {
                    // Each trimmed piece is added to the model list and the displayed collection
                    // in the same order, so DeleteDateTime can remove by value.
                    Model.PriblizneDatumyVykonu.Add(dc.Trim());
                    OwnDateTimeVms.Add(new OsobnaAnamnezaChirurgickeVykonyDatumViewModel(dc.Trim()));
                }
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty, matching the filter inside AddDateTime.
        /// </summary>
        public bool CanAddDateTime => !string.IsNullOrWhiteSpace(CurrentDateTimeString);

        private void DeleteDateTime(OsobnaAnamnezaChirurgickeVykonyDatumViewModel vm)
        {
            // The model entry is removed by its string value.
            OwnDateTimeVms.Remove(vm);
            Model.PriblizneDatumyVykonu.Remove(vm.Model);
        }


        private void FillRowDateTimeVms()
        {
            // A null or empty model list leaves the collection empty instead of failing.
            if (Model?.PriblizneDatumyVykonu != null && Model.PriblizneDatumyVykonu.Count != 0)
            {
                foreach (var item in Model.PriblizneDatumyVykonu)
                {
                    _ownDateTimeVms.Add(new OsobnaAnamnezaChirurgickeVykonyDatumViewModel(item));
                }
            }
        }



        /// <summary>
        /// IDataErrorInfo column validation, where an empty string means valid. Only
        /// OwnSurgeryMajorTypeVms is checked. Reading it in the guard triggers the lazy fill, so
        /// types stored in the model count as present.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                switch (name)
                {
                    case nameof(OwnSurgeryMajorTypeVms) when (OwnSurgeryMajorTypeVms == null || OwnSurgeryMajorTypeVms.Count == 0):
                        result = "Zoznam položiek 'Typy výkonov' je prázdny.";
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// No object-level error is ever reported; validation is per property only.
        /// </summary>
        public string Error => string.Empty;
    }

    /// <summary>
    /// Wraps one procedure-type entry so it can be listed and removed. It never reports a
    /// validation error.
    /// </summary>
    public class OsobnaAnamnezaChirurgickeVykonyTypViewModel : ItemViewModelBase<JruzCodingSchemeEntry>, System.ComponentModel.IDataErrorInfo
    {
        public OsobnaAnamnezaChirurgickeVykonyTypViewModel(JruzCodingSchemeEntry model)
            : base(model)
        { }

        public string Error => string.Empty;
        public string this[string columnName] => string.Empty;
    }


    /// <summary>
    /// Table section for surgical procedures. It owns the shared coding list and the patient
    /// identity that save and delete pass to Service.
    /// </summary>
    public class OsobnaAnamnezaChirurgickeVykonyViewModel : TableSectionViewModel<Api.ChirurgickyVykon>
    {
        private string _patientBirthNumber;

        public string PatientBirthNumber
        {
            get { return _patientBirthNumber; }
            set { Set(ref _patientBirthNumber, value); }
        }

        private JruzEntity _patientJruz;

        public JruzEntity PatientJruz
        {
            get { return _patientJruz; }
            set { Set(ref _patientJruz, value); }
        }

        private bool _isCapitated = false;

        public bool IsCapitated
        {
            get { return _isCapitated; }
            set { Set(ref _isCapitated, value); }
        }

        /// <summary>
        /// Only the birth number and the capitation flag are stored here. PatientJruz must be
        /// assigned separately before saving or deleting.
        /// </summary>
        public OsobnaAnamnezaChirurgickeVykonyViewModel(IList<Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated) : base()
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        protected override async Task<ItemViewModelBase<Api.ChirurgickyVykon>> GetNewItemAsync(Api.ChirurgickyVykon model)
        {
            // Items built from existing models are marked as not new, then receive the shared
            // coding list.
            var itemVm = new OsobnaAnamnezaChirurgickeVykonyItemViewModel(model) { IsNew = false };

            AssignCiselniky(itemVm);

            return await Task.FromResult(itemVm);
        }

        protected override Api.ChirurgickyVykon GetNewRow()
        {
            // Both lists start empty rather than null, because the item view model's add handlers
            // append to them directly.
            var itemModel = new Api.ChirurgickyVykon
            {
                // na _napln_ mnodelu musime priradit neprazdne ID, ktore bude vystupovat aj ako indikator pridavania noveho zaznamu
                Id = JruzExtId.PsChirurgickyVykon(null),
                PriblizneDatumyVykonu = new List<string>(),
                TypyVykonu = new List<JruzCodingSchemeEntry>()
            };
            return itemModel;
        }

        protected override async Task<bool> BeforeAddAsync()
        {
            // Any exception during the load turns into false instead of propagating, which tells
            // the caller not to continue adding.
            var result = false;

            IsBusy = true; // tu zacina operacia, ktora vyzaduje, aby zistovanie BusyState aj modalne dialogy boli zatial potlacene
            try
            {
                // Coding lists must be present before a new row is edited, because AssignCiselniky
                // hands them to items for validation.
                await LoadCiselnikyWaitForAsync(true);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                IsBusy = false; // na konci operacie uz je potrebne znova BusyState zistovat a pripadne kontrolky sprehadzovat do povolneho stavu
            }
            return result;
        }

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // Fetches from the database only when the list is missing or empty, so repeated
                // arrivals reuse the first result. A refill creates a new collection, so items
                // that got the earlier reference through AssignCiselniky keep that reference.
                if (_surgeryMajorTypes == null || _surgeryMajorTypes.Count == 0)
                {
                    var surgeryTypes = await Database.DajTypyChirurgickychVykonovAsync();
                    // Sorted by Abbreviation for display.
                    _surgeryMajorTypes = new ObservableCollection<JruzCodingSchemeEntry>(surgeryTypes.OrderBy(x => x.Abbreviation));
                }
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so BeforeAddAsync can turn the failure into false.
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                throw;
            }
        }

        private ObservableCollection<JruzCodingSchemeEntry> _surgeryMajorTypes;

        // v tejto metode priradzuj ciselniky, ktore su nutne na validaciu aj keby ich uzivatel nezmenil
        private void AssignCiselniky(OsobnaAnamnezaChirurgickeVykonyItemViewModel item)
        {
            // Every item receives the same collection instance, not a copy.
            item.SurgeryMajorTypes = _surgeryMajorTypes;
        }

        public override Task OnArriveAsync(object parameter)
        {
            // Loads coding lists on arrival with the flag set to false, while BeforeAddAsync
            // passes true.
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(Api.ChirurgickyVykon model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Deletion goes by record Id together with the reason, the deletion type and the
            // current PatientJruz.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<Api.ChirurgickyVykon> item)
        {
            // The record is cast to PacientskySumarOsobnaAnamneza and saved as a one-element list.
            // An InvalidCastException follows if the model is not of that type.
            return Service.ZapisPacientskySumarOsobnaAnamneza(new List<PacientskySumarOsobnaAnamneza> { (PacientskySumarOsobnaAnamneza)item.Model }, PatientJruz);
        }

        public override string Title => "Chirurgické výkony";

        protected override IList<Api.ChirurgickyVykon> GetOwnDataSet(object dataSet)
        {
            // Keeps only ChirurgickyVykon entries from a mixed patient-summary set. Input that is
            // not enumerable gives an empty list.
            if (dataSet is IEnumerable<Api.PacientskySumar> ownDataSet)
                return ownDataSet.OfType<Api.ChirurgickyVykon>().ToList();
            else
                return new List<Api.ChirurgickyVykon>();
        }

        protected override Task<FastObservableCollection<ChirurgickyVykon>> GetOwnTableFromDataSetAsync()
        {
            // Unlike the OfType filter above, Cast does not skip anything: any element that is not
            // a ChirurgickyVykon throws InvalidCastException, and a null DataSet throws as well.
            return Task.FromResult(new FastObservableCollection<ChirurgickyVykon>(((IEnumerable)DataSet).Cast<ChirurgickyVykon>().ToList()));
        }
    }

    /// <summary>
    /// Plain holder of suggested coding values for one vaccination code, with no behaviour of its
    /// own.
    /// </summary>
    internal class VaccinationCodeDefaults
    {
        /// <summary>
        /// CSV100.Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The position of this dose within the series, alongside the total in DosesCount.
        /// </summary>
        public int DoseOrder { get; set; }

        public int DosesCount { get; set; }

        /// <summary>
        /// CSV318.Value. Poradie zodpoveda poradiu v property TypesCodes.
        /// </summary>
        public string[] KindsJcseValues { get; set; }

        /// <summary>
        /// CSV091.Value
        /// </summary>
        public string TypeJcseValue { get; set; }
    }

    /// <summary>
    /// Wraps one vaccination-kind entry for list display, following the procedure-type wrapper
    /// above. It never reports a validation error.
    /// </summary>
    public class OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel : ItemViewModelBase<JruzCodingSchemeEntry>, System.ComponentModel.IDataErrorInfo
    {
        public OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel(JruzCodingSchemeEntry model)
            : base(model)
        { }

        public string Error => string.Empty;
        public string this[string columnName] => string.Empty;
    }


    /// <summary>
    /// Navrhované hodnoty číselníkov pre každú jednotlivú vakcínu.
    /// </summary>
    class VaccineDefaults
    {
        /// <summary>
        /// JRUZ.Id
        /// </summary>
        public string JruzId { get; set; }

        /// <summary>
        /// 0-5 CSV360.Value (poradie zodpovedá poradiu v DoseValue a Inn v poľach)
        /// </summary>
        public string[] KindsJcseValues { get; set; }

        /// <summary>
        /// CSV298.Value
        /// </summary>
        public string[] TypesJcseValues { get; set; }

        /// <summary>
        /// CSV313.Value
        /// </summary>
        public string AmountUnitJcseValue { get; set; }

        /// <summary>
        /// Množstvo v zodpovedajúcej jednotke
        /// </summary>
        public double[] AmountValue { get; set; }

        /// <summary>
        /// Počet dávok pre každý druh zodpovedajúcej vakcíny
        /// </summary>
        public int?[] DosesCount { get; set; }

        /// <summary>
        /// Nullable per element, so each entry can be true, false or hold no value.
        /// </summary>
        public bool?[] IsLastDose { get; set; }

        /// <summary>
        /// Kód dávky pre aplikovanie na dávky. Napr. TWKBCDG - 3. dávka vakcíny INF BCDG.
        /// </summary>
        public string BatchHelpNote { get; set; }


    }
}
