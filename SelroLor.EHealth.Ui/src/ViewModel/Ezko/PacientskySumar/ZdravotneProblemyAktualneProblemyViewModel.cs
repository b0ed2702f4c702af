/*
 * Lists the serious diagnoses in a patient summary as a table section. Unlike the anamnesis
 * sections, it needs a diagnosis code list from Database. OnArriveAsync and BeforeAddAsync both
 * await the base LoadCiselnikyWaitForAsync. The LoadCiselnikyAsync override fetches the warning
 * diagnosis codes once, sorts them by Abbreviation and caches them in _diagnosisCodes.
 * GetNewItemAsync hands that same collection to every item view model. Filtering, table building,
 * deletion and new rows follow the other sections. Saving goes through the health-problem endpoint
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class ZdravotneProblemyAktualneProblemyViewModel : TableSectionViewModel<ZdravotnyProblem>
    {
        string _patientBirthNumber;
        JruzEntity _patientJruz;
        bool _isCapitated;
        /// <summary>
        /// Shared by reference with every item created after it is filled. A reload replaces the
        /// instance, so earlier items keep the old one.
        /// </summary>
        ObservableCollection<JruzCodingSchemeEntry>? _diagnosisCodes;

        public ZdravotneProblemyAktualneProblemyViewModel(IList<global::SelroLor.EHealth.Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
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

        protected override async Task<ItemViewModelBase<ZdravotnyProblem>> GetNewItemAsync(ZdravotnyProblem model)
        {
            var item = new ZdravotneProblemyAktualneProblemyItemViewModel(model) { IsNew = false };
            // If the codes have not been loaded yet, the item receives null and keeps it, because
            // a later load assigns a new collection.
            AssignCiselniky(item);
            return await Task.FromResult(item);
        }

        protected override ZdravotnyProblem GetNewRow()
        {
            // The start time is written as the full local date and time in current-culture text.
            // It still parses back through StartDateTime. Biohazard starts explicitly false rather
            // than unset.
            return new ZdravotnyProblem
            {
                Id = JruzExtId.PsZdravotnyProblem(null),
                Biohazard = false,
                DatumACasVzniku = DateTime.Now.ToString(),
            };
        }

        /// <summary>
        /// Returns true only when the code list loads. Any exception is written to debug output and
        /// swallowed, so the add is refused without an error dialog. The finally block clears
        /// IsBusy on both paths.
        /// </summary>
        protected override async Task<bool> BeforeAddAsync()
        {
            var result = false;

            IsBusy = true;
            try
            {
                await LoadCiselnikyWaitForAsync(true);

                result = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("ZdravotneProblemyAktualneProblemy.BeforeAdd(): " + ex.Message);

                result = false;
            }
            finally
            {
                IsBusy = false;
            }

            return result;
        }

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // Fetches only when the cache is null or empty. A provider that returns no codes
                // is queried again on the next call.
                if (_diagnosisCodes == null || _diagnosisCodes.Count == 0)
                {
                    // Database must implement IEHealthCodingSchemeDataProviderEx. Otherwise the
                    // cast throws, and that exception is logged and rethrown below.
                    var diagnosisCodes = await ((IEHealthCodingSchemeDataProviderEx)Database).DajVarovaniaKodyDiagnozAsync();
                    _diagnosisCodes = new ObservableCollection<JruzCodingSchemeEntry>(diagnosisCodes.OrderBy(x => x.Abbreviation));
                }
                // Also set when the cache was already filled and no fetch happened.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));

                // Rethrowing lets BeforeAddAsync catch the failure and return false.
                throw;
            }
        }

        void AssignCiselniky(ZdravotneProblemyAktualneProblemyItemViewModel item)
        {
            item.DiagnosisCodes = _diagnosisCodes;
        }

        public override Task OnArriveAsync(object parameter)
        {
            // Arrival passes false where BeforeAddAsync passes true. Any load failure surfaces
            // through the returned task.
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(ZdravotnyProblem model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<ZdravotnyProblem> item)
        {
            // One record is sent per save, in a list typed as
            // PacientskySumarZaznamZdravotnehoProblemu, which ZdravotnyProblem must derive from.
            return Service.ZapisPacientskySumarZdravotneProblemy(new List<PacientskySumarZaznamZdravotnehoProblemu> { item.Model }, PatientJruz);
        }

        public override string Title => "Závažné diagnózy";

        protected override IList<ZdravotnyProblem> GetOwnDataSet(object dataSet)
        {
            // Non-ZdravotnyProblem entries are dropped. Null or another collection type gives an
            // empty list.
            if (dataSet is IEnumerable<global::SelroLor.EHealth.Api.PacientskySumar> items)
                return items.OfType<ZdravotnyProblem>().ToList();
            else
                return new List<ZdravotnyProblem>();
        }

        protected override async Task<FastObservableCollection<ZdravotnyProblem>?> GetOwnTableFromDataSetAsync()
        {
            // Cast throws on any foreign element in DataSet. The table is built from a snapshot
            // list of DataSet.
            return await Task.FromResult(new FastObservableCollection<ZdravotnyProblem>(DataSet.Cast<ZdravotnyProblem>().ToList()));
        }
    }
}
