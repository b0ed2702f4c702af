/*
 * Manages a table of KrvnyTlak entries drawn from a patient summary list, with add, save and
 * delete. GetOwnDataSet narrows the incoming list to KrvnyTlak entries, and
 * GetOwnTableFromDataSetAsync turns them into table rows. GetNewItemAsync wraps each entry in an
 * item view model. LoadCiselnikyAsync fills five coding lists once and picks default pressure and
 * pulse units. AssignCiselniky hands the cached lists and defaults to each item as the fields
 * stand at that moment, so items get lists only after a load has filled them. Saves and deletes go
 * to Service together with PatientJruz.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class VysledkyVysetreniObjektivneNalezyViewModel : TableSectionViewModel<KrvnyTlak>
    {
        #region Fields

        private string _patientBirthNumber;

        private JruzEntity _patientJruz;

        private bool _isCapitated;

        /// <summary>
        /// The coding lists below are caches. They stay null until LoadCiselnikyAsync first fills
        /// them, are then reused for the life of the view model, and are shared by reference with
        /// items.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _measurementConditions;

        private ObservableCollection<JruzCodingSchemeEntry> _measurementMethods;

        private ObservableCollection<JruzCodingSchemeEntry> _measurementPlaces;

        private ObservableCollection<JruzCodingSchemeEntry> _pressureUnits;
        
        private ObservableCollection<JruzCodingSchemeEntry> _pulseUnits;

        /// <summary>
        /// Default units come from an exact match on a fixed Value code in the loaded unit list. If
        /// nothing matches, FirstOrDefault leaves the default value, because JruzCodingSchemeEntry
        /// is a value type.
        /// </summary>
        private JruzCodingSchemeEntry _defaultPressureUnit;

        private JruzCodingSchemeEntry _defaultPulseUnit;

        #endregion


        public VysledkyVysetreniObjektivneNalezyViewModel(IList<Api.PacientskySumar> dataSet, string patientBirthNumber,
            bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(ref _patientBirthNumber, value);
        }

        /// <summary>
        /// PatientJruz is never assigned inside this class, only through this setter, yet it is
        /// sent with every save and delete call.
        /// </summary>
        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(ref _patientJruz, value);
        }

        public bool IsCapitated
        {
            get => _isCapitated;
            set => Set(ref _isCapitated, value);
        }

        protected override async Task<ItemViewModelBase<KrvnyTlak>> GetNewItemAsync(KrvnyTlak model)
        {
            // IsNew is set to false for every item this method builds, wherever the model came
            // from.
            var item = new VysledkyVysetreniObjektivneNalezyItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            // No real asynchronous work happens here; Task.FromResult only wraps the ready item to
            // fit the async override.
            return await Task.FromResult(item);
        }

        protected override KrvnyTlak GetNewRow()
        {
            // A new row is dated with the current local time and gets its Id from
            // JruzExtId.PsKrvnyTlak; no other values are set here.
            var model = new KrvnyTlak
            {
                DatumMerania = DateTime.Now,
                Id = JruzExtId.PsKrvnyTlak()
            };

            return model;
        }

        protected override async Task<bool> BeforeAddAsync()
        {
            var canAdd = false;

            // IsBusy is reset in finally, so it drops back to false on success and failure alike.
            IsBusy = true;

            try
            {
                await LoadCiselnikyAsync();
                canAdd = true;
            }
            catch (Exception ex)
            {
                // A failed load is only written to the debug output and becomes a false result, so
                // the caller sees no exception.
                canAdd = false;
                Debug.WriteLine($"BeforeAdd(): {ex.Message}");
            }
            finally
            {
                IsBusy = false;
            }

            return canAdd;
        }

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // Each list is fetched only when it is null or empty, so later calls reuse it,
                // while a list that came back empty is fetched again on the next call.
                if (_measurementConditions == null ||
                    _measurementConditions.Count == 0)
                {
                    var measurementConditions = await Database.DajKrvnyTlakOkolnostiMeraniaAsync();

                    // Entries are sorted by DisplayName before being cached.
                    _measurementConditions = new ObservableCollection<JruzCodingSchemeEntry>(
                        measurementConditions.OrderBy(x => x.DisplayName));
                }

                if (_measurementMethods == null ||
                    _measurementMethods.Count == 0)
                {
                    var measurementMethods = await Database.DajKrvnyTlakMetodyMeraniaAsync();

                    _measurementMethods = new ObservableCollection<JruzCodingSchemeEntry>(
                        measurementMethods.OrderBy(x => x.DisplayName));
                }

                if (_measurementPlaces == null ||
                    _measurementPlaces.Count == 0)
                {
                    var measurementPlaces = await Database.DajKrvnyTlakMiestaMeraniaAsync();
                    
                    _measurementPlaces = new ObservableCollection<JruzCodingSchemeEntry>(
                        measurementPlaces.OrderBy(x => x.DisplayName));
                }

                if (_pressureUnits == null ||
                    _pressureUnits.Count == 0)
                {
                    var pressureUnits = await Database.DajKrvnyTlakJednotkyTlakuAsync();

                    _pressureUnits = new ObservableCollection<JruzCodingSchemeEntry>(
                        pressureUnits.OrderBy(x => x.DisplayName));

                    // The default pressure unit is chosen only when this list is loaded, so it
                    // stays fixed while the cached list is reused.
                    _defaultPressureUnit = _pressureUnits.FirstOrDefault(x => x.Value == "00020805016");
                }

                if (_pulseUnits == null ||
                    _pulseUnits.Count == 0)
                {
                    var pulseUnits = await Database.DajKrvnyTlakJednotkyPulzuAsync();

                    _pulseUnits = new ObservableCollection<JruzCodingSchemeEntry>(
                        pulseUnits.OrderBy(x => x.DisplayName));

                    _defaultPulseUnit = _pulseUnits.FirstOrDefault(x => x.Value == "00020882171");
                }

                // This call sets the flag only after all five lists succeed. If any fetch throws,
                // the flag is not set, though lists fetched before the failure stay cached.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                // The exception is logged and rethrown, leaving its handling to the caller;
                // BeforeAddAsync turns it into false.
                throw;
            }
        }

        /// <summary>
        /// Items receive references to the cached collections, not copies, so every item shares the
        /// same collection objects.
        /// </summary>
        private void AssignCiselniky(VysledkyVysetreniObjektivneNalezyItemViewModel item)
        {
            item.DefaultPressureUnit = _defaultPressureUnit;
            item.DefaultPulseUnit = _defaultPulseUnit;
            item.MeasurementConditions = _measurementConditions;
            item.MeasurementMethods = _measurementMethods;
            item.MeasurementPlaces = _measurementPlaces;
        }

        /// <summary>
        /// On arrival the load starts through LoadCiselnikyWaitForAsync with false, whereas
        /// BeforeAddAsync calls LoadCiselnikyAsync directly.
        /// </summary>
        public override Task OnArriveAsync(object parameter) => LoadCiselnikyWaitForAsync(false);

        protected override Task OnDeleteAsync(KrvnyTlak model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // The entry is deleted by its Id, and the reason and type pass through unchanged.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<KrvnyTlak> item)
        {
            // The single model is sent as a one-element list of PacientskySumarVysledokVysetrenia.
            return Service.ZapisPacientskySumarVysledkyVysetreni(
                new List<PacientskySumarVysledokVysetrenia> { item.Model }, PatientJruz);
        }

        #region Overrides of ViewModelBase

        public override string Title => "Krvný tlak";

        protected override IList<KrvnyTlak> GetOwnDataSet(object dataSet)
        {
            // A null input, or one that is not a PacientskySumar sequence, gives an empty list.
            // Otherwise only KrvnyTlak entries are kept; for example, three entries with one
            // KrvnyTlak give a list of one.
            return (dataSet as IEnumerable<Api.PacientskySumar>)?.OfType<KrvnyTlak>().ToList()
                   ?? new List<KrvnyTlak>();
        }

        protected override Task<FastObservableCollection<KrvnyTlak>> GetOwnTableFromDataSetAsync()
        {
            // Cast throws if any DataSet element is not a KrvnyTlak, so DataSet must hold only
            // such entries.
            return Task.FromResult(new FastObservableCollection<KrvnyTlak>(DataSet.Cast<KrvnyTlak>().ToList()));
        }

        #endregion
    }
}
