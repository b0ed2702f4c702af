/*
 * Wraps obstetric-history records (PorodnickaAnamneza) from a patient summary so they can be shown
 * and validated in a table section. The item view model maps the estimated birth date, record id
 * and record state from its model, and it reports validation errors through IDataErrorInfo. The
 * section view model takes only the PorodnickaAnamneza entries from a mixed PacientskySumar data
 * set and builds one item per row. It sends saves and deletions to Service together with
 * PatientJruz. New rows get a fresh id and the current time as their estimated birth date.
 */
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class PorodnickaAnamnezaItemViewModel : ItemViewModelBase<PorodnickaAnamneza>, IDataErrorInfo
    {

        // C O N S T R U C T O R
        #region

        public PorodnickaAnamnezaItemViewModel(PorodnickaAnamneza model) : base(model)
        {
        }

        #endregion

        // P U B L I C   P R O P E R T I E S
        #region

        public DateTime? EstimatedBirthDate
        {

            get => RequiredDateTimeGetter(Model?.PredpokladanyDatumPorodu);
            set
            {
                // If EnsureModelExists reports false, the assignment is dropped and no change
                // notification is raised.
                if (!EnsureModelExists())
                    return;

                if (Model.PredpokladanyDatumPorodu != value)
                {
                    // A null value is stored as default(DateTime), which is DateTime.MinValue,
                    // because of GetValueOrDefault.
                    Model.PredpokladanyDatumPorodu = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(EstimatedBirthDate));
                }
            }
        }

        #endregion


        /// <summary>
        /// When there is no model, these return the default id, the Platny state and a null state
        /// change, so bindings never throw.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);
        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        // O V E R R I D E S
        #region

        public override bool IsEditable => false;

        public override string Title
        {
            get => "Pôrodnícka anamnéza";
        }

        #endregion

        #region

        /// <summary>
        /// This is the IDataErrorInfo column check, where an empty string means valid. Only
        /// EstimatedBirthDate is checked, and every other property name passes.
        /// </summary>
        public string this[string name]
        {
            get
            {
                var result = string.Empty;

                switch (name)
                {
                    case nameof(EstimatedBirthDate):
                        result = ViewModelHelper.CheckDate(EstimatedBirthDate, "Predpokladaný dátum pôrodu");
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// An empty string means no error is ever reported for the object as a whole.
        /// </summary>
        public string Error => string.Empty;

        #endregion

    }


    public class PorodnickaAnamnezaViewModel : TableSectionViewModel<PorodnickaAnamneza>
    {

        /// <summary>
        /// This is the backing state for the patient context; PatientJruz is passed along on every
        /// save and delete.
        /// </summary>
        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;

        // C O N S T R U C T O R
        #region

        public PorodnickaAnamnezaViewModel(IList<SelroLor.EHealth.Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        #endregion

        // P U B L I C   P R O P E R T I E S
        #region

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

        #endregion

        // O V E R R I D E S
        #region

        protected override async Task<ItemViewModelBase<PorodnickaAnamneza>> GetNewItemAsync(PorodnickaAnamneza model)
        {
            // Items built from rows that already exist are marked as not new.
            var item = new PorodnickaAnamnezaItemViewModel(model)
            {
                IsNew = false,
            };

            // The item is built synchronously and returned as an already completed task.
            return await Task.FromResult(item);
        }

        protected override PorodnickaAnamneza GetNewRow()
        {
            // The estimated birth date starts at DateTime.Now, which is local time and includes
            // the time of day.
            return new PorodnickaAnamneza
            {
                Id = JruzExtId.PsPorodnickaAnamneza(),
                PredpokladanyDatumPorodu = DateTime.Now
            };
        }

        public override Task OnArriveAsync(object parameter)
        {
            // This section has no code lists to load, so arriving needs no work.
            return Task.CompletedTask;
        }

        protected override Task OnDeleteAsync(PorodnickaAnamneza model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Deletion sends only the record id, the reason and the deletion type, together with
            // the patient context.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<PorodnickaAnamneza> item)
        {
            // Each save sends the one edited model, not the whole table.
            return Service.ZapisPacientskySumarPorodnickaAnamneza(item.Model, PatientJruz);
        }

        #endregion

        public override string Title
        {
            get => "Pôrodnícka anamnéza";
        }

        protected override IList<PorodnickaAnamneza> GetOwnDataSet(object dataSet)
        {
            // Filters by runtime type. Any other input, or an enumerable of another type, yields
            // an empty list rather than null.
            if (dataSet is IEnumerable<SelroLor.EHealth.Api.PacientskySumar> dataSetEnumerable)
            {
                return dataSetEnumerable.OfType<PorodnickaAnamneza>().ToList();
            }
            else
                return new List<PorodnickaAnamneza>();
        }

        protected override Task<FastObservableCollection<PorodnickaAnamneza>> GetOwnTableFromDataSetAsync()
        {
            // Cast, unlike OfType, throws InvalidCastException if any element of DataSet is not a
            // PorodnickaAnamneza.
            return Task.FromResult(new FastObservableCollection<PorodnickaAnamneza>(DataSet.Cast<PorodnickaAnamneza>().ToList()));
        }
    }
}
