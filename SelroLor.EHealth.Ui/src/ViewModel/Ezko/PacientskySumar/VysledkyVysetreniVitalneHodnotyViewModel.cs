/*
 * Manages a table of VitalneAAntropometrickeHodnoty entries drawn from a patient summary list,
 * with add, save and delete. LoadCiselnikyAsync fills the height and weight unit lists once,
 * sorted by DisplayName. AssignCiselniky gives each item built by GetNewItemAsync references to
 * these lists, which the item needs when it creates a missing height or weight.
 * GetOwnTableFromDataSetAsync waits for the lists first, then sets each entry's units to the
 * matching full entries from the lists before adding the entry to the table. Saves and deletes go
 * to Service together with PatientJruz.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Api;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class VysledkyVysetreniVitalneHodnotyViewModel : TableSectionViewModel<VitalneAAntropometrickeHodnoty>
    {
        private string _patientBirthNumber;

        private JruzEntity _patientJruz;

        private bool _isCapitated;

        /// <summary>
        /// The unit caches stay null until LoadCiselnikyAsync fills them. They are then reused,
        /// shared by reference with every item, and read by the unit replacement during table
        /// building.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _heightUnits;

        private ObservableCollection<JruzCodingSchemeEntry> _weightUnits;

        public VysledkyVysetreniVitalneHodnotyViewModel(IList<Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }


        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(nameof(PatientBirthNumber), ref _patientBirthNumber, value);
        }

        /// <summary>
        /// PatientJruz is assigned only through this setter, never inside the class, and is sent
        /// with every save and delete.
        /// </summary>
        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(ref _patientJruz, value);
        }

        public bool IsCapitated
        {
            get => _isCapitated;
            set => Set(nameof(IsCapitated), ref _isCapitated, value);
        }


        protected override async Task<ItemViewModelBase<VitalneAAntropometrickeHodnoty>> GetNewItemAsync(VitalneAAntropometrickeHodnoty model)
        {
            // IsNew is set to false for every item this method builds.
            var item = new VysledkyVysetreniVitalneHodnotyItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            return await Task.FromResult(item);
        }

        protected override VitalneAAntropometrickeHodnoty GetNewRow()
        {
            // A new row is dated with the current local time and gets its Id from
            // JruzExtId.PsVitalneHodnoty; height and weight are not set here.
            var model = new VitalneAAntropometrickeHodnoty
            {
                DatumMerania = DateTime.Now,
                Id = JruzExtId.PsVitalneHodnoty()
            };

            return model;
        }

        protected override async Task<bool> BeforeAddAsync()
        {
            var canAdd = false;

            IsBusy = true;

            try
            {
                // Unlike VysledkyVysetreniObjektivneNalezyViewModel, this goes through
                // LoadCiselnikyWaitForAsync with true. Any exception is swallowed without a
                // message, leaving only the false result.
                await LoadCiselnikyWaitForAsync(true);
                canAdd = true;
            }
            catch (Exception)
            {
                canAdd = false;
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
                // Each unit list is fetched only when it is null or empty, so a successful load is
                // reused on later calls and an empty result is fetched again.
                if (_heightUnits == null ||
                    _heightUnits.Count == 0)
                {
                    var heights = await Database.DajVitalneHodnotyVyskoveJednotkyAsync();

                    _heightUnits = new ObservableCollection<JruzCodingSchemeEntry>(heights.OrderBy(x => x.DisplayName));
                }

                if (_weightUnits == null ||
                    _weightUnits.Count == 0)
                {
                    var weights = await Database.DajVitalneHodnotyHmotnostneJednotkyAsync();

                    _weightUnits = new ObservableCollection<JruzCodingSchemeEntry>(weights.OrderBy(x => x.DisplayName));
                }

                // The flag is set only when both lists loaded without an exception; a list fetched
                // before a failure still stays cached.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, leaving its handling to the caller.
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                throw;
            }
        }

        private void AssignCiselniky(VysledkyVysetreniVitalneHodnotyItemViewModel item)
        {
            // Items receive references, not copies, so every item sees the same collection
            // objects; items built while the fields are still null get null lists.
            item.HeightUnits = _heightUnits;
            item.WeightUnits = _weightUnits;
        }

        /// <summary>
        /// Arrival starts the load with false, while table building and adding use true.
        /// </summary>
        public override Task OnArriveAsync(object parameter) => LoadCiselnikyWaitForAsync(false);

        protected override Task OnDeleteAsync(VitalneAAntropometrickeHodnoty model, string deletionReason,
            TypZruseniaZaznamu deletionType)
        {
            // The entry is deleted by its Id, and the reason and type pass through unchanged.
            return Service.ZrusPacientskySumar(
                model.Id,
                deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<VitalneAAntropometrickeHodnoty> item)
        {
            // The single model is sent as a one-element list of PacientskySumarVysledokVysetrenia.
            return Service.ZapisPacientskySumarVysledkyVysetreni(
                new List<PacientskySumarVysledokVysetrenia> { item.Model }, PatientJruz);
        }

        #region Overrides of ViewModelBase

        public override string Title => "Vitálne hodnoty";

        protected override IList<VitalneAAntropometrickeHodnoty> GetOwnDataSet(object dataSet)
        {
            // A null input, or one that is not a PacientskySumar sequence, gives an empty list.
            // Otherwise only VitalneAAntropometrickeHodnoty entries are kept; for example, two
            // other entries and one vital entry give a list of one.
            return (dataSet as IEnumerable<Api.PacientskySumar>)?.OfType<VitalneAAntropometrickeHodnoty>().ToList()
                     ?? new List<VitalneAAntropometrickeHodnoty>();
        }

        protected override async Task<FastObservableCollection<VitalneAAntropometrickeHodnoty>> GetOwnTableFromDataSetAsync()
        {
            // The replacements below look units up in _heightUnits and _weightUnits, so the load
            // is awaited before the loop.
            await LoadCiselnikyWaitForAsync(true);

            // OfType skips any element of another type instead of throwing.
            var dataSet = DataSet.OfType<VitalneAAntropometrickeHodnoty>().ToList();
            var table = new FastObservableCollection<VitalneAAntropometrickeHodnoty>();

            foreach (var item in dataSet)
            {
                // Units are rewritten on the model objects themselves, so the table and DataSet
                // hold the same updated objects.
                ReplaceEmptyHeightUnits(item);
                ReplaceEmptyWeightUnits(item);
                table.Add(item);
            }
            
            return table;
        }

        /// <summary>
        /// Replaces the height unit of <see cref="VitalneAAntropometrickeHodnoty"/> with its full counterpart
        /// from the <see cref="_heightUnits"/> dataset, if one is found.
        /// </summary>
        private void ReplaceEmptyHeightUnits(VitalneAAntropometrickeHodnoty item)
        {
            var jednotka = GetFullJruzCodingSchemeEntry(_heightUnits, item?.Vyska?.Jednotka);

            // The unit is replaced only when the lookup returned a value; otherwise the item keeps
            // the unit it arrived with.
            if (jednotka != null)
            {
                item.Vyska.Jednotka =  jednotka.Value;
            }
        }

        /// <summary>
        /// Replaces the weight unit of <see cref="VitalneAAntropometrickeHodnoty"/> with its full counterpart
        /// from the <see cref="_weightUnits"/> dataset, if one is found.
        /// </summary>
        private void ReplaceEmptyWeightUnits(VitalneAAntropometrickeHodnoty item)
        {
            var jednotka = GetFullJruzCodingSchemeEntry(_weightUnits, item?.Hmotnost?.Jednotka);

            // As with height, when no match is found the stored weight unit is left untouched.
            if (jednotka != null)
            {
                item.Hmotnost.Jednotka = jednotka.Value;
            }
        }

        #endregion
    }
}
