/*
 * Shows the blood group entry among the diagnostic test results of the patient summary. The
 * section view model picks KrvnaSkupina records out of the mixed summary list and wraps each in a
 * read-only item view model. It saves or deletes through Service for the patient in PatientJruz.
 * The blood group coding scheme is fetched once from Database, cached and given by reference to
 * each item as BloodGroups. Item setters write straight into the wrapped KrvnaSkupina and raise
 * change notifications, and the item's indexer returns validation messages for the date and the
 * blood group.
 */
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// ViewModel položky „Krvná skupina“ v sumári „Výsledky vyšetrení Diagnostické testy“.
    /// </summary>
    public class VysledkyVysetreniDiagnostickeTestyItemViewModel : ItemViewModelBase<KrvnaSkupina>, IDataErrorInfo
    {
        #region Public Properties

        /// <summary>
        /// Príznak, či daná položka zoznamu sa môže editovať.
        /// </summary>
        public override bool IsEditable => false;

        /// <summary>
        /// Nadpis položky.
        /// </summary>
        public override string Title => "Krvná skupina";

        #region Údaje o prvku v JRUZ-e (ID, atď.)

        /// <summary>
        /// Extern ID prvku v JRUZ-e.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);

        /// <summary>
        /// Stav záznamu v JRUZ-e.
        /// </summary>
        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;

        /// <summary>
        /// Zmena stavu záznamu v JRUZ-e.
        /// </summary>
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        #endregion Údaje o prvku v JRUZ-e (ID, atď.)

        #region Vlastnosti modelu

        /// <summary>
        /// Vlastnosť modelu: NazovKrvnejSkupiny:JruzCodingSchemeEntry
        /// </summary>
        public JruzCodingSchemeEntry? BloodGroup
        {
            // The model value goes through RequiredJruzCodingSchemeEntryGetter; with no model,
            // null is passed instead.
            get => RequiredJruzCodingSchemeEntryGetter(Model?.NazovKrvnejSkupiny);
            set
            {
                // Each setter returns without a change when EnsureModelExists reports false, which
                // is why Model is dereferenced without null checks below.
                if (!EnsureModelExists())
                    return;

                // The comparison is lifted over the nullable, so clearing the selection (null)
                // differs from any stored entry. The null is then stored as the type's default
                // through GetValueOrDefault.
                if (value != Model.NazovKrvnejSkupiny)
                {
                    Model.NazovKrvnejSkupiny = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(BloodGroup));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: Poznamka:string
        /// </summary>
        public string Note
        {
            // Reads null when there is no model; the setter raises a change only when the text
            // actually differs.
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;

                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: DatumVysetrenia:DateTime
        /// </summary>
        public DateTime? ObservationDate
        {
            // Like BloodGroup, the stored date passes through a required-value getter before the
            // view sees it.
            get => RequiredDateTimeGetter(Model?.DatumVysetrenia);
            set
            {
                if (!EnsureModelExists())
                    return;

                if (value != Model.DatumVysetrenia)
                {
                    // A cleared date is stored as DateTime.MinValue, the default that
                    // GetValueOrDefault returns for DateTime.
                    Model.DatumVysetrenia = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(ObservationDate));
                }
            }
        }

        #endregion

        #region Datové zdroje

        /// <summary>
        /// Názov krvnej skupiny.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> BloodGroups { get; set; }

        #endregion

        #endregion

        #region Constructors and Initialization

        public VysledkyVysetreniDiagnostickeTestyItemViewModel(KrvnaSkupina model) : base(model)
        {
            // noop
        }
        #endregion

        #region Validation

        /// <summary>
        /// Validácia
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string this[string name]
        {
            get
            {
                // WPF bindings query this IDataErrorInfo indexer once per property name. An empty
                // string means valid, so any name other than the two cases below always passes.
                string result = string.Empty;

                switch (name)
                {
                    case nameof(ObservationDate):
                        // The message comes from ViewModelHelper, with the Slovak field label
                        // passed for display.
                        result = ViewModelHelper.CheckDate(ObservationDate, "Dátum vyšetrenia");
                        break;

                    case nameof(BloodGroup):
                        // Fails when no blood group is selected, which includes a cleared
                        // selection.
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(BloodGroup, "Krvná skupina");
                        break;

                }

                return result;
            }
        }

        /// <summary>
        /// No object-level error is ever reported; only the per-property checks apply.
        /// </summary>
        public string Error => string.Empty;

        #endregion
    }

    /// <summary>
    /// ViewModel pre sekciu Výsledky vyšetrení - Diagnostické testy v Pacientskom súhrne.
    /// </summary>
    public class VysledkyVysetreniDiagnostickeTestyViewModel : TableSectionViewModel<KrvnaSkupina>
    {
        #region Private Fields

        /// <summary>
        /// Backing fields for the patient properties; PatientJruz keys every save and delete.
        /// </summary>
        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;

        /// <summary>
        /// Cached coding scheme, filled by LoadCiselnikyAsync and shared with items; a null or
        /// empty list is fetched again.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _bloodGroups; // Názov krvnej skupiny

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the birth number and capitation flag; PatientJruz is assigned separately through
        /// its setter.
        /// </summary>
        public VysledkyVysetreniDiagnostickeTestyViewModel(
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

        protected override async Task<ItemViewModelBase<KrvnaSkupina>> GetNewItemAsync(
            KrvnaSkupina model)
        {
            // Items wrap existing models, so IsNew is false. BloodGroups is attached afterwards
            // and stays null if no load has completed yet.
            var item = new VysledkyVysetreniDiagnostickeTestyItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            // Nothing is awaited in practice; Task.FromResult only fits the async signature.
            return await Task.FromResult(item);
        }

        protected override KrvnaSkupina GetNewRow()
        {
            // A new record gets a fresh Id and the local current time from DateTime.Now, so the
            // required observation date starts filled.
            return new KrvnaSkupina()
            {
                Id = JruzExtId.PsKrvnaSkupina(),
                DatumVysetrenia = DateTime.Now,
            };
        }

        /// <summary>
        /// Returns true only if loading completes. Any exception yields false, after
        /// LoadCiselnikyAsync has logged it and rethrown. IsBusy is reset in finally on both paths.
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
            catch (Exception)
            {
                result = false;
            }

            finally
            {
                IsBusy = false;
            }

            return result;
        }

        /// <summary>
        /// The list is fetched only while null or empty and sorted by DisplayName.
        /// AreCodingSchemesLoaded is set only after that succeeds, and failures are logged and
        /// rethrown.
        /// </summary>
        protected override async Task LoadCiselnikyAsync()
        {
            var ciselnikyDal = (IEHealthCodingSchemeDataProviderEx)Database;

            try
            {
                if (_bloodGroups == null || _bloodGroups.Count == 0)
                {
                    var dataSet = await ciselnikyDal.DajKrvneSkupinyAsync();

                    _bloodGroups = new ObservableCollection<JruzCodingSchemeEntry>(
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
        /// Hands over the cached instance itself, so every item shares one list.
        /// </summary>
        private void AssignCiselniky(VysledkyVysetreniDiagnostickeTestyItemViewModel item)
        {
            item.BloodGroups = _bloodGroups;
        }

        /// <summary>
        /// Loads coding schemes on entering the section, with false where BeforeAddAsync passes
        /// true.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(
            KrvnaSkupina model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Deletes by the record's Id for the patient in PatientJruz, passing the user's reason
            // and deletion type through.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<KrvnaSkupina> item)
        {
            // Saves the single edited item as a one-element list of examination results.
            return Service.ZapisPacientskySumarVysledkyVysetreni(
                new List<PacientskySumarVysledokVysetrenia>() { item.Model }, PatientJruz);
        }

        #endregion

        #region TableSectionViewModel<T> Overrides

        /// <summary>
        /// Nadpis sekcie
        /// </summary>
        public override string Title => "Krvná skupina";

        /// <summary>
        /// Keeps only the KrvnaSkupina entries of a mixed summary list; for example, four records
        /// including one KrvnaSkupina yield a list of one. Any other input type yields an empty
        /// list.
        /// </summary>
        protected override IList<KrvnaSkupina> GetOwnDataSet(object dataSet)
        {
            if (dataSet is IEnumerable<Api.PacientskySumar> ps)
            {
                return ps.OfType<KrvnaSkupina>().ToList();
            }
            else
            {
                return new List<KrvnaSkupina>();
            }
        }

        protected override Task<FastObservableCollection<KrvnaSkupina>> GetOwnTableFromDataSetAsync()
        {
            // Cast throws InvalidCastException if DataSet holds an element of another type.
            return Task.FromResult(new FastObservableCollection<KrvnaSkupina>(
                DataSet.Cast<KrvnaSkupina>().ToList()));
        }

        #endregion
    }
}
