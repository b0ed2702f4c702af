/*
 * Shows a patient summary's medication history as a read-only table. GetOwnDataSet keeps only the
 * LiekovaAnamneza records from a mixed list of PacientskySumar items and wraps each in
 * LiekovaAnamnezaEx. GetOwnTableFromDataSetAsync then loads three code lists: ATC and diagnosis
 * from the coding-scheme provider, and units from the database. It replaces each row's stored
 * codes with the matching loaded entries and looks up the recording health professional and
 * department. Every row view model receives the same three shared lists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.View;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class LiekovaAnamnezaViewModel : TableSectionViewModel<LiekovaAnamnezaEx>
    {
        #region -------- Properties--------

        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;
        /// <summary>
        /// These code lists are kept after the first successful load and shared with every row;
        /// each is fetched again only while it is null or empty.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _atc;
        private ObservableCollection<JruzCodingSchemeEntry> _diagnosis;
        private ObservableCollection<JruzCodingSchemeEntry> _units;

        #endregion

        #region -------- Constructors--------

        /// <summary>
        /// Sets the birth number and capitation flag through their property setters, so change
        /// notification is raised for both.
        /// </summary>
        public LiekovaAnamnezaViewModel(IList<SelroLor.EHealth.Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        #endregion

        #region -------- ViewModel Properties--------

        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(ref _patientBirthNumber, value);
        }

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

        /// <summary>
        /// Adding, deleting and editing are always off, because the getters return false whatever
        /// value the setters pass to the base.
        /// </summary>
        public override bool IsAddable
        {
            get => false;
            set => base.IsAddable = value;
        }

        public override bool IsDeletable
        {
            get => false;
            set => base.IsDeletable = value;
        }

        public override bool IsEditable
        {
            get => false;
            set => base.IsEditable = value;
        }

        #endregion

        #region -------- Overrides --------

        protected override async Task<ItemViewModelBase<LiekovaAnamnezaEx>> GetNewItemAsync(LiekovaAnamnezaEx model)
        {
            var item = new LiekovaAnamnezaItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            return await Task.FromResult(item);
        }

        protected override LiekovaAnamnezaEx GetNewRow()
        {
            // A new row wraps no underlying record (null).
            return new LiekovaAnamnezaEx(null);
        }

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // The ATC and diagnosis lists come from the coding-scheme provider by scheme
                // identifier; the unit list comes from Database.
                var csdp = Service.Client.CodingSchemeDataProvider;

                if (_atc == null || _atc.Count == 0)
                {
                    var atc = await csdp.GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.83", 0);
                    _atc = new ObservableCollection<JruzCodingSchemeEntry>(atc.OrderBy(x => x.DisplayName));
                }

                if (_diagnosis == null || _diagnosis.Count == 0)
                {
                    var diagnosis = await csdp.GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.25", 0);
                    _diagnosis = new ObservableCollection<JruzCodingSchemeEntry>(diagnosis.OrderBy(x => x.DisplayName));
                }

                if (_units == null || _units.Count == 0)
                {
                    var units = await Database.DajMeracieJednotkyAsync();
                    _units = new ObservableCollection<JruzCodingSchemeEntry>(units.OrderBy(x => x.DisplayName));
                }

                AreCodingSchemesLoaded = true;
            }
            catch (System.Exception ex)
            {
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                throw;
            }
        }

        #endregion

        #region -------- Functions --------

        private void AssignCiselniky(LiekovaAnamnezaItemViewModel item)
        {
            item.Atc = _atc;
            item.Diagnosis = _diagnosis;
            item.Units = _units;
        }

        #endregion

        #region -------- IViewModel --------

        public override async Task OnArriveAsync(object parameter)
        {
            await LoadCiselnikyWaitForAsync(false);
        }

        public override string Title => "Lieková anamnéza";

        #endregion

        #region -------- TableSectionViewModel --------
        /// <summary>
        /// Anything that is not a sequence of PacientskySumar, including null, yields an empty
        /// list.
        /// </summary>
        protected override IList<LiekovaAnamnezaEx> GetOwnDataSet(object dataSet)
        {
            if (dataSet is IEnumerable<SelroLor.EHealth.Api.PacientskySumar> pacientskySumar)
            {
                return ConvertLiekovaAnamneza(pacientskySumar);
            }

            return new List<LiekovaAnamnezaEx>();
        }

        /// <summary>
        /// Keeps only the LiekovaAnamneza entries, in their original order, and skips other summary
        /// record types; for example, five records with two medication entries give two rows.
        /// </summary>
        private static IList<LiekovaAnamnezaEx> ConvertLiekovaAnamneza(IEnumerable<SelroLor.EHealth.Api.PacientskySumar> items)
        {
            var list = new List<LiekovaAnamnezaEx>();
            if (items == null) return list;

            foreach (var pacientskySumarBase in items)
            {
                if (!(pacientskySumarBase is LiekovaAnamneza liekovaAnamneza)) continue;

                list.Add(new LiekovaAnamnezaEx(liekovaAnamneza));
            }

            return list;
        }

        /// <summary>
        /// The code lists have to be loaded before the Replace helpers search them. Rows are
        /// processed one at a time, and each row's professional lookup finishes before the next row
        /// starts.
        /// </summary>
        protected override async Task<FastObservableCollection<LiekovaAnamnezaEx>> GetOwnTableFromDataSetAsync()
        {
            await LoadCiselnikyWaitForAsync(true);

            var list = DataSet;
            foreach (var item in list)
            {
                ReplaceEmptyLiekovaAnamnezaAtc(item);
                ReplaceEmptyLiekovaAnamnezaAmountUnit(item);
                ReplaceEmptyLiekovaAnamnezaDiagnosis(item);

                await FillSpHealthProInfoAsync(item);
            }

            return new FastObservableCollection<LiekovaAnamnezaEx>(list);
        }

        /// <summary>
        /// Fills the display data for the professional: the professional row by identifier and
        /// specialization, and the department row by facility identifier. A row with no
        /// ZdravotnickyPracovnik is left untouched. Otherwise each lookup runs only when its
        /// identifier is not blank, and the specialization is always copied.
        /// </summary>
        private async Task FillSpHealthProInfoAsync(LiekovaAnamnezaEx item)
        {
            if (item.ZdravotnickyPracovnik == null)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(item.ZdravotnickyPracovnik.IdentifikaciaZPr.Value))
            {
                // A missing specialization is passed as its type's default value through
                // GetValueOrDefault.
                item.SpHealthPro = await Database.FindHealthProfessionalConversionRowAsync(
                    item.ZdravotnickyPracovnik.IdentifikaciaZPr,
                    item.ZdravotnickyPracovnik.SpecializaciaLekara.GetValueOrDefault(),
                    false, true);
            }

            if (!string.IsNullOrWhiteSpace(item.ZdravotnickyPracovnik.IdentifikaciaOupzs?.Value))
            {
                item.SpDepartment = await Database.GetConversionRowAsync(item.ZdravotnickyPracovnik.IdentifikaciaOupzs.Value);
            }

            item.SpHealthProSpecialization = item.ZdravotnickyPracovnik.SpecializaciaLekara;
        }

        private void ReplaceEmptyLiekovaAnamnezaAtc(LiekovaAnamnezaEx item)
        {
            var full = GetFullJruzCodingSchemeEntry(_atc, item.Atc, false);
            if (full != null)
            {
                item.Atc = full;
            }
        }

        private void ReplaceEmptyLiekovaAnamnezaAmountUnit(LiekovaAnamnezaEx item)
        {
            // The lookup returns a nullable entry, so .Value unwraps the match before it is stored
            // in Mnozstvo.Jednotka.
            var full = GetFullJruzCodingSchemeEntry(_units, item.Mnozstvo.Jednotka, false);
            if (full != null)
            {
                item.Mnozstvo.Jednotka = full.Value;
            }
        }

        private void ReplaceEmptyLiekovaAnamnezaDiagnosis(LiekovaAnamnezaEx item)
        {
            // The diagnosis lookup goes by Diagnoza?.Kod and passes true where the ATC and unit
            // lookups pass false.
            var full = GetFullJruzCodingSchemeEntry(_diagnosis, item.Diagnoza?.Kod, true);
            if (full != null)
            {
                item.Diagnoza.Kod = full.Value;
            }
        }
        #endregion
    }
}
