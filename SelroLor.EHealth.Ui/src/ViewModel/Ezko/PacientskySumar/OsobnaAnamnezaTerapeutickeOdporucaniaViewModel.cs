/*
 * Lists the therapeutic recommendations in a patient summary as a table section. GetOwnDataSet
 * picks the TerapeutickeOdporucanie entries out of a mixed PacientskySumar collection.
 * GetOwnTableFromDataSetAsync turns DataSet into the observable table, and GetNewItemAsync wraps
 * each row in an item view model. GetNewRow seeds a blank record with a fresh id. OnSaveAsync and
 * OnDeleteAsync send single records to Service, scoped to PatientJruz. No code lists are needed,
 * so arrival does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class OsobnaAnamnezaTerapeutickeOdporucaniaViewModel : TableSectionViewModel<TerapeutickeOdporucanie>
    {
        string _patientBirthNumber;
        JruzEntity _patientJruz;
        bool _isCapitated;

        /// <summary>
        /// PatientJruz is not set here. Save and delete pass whatever value it holds when they run.
        /// </summary>
        public OsobnaAnamnezaTerapeutickeOdporucaniaViewModel(IList<global::SelroLor.EHealth.Api.PacientskySumar>? dataSet, string patientBirthNumber, bool isCapitated)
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

        protected override async Task<ItemViewModelBase<TerapeutickeOdporucanie>> GetNewItemAsync(TerapeutickeOdporucanie model)
        {
            // Task.FromResult adapts the synchronous construction to the async signature the base
            // class requires.
            var item = new OsobnaAnamnezaTerapeutickeOdporucaniaItemViewModel(model) { IsNew = false };
            return await Task.FromResult(item);
        }

        protected override TerapeutickeOdporucanie GetNewRow()
        {
            // Only the id is filled, from JruzExtId.PsTerapeutickeOdporucanie(null). Popis and
            // Poznamka stay unset until the user edits them.
            return new TerapeutickeOdporucanie
            {
                Id = JruzExtId.PsTerapeutickeOdporucanie(null),
            };
        }

        public override Task OnArriveAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        protected override Task OnDeleteAsync(TerapeutickeOdporucanie model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // The record is cancelled by its id with the given reason and cancellation type.
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<TerapeutickeOdporucanie> item)
        {
            // The single record goes in a one-element list. Because the list accepts item.Model,
            // TerapeutickeOdporucanie must derive from PacientskySumarOsobnaAnamneza.
            return Service.ZapisPacientskySumarOsobnaAnamneza(new List<PacientskySumarOsobnaAnamneza> { item.Model }, PatientJruz);
        }

        public override string Title => "Terapeutické odporúčania";

        protected override IList<TerapeutickeOdporucanie> GetOwnDataSet(object dataSet)
        {
            // OfType drops every entry of another summary type. For example, two recommendations
            // among five entries give a list of two. A null or non-matching argument gives an
            // empty list rather than an exception.
            if (dataSet is IEnumerable<global::SelroLor.EHealth.Api.PacientskySumar> items)
                return items.OfType<TerapeutickeOdporucanie>().ToList();
            else
                return new List<TerapeutickeOdporucanie>();
        }

        protected override async Task<FastObservableCollection<TerapeutickeOdporucanie>?> GetOwnTableFromDataSetAsync()
        {
            // Cast throws if DataSet holds any element that is not a TerapeutickeOdporucanie.
            // ToList builds a new list, so the table starts from a snapshot of DataSet.
            return await Task.FromResult(new FastObservableCollection<TerapeutickeOdporucanie>(DataSet.Cast<TerapeutickeOdporucanie>().ToList()));
        }
    }
}
