/*
 * Drives the warnings (adverse reaction) table of the patient summary. It picks NeziaducaReakcia
 * records out of the mixed summary list, wraps each in a VarovaniaItemViewModel, and saves or
 * deletes rows through Service for the patient in PatientJruz. Four coding-scheme lists are
 * fetched from Database, cached in private fields and handed by reference to every item. Loading
 * runs when the section is entered and again before an add, and items only get non-null lists once
 * a load has finished.
 */
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// ViewModel pre sekciu Varovania (neznášanlivosť) v Pacientskom súhrne.
    /// </summary>
    public class VarovaniaViewModel : TableSectionViewModel<NeziaducaReakcia>
    {
        #region Private Fields

        private string _patientBirthNumber;
        /// <summary>
        /// Every save and delete call below passes this value, so it has to be assigned through the
        /// setter before either runs.
        /// </summary>
        private JruzEntity _patientJruz;
        private bool _isCapitated;

        /// <summary>
        /// Each of the four lists is filled lazily in LoadCiselnikyAsync and shared by reference
        /// with every item; a null or empty list is fetched again on the next load.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _allergyTypes;       // Druh alergie
        private ObservableCollection<JruzCodingSchemeEntry> _allergenDrugs;      // Alergén, je liek
        private ObservableCollection<JruzCodingSchemeEntry> _allergenSubstances; // Alergén, je látka
        private ObservableCollection<JruzCodingSchemeEntry> _reactionTypes;      // Typ reakcie

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the birth number and the capitation flag; PatientJruz is assigned later through
        /// its own setter.
        /// </summary>
        public VarovaniaViewModel(
            IList<Api.PacientskySumar> dataSet,
            string patientBirthNumber, bool isCapitated)
        {
            this.PatientBirthNumber = patientBirthNumber;
            this.IsCapitated = isCapitated;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Rodné číslo pacienta, ku ktorému patrí táto sekcia Ezka.
        /// </summary>
        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(ref _patientBirthNumber, value, false);
        }

        /// <summary>
        /// Identifikátor údajov o pacientovi v službe JRUZ.
        /// </summary>
        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(ref _patientJruz, value, false);
        }

        /// <summary>
        /// Príznak, či je pacient v našom zozname naviazaných pacientov, t.j.
        /// či je zaradený u nášho poskytovateľa.
        /// </summary>
        public bool IsCapitated
        {
            get => _isCapitated;
            set => Set(ref _isCapitated, value, false);
        }

        #endregion

        #region ViewModelItemBase Overrides

        protected override async Task<ItemViewModelBase<NeziaducaReakcia>> GetNewItemAsync(
            NeziaducaReakcia model)
        {
            // Items built here wrap existing models, so they are marked as not new. The lists are
            // attached after construction, so an item built before any load gets null lists.
            var item = new VarovaniaItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            // The work is synchronous; Task.FromResult only satisfies the async signature.
            return await Task.FromResult(item);
        }

        protected override NeziaducaReakcia GetNewRow()
        {
            // A new row gets only a fresh external Id from JruzExtId; every other field keeps its
            // default.
            return new NeziaducaReakcia()
            {
                Id = JruzExtId.PsNeziaducaReakcia()
            };
        }

        /// <summary>
        /// Returns true only when the coding schemes load without an exception. Any failure goes to
        /// debug output and yields false, and IsBusy is cleared in the finally block on both paths.
        /// </summary>
        protected override async Task<bool> BeforeAddAsync()
        {
            bool result = false;

            IsBusy = true;

            try
            {
                await LoadCiselnikyWaitForAsync(true);

                result = true;

            }
            catch (Exception ex)
            {
                result = false;

                System.Diagnostics.Debug.WriteLine($"BeforeAdd(): {ex.Message}");
            }

            finally
            {
                IsBusy = false;
            }

            return result;
        }

        /// <summary>
        /// Each list is fetched only while it is null or empty, so later calls reuse the cache, and
        /// each is sorted by DisplayName. For example, if three lists loaded and the fourth call
        /// threw, the next call fetches only the fourth. AreCodingSchemesLoaded is set only after
        /// all four succeed, and errors are logged and rethrown so BeforeAddAsync can turn them
        /// into false.
        /// </summary>
        protected override async Task LoadCiselnikyAsync()
        {
            var ciselnikyDal = (IEHealthCodingSchemeDataProviderEx)Database;

            try
            {
                if (_allergyTypes == null || _allergyTypes.Count == 0)
                {
                    var dataSet = await ciselnikyDal.DajVarovaniaTypAlergieAsync();

                    _allergyTypes = new ObservableCollection<JruzCodingSchemeEntry>(
                        dataSet.OrderBy(x => x.DisplayName));
                }

                if (_allergenDrugs == null || _allergenDrugs.Count == 0)
                {
                    var dataSet = await ciselnikyDal.DajVarovaniaAlergenLiecivaAsync();

                    _allergenDrugs = new ObservableCollection<JruzCodingSchemeEntry>(
                        dataSet.OrderBy(x => x.DisplayName));
                }

                if (_allergenSubstances == null || _allergenSubstances.Count == 0)
                {
                    var dataSet = await ciselnikyDal.DajVarovaniaAlergenLatkyAsync();

                    _allergenSubstances = new ObservableCollection<JruzCodingSchemeEntry>(
                        dataSet.OrderBy(x => x.DisplayName));
                }

                if (_reactionTypes == null || _reactionTypes.Count == 0)
                {
                    var dataSet = await ciselnikyDal.DajVarovaniaTypReakcieAsync();

                    _reactionTypes = new ObservableCollection<JruzCodingSchemeEntry>(
                        dataSet.OrderBy(x => x.DisplayName));
                }

                AreCodingSchemesLoaded = true;
            }
            catch (Exception e)
            {
                Logger?.Error(e, nameof(LoadCiselnikyAsync));

                throw;
            }
        }

        /// <summary>
        /// Assigns the cached collection instances themselves, so all items share the same lists
        /// rather than copies.
        /// </summary>
        private void AssignCiselniky(VarovaniaItemViewModel item)
        {
            item.AllergyTypes = _allergyTypes;
            item.AllergenDrugs = _allergenDrugs;
            item.AllergenSubstances = _allergenSubstances;
            item.ReactionTypes = _reactionTypes;
        }

        /// <summary>
        /// Starts loading the coding schemes when the section is entered, passing false where
        /// BeforeAddAsync passes true.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(
            NeziaducaReakcia model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // The row is removed by its Id for the patient in PatientJruz, with the user's reason
            // and deletion type passed through unchanged.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<NeziaducaReakcia> item)
        {
            // Saves only the one edited item, wrapped in a single-element list.
            return Service.ZapisPacientskySumarVarovania(
                new List<PacientskySumarVarovania>() { item.Model }, PatientJruz);
        }

        #endregion

        #region TableSectionViewModel<T> Overrides

        /// <summary>
        /// Nadpis sekcie
        /// </summary>
        public override string Title => "Varovania";

        /// <summary>
        /// Keeps only the adverse-reaction entries of a mixed summary list. For example, five
        /// summary records of which two are NeziaducaReakcia yield those two. Input that is not an
        /// IEnumerable of PacientskySumar yields an empty list.
        /// </summary>
        protected override IList<NeziaducaReakcia> GetOwnDataSet(object dataSet)
        {
            if (dataSet is IEnumerable<Api.PacientskySumar> ps)
            {
                return ps.OfType<NeziaducaReakcia>().ToList();
            }
            else
            {
                return new List<NeziaducaReakcia>();
            }
        }

        protected override Task<FastObservableCollection<NeziaducaReakcia>> GetOwnTableFromDataSetAsync()
        {
            // Cast throws InvalidCastException if DataSet holds any element of another type. The
            // elements are copied into a new list for the collection.
            return Task.FromResult((FastObservableCollection<NeziaducaReakcia>)new FastObservableCollection<NeziaducaReakcia>(
                DataSet.Cast<NeziaducaReakcia>().ToList()));
        }

        #endregion
    }
}
