/*
 * Shows the social-history part of a patient summary as a table of substance-abuse records
 * (Abuzus). The section view model loads two code lists, abuse types and measurement units, sorts
 * each by display name, and keeps them for reuse. It hands the same collections to every item it
 * creates. Before rows are shown, it replaces each row's unit with the matching full entry from
 * the unit list. The item view model maps its fields onto the model and creates the nested
 * quantity and period objects on the first write to them. It validates through IDataErrorInfo.
 * Saves wrap the single record in a list, and deletions use the shared summary deletion call; both
 * pass PatientJruz.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class SocialnaAnamnezaItemViewModel : ItemViewModelBase<Abuzus>, IDataErrorInfo
    {
        /// <summary>
        /// Holds the from-date last read or written. The setter compares against this value instead
        /// of the model, and the getter refreshes it on every read.
        /// </summary>
        private DateTime? _periodDateFrom;

        // C O N S T R U C T O R
        #region

        public SocialnaAnamnezaItemViewModel(Abuzus model) : base(model)
        {
        }

        #endregion

        // O V E R R I D E S
        #region

        public override bool IsEditable => false;

        public override string Title
        {
            get => "Sociálna anamnéza";
        }

        #endregion

        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);
        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        // P U B L I C   P R O P E R T I E S
        #region

        public JruzCodingSchemeEntry? AbuzaType
        {
            get => RequiredJruzCodingSchemeEntryGetter(Model?.TypAbuz);
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.TypAbuz != value)
                {
                    // A null selection is stored as the default entry value, not as null.
                    Model.TypAbuz = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(AbuzaType));
                }
            }
        }

        public double Amount
        {
            // Reads as 0 when no quantity exists, so an unset amount and an amount of 0 look the
            // same.
            get => Model?.Mnozstvo?.Hodnota ?? 0;
            set
            {
                // On first write this creates the quantity with the first available unit already
                // selected.
                if (!EnsureAmountExists())
                    return;

                if (Model.Mnozstvo.Hodnota != value)
                {
                    Model.Mnozstvo.Hodnota = value;

                    RaisePropertyChanged(nameof(Amount));
                    // The unit is raised too, because the quantity may have just been created with
                    // a default unit and the unit's validation depends on Amount being above 0.
                    RaisePropertyChanged(nameof(AmountUnit));
                }
            }
        }


        public JruzCodingSchemeEntry? AmountUnit
        {
            get => RequiredJruzCodingSchemeEntryGetter(Model?.Mnozstvo?.Jednotka);
            set
            {
                if (!EnsureAmountExists())
                    return;


                if (Model.Mnozstvo.Jednotka != value)
                {
                    Model.Mnozstvo.Jednotka = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(AmountUnit));
                }
            }
        }

        public string Note
        {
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

        public DateTime? PeriodDateFrom
        {
            // DatumOd equal to default(DateTime) is shown as null; for example, DateTime.MinValue
            // becomes null. The assignment also updates the cached value as a side effect of
            // reading.
            get => _periodDateFrom = Model?.Obdobie?.DatumOd == default(DateTime) ? default(DateTime?) : Model?.Obdobie?.DatumOd;
            set
            {
                // Runs before the null check, so clearing the date on a record with no period
                // first creates an empty period and then removes it again.
                if (!EnsurePeriodExists())
                    return;

                if (_periodDateFrom != value)
                {
                    _periodDateFrom = value;

                    if (!value.HasValue)
                    {
                        // Clearing the from-date drops the whole period, so any to-date is lost as
                        // well.
                        Model.Obdobie = null;
                    }
                    else
                    {
                        Model.Obdobie.DatumOd = value.Value;
                    }

                    RaisePropertyChanged(nameof(PeriodDateFrom));
                    // The to-date is raised because it may have just been cleared, and the
                    // from-date's validation depends on it.
                    RaisePropertyChanged(nameof(PeriodDateTo));
                }
            }
        }

        public DateTime? PeriodDateTo
        {
            get => Model?.Obdobie?.DatumDo;
            set
            {
                // Setting only a to-date creates a period whose DatumOd is default, so
                // PeriodDateFrom then reads as null.
                if (!EnsurePeriodExists())
                    return;

                if (Model.Obdobie.DatumDo != value)
                {
                    Model.Obdobie.DatumDo = value;

                    RaisePropertyChanged(nameof(PeriodDateTo));
                    // The from-date is raised again because its validation reads PeriodDateTo.
                    RaisePropertyChanged(nameof(PeriodDateFrom));
                }
            }
        }

        /// <summary>
        /// These are filled by the section view model with shared collections, not built per item.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> AbuzaTypes { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> AmountUnits { get; set; }

        #endregion

        #region

        /// <summary>
        /// AmountUnits must already be assigned and non-empty before the first amount or unit
        /// write, because indexing it otherwise throws.
        /// </summary>
        private bool EnsureAmountExists()
        {
            if (!EnsureModelExists())
                return false;

            if (Model.Mnozstvo == null)
            {
                Model.Mnozstvo = new Mnozstvo { Jednotka = AmountUnits[0] };
            }

            return true;
        }

        /// <summary>
        /// A new period starts with DatumOd at default(DateTime), which the from-date getter shows
        /// as empty.
        /// </summary>
        private bool EnsurePeriodExists()
        {
            if (!EnsureModelExists())
                return false;

            if (Model.Obdobie == null)
            {
                Model.Obdobie = new Obdobie();
            }

            return true;
        }

        #endregion

        // error checking
        #region

        public string this[string name]
        {
            get
            {
                var result = string.Empty;

                switch (name)
                {
                    case nameof(PeriodDateFrom):
                        // The from-date is checked only when the to-date passes, so at most one
                        // date message is shown, and it always appears on the from-date field.
                        if (string.IsNullOrEmpty(ViewModelHelper.CheckDate(PeriodDateTo, "Obdobie do")))
                        {
                            result = ViewModelHelper.CheckDate(PeriodDateFrom, "Obdobie od");
                        }
                        break;

                    case nameof(AbuzaType):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AbuzaType, "Typ abúzu");
                        break;

                    case nameof(AmountUnit):
                        // For example, an amount of 2.5 with no unit produces the unit message,
                        // while an amount of 0 skips the check.
                        if (Amount > 0)// ak je vyplneny pocet, je tiez nutne vyplnit jednotky
                        {
                            result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AmountUnit, "Počet: jednotky");
                        }

                        break;
                }

                return result;
            }
        }

        public string Error => string.Empty;

        #endregion
    }



    public class SocialnaAnamnezaViewModel : TableSectionViewModel<Abuzus>
    {
        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;
        /// <summary>
        /// These code lists are cached for the lifetime of the section and shared by reference with
        /// every item.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _abuzaTypes;
        private ObservableCollection<JruzCodingSchemeEntry> _amountUnits;

        // C O N S T R U C T O R
        #region

        public SocialnaAnamnezaViewModel(IList<SelroLor.EHealth.Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        #endregion

        // P U B L I C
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

        protected override async Task<ItemViewModelBase<Abuzus>> GetNewItemAsync(Abuzus model)
        {
            var item = new SocialnaAnamnezaItemViewModel(model)
            {
                IsNew = false,
            };

            // Items get the cached lists, so GetNewItemAsync should run only after the lists have
            // been loaded.
            AssignCiselniky(item);

            return await Task.FromResult(item);
        }

        protected override Abuzus GetNewRow()
        {
            // A new row has only an id; its quantity and period are created later, when the user
            // first writes to them.
            return new Abuzus
            {
                Id = JruzExtId.PsAbuzusZivotospravy()
            };
        }

        /// <summary>
        /// Code lists are loaded and awaited before a row is added. Any failure makes this return
        /// false, and IsBusy is cleared in the finally block either way.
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

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // Each list is fetched only while it is null or empty, so an empty result is
                // fetched again on the next call. A list that loaded before a later failure stays
                // cached.
                if (_abuzaTypes == null || _abuzaTypes.Count == 0)
                {
                    var abuzaTypes = await Database.DajSocialnaAnamnezaTypyAbuzAsync();
                    _abuzaTypes = new ObservableCollection<JruzCodingSchemeEntry>(abuzaTypes.OrderBy(x => x.DisplayName));
                }
                if (_amountUnits == null || _amountUnits.Count == 0)
                {
                    var amountUnits = await Database.DajMeracieJednotkyAsync();
                    _amountUnits = new ObservableCollection<JruzCodingSchemeEntry>(amountUnits.OrderBy(x => x.DisplayName));
                }
                // This flag is set only after both lists are present or have just been fetched.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                // The error is logged and then rethrown, so BeforeAddAsync and other callers see
                // the failure.
                throw;
            }
        }

        // Pre hodnoty ciselnikov je vytvoreny zoznam a vytvoreny zoznam sa posiela do itemview, kazdy item preto nemusi zakazdym vytvarat vlastny zoznam
        private void AssignCiselniky(SocialnaAnamnezaItemViewModel item)
        {
            item.AbuzaTypes = _abuzaTypes;
            item.AmountUnits = _amountUnits;
        }

        public override Task OnArriveAsync(object parameter)
        {
            // Starts loading the code lists as soon as the section is entered.
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(Abuzus model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            return Service.ZrusPacientskySumar(model.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<Abuzus> item)
        {
            // The save API takes a list, so the single record is wrapped in a one-element list.
            return Service.ZapisPacientskySumarSocialnaAnamneza(new List<Abuzus> { item.Model }, PatientJruz);
        }

        #endregion

        public override string Title
        {
            get => "Sociálna anamnéza";
        }

        protected override IList<Abuzus> GetOwnDataSet(object dataSet)
        {
            if (dataSet is IEnumerable<SelroLor.EHealth.Api.PacientskySumar> dataSetEnumerable)
            {
                return dataSetEnumerable.OfType<Abuzus>().ToList();
            }
            else
                return new List<Abuzus>();
        }

        protected override async Task<FastObservableCollection<Abuzus>> GetOwnTableFromDataSetAsync()
        {
            // Waits for the code lists first, because the unit replacement below reads
            // _amountUnits.
            await LoadCiselnikyWaitForAsync(true);
            // OfType silently skips any element that is not an Abuzus.
            var dataSet = DataSet.OfType<Abuzus>().ToList();

            foreach (var item in dataSet)
            {
                ReplaceEmptyAbuzusAmountUnit(item);
            }

            return new FastObservableCollection<Abuzus>(dataSet);
        }

        private void ReplaceEmptyAbuzusAmountUnit(Abuzus item)
        {
            // The stored unit is looked up in the loaded unit list, and the full entry that comes
            // back replaces it so the combo box can match it.
            var mnozstvoJednotkaFull = GetFullJruzCodingSchemeEntry(_amountUnits, item?.Mnozstvo?.Jednotka);

            // When no entry comes back, the row's unit is left as it was.
            if (mnozstvoJednotkaFull != null)
            {
                item.Mnozstvo.Jednotka = mnozstvoJednotkaFull.Value;
            }
        }
    }
}
