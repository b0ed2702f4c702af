/*
 * Lists the health limitations in a patient summary as a table section. It works the same way as
 * the therapeutic recommendation section, but filters and wraps ZdravotneObmedzenie. The type
 * filter runs in GetOwnDataSet, the table is built from DataSet, and item view models come from
 * GetNewItemAsync. New rows get a PsZdravotneObmedzenie id. Saves and cancellations go through
 * Service with PatientJruz. Arrival completes immediately because there are no code lists to load.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class OsobnaAnamnezaZdravotneObmedzeniaViewModel : TableSectionViewModel<ZdravotneObmedzenie>
    {
        string _patientBirthNumber;
        JruzEntity _patientJruz;
        bool _isCapitated;

        /// <summary>
        /// Only the birth number and capitation flag are stored. PatientJruz has to be assigned
        /// separately before Service calls use it.
        /// </summary>
        public OsobnaAnamnezaZdravotneObmedzeniaViewModel(IList<global::SelroLor.EHealth.Api.PacientskySumar>? dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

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

        protected override async Task<ItemViewModelBase<ZdravotneObmedzenie>> GetNewItemAsync(ZdravotneObmedzenie model)
        {
            // Task.FromResult wraps the ready item, because building it involves no asynchronous
            // work.
            var item = new OsobnaAnamnezaZdravotneObmedzeniaItemViewModel(model) { IsNew = false };
            return await Task.FromResult(item);
        }

        protected override ZdravotneObmedzenie GetNewRow()
        {
            // A fresh record gets only its typed external id. Description and invalidity level
            // start empty, so validation flags both until they are filled.
            return new ZdravotneObmedzenie
            {
                Id = JruzExtId.PsZdravotneObmedzenie(null),
            };
        }

        public override Task OnArriveAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        protected override Task OnDeleteAsync(ZdravotneObmedzenie model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Cancellation is keyed by record id and carries the user's reason and type.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<ZdravotneObmedzenie> item)
        {
            // The save uses the same anamnesis endpoint as therapeutic recommendations, so
            // ZdravotneObmedzenie must also be a PacientskySumarOsobnaAnamneza.
            return Service.ZapisPacientskySumarOsobnaAnamneza(new List<PacientskySumarOsobnaAnamneza> { item.Model }, PatientJruz);
        }

        public override string Title => "Zdravotné obmedzenia";

        protected override IList<ZdravotneObmedzenie> GetOwnDataSet(object dataSet)
        {
            // Only ZdravotneObmedzenie entries survive. Null or another collection type yields an
            // empty list.
            if (dataSet is IEnumerable<global::SelroLor.EHealth.Api.PacientskySumar> items)
                return items.OfType<ZdravotneObmedzenie>().ToList();
            else
                return new List<ZdravotneObmedzenie>();
        }

        protected override async Task<FastObservableCollection<ZdravotneObmedzenie>?> GetOwnTableFromDataSetAsync()
        {
            // Cast throws on any foreign element in DataSet. The table is built from a new list
            // taken from DataSet at call time.
            return await Task.FromResult(new FastObservableCollection<ZdravotneObmedzenie>(DataSet.Cast<ZdravotneObmedzenie>().ToList()));
        }
    }
}
