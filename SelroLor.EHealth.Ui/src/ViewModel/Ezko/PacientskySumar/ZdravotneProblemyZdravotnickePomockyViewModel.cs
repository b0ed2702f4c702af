/*
 * Two view models that present the patient summary's used medical aids. The table view model takes
 * its rows from the patient summary data set and loads and caches two coding lists, the aid kinds
 * and the aids themselves. It gives those lists to every item, matches each row's trade name to an
 * entry in the aids list, and sends saves and deletes through Service together with PatientJruz.
 * Each item view model exposes one record for binding, writes edits back to the wrapped Original
 * record and raises change notifications. The coding lists must be loaded before the table is
 * built, because matching trade names reads the cached lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using System.ComponentModel;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// ViewModel pre položku tabuľky s [LoV - druhy použitych zdravotníckych pomôcok] hodnotami.
    /// </summary>
    public class ZdravotneProblemyZdravotnickePomockyItemViewModel : ItemViewModelBase<PouzivanaZdravotnickaPomockaEx>, IDataErrorInfo
    {
        public ZdravotneProblemyZdravotnickePomockyItemViewModel(PouzivanaZdravotnickaPomockaEx model) : base(model) { }

        public override bool IsEditable => false;
        public override string Title => "Zdravotnícka pomôcka";

        /// <summary>
        /// Falls back to the default id when the wrapper or its Original record is missing, so
        /// bindings never see a null reference here.
        /// </summary>
        public JruzExtId ExtId => Model?.Original?.Id ?? default(JruzExtId);
     
        /// <summary>
        /// A missing record reports the default state (Draft).
        /// </summary>
        public StavZaznamu RecordState => Model?.Original?.StavZaznamu ?? default(StavZaznamu);

        /// <summary>
        /// Yields null when either the wrapper or its Original record is missing.
        /// </summary>
        public ZmenaStavuZaznamu RecordStateChange => Model?.Original?.ZmenaStavuZaznamu;

        public JruzCodingSchemeEntry? MedicalAidKind
        {
            // The getter returns null without a record; the setter writes and notifies only when
            // the kind actually changes.
            get => Model?.Original?.Druh;
            set
            {
                if(!EnsureModelExists()) { return;}

                if (Model.Original.Druh != value)
                {
                    Model.Original.Druh = value;
                    RaisePropertyChanged(nameof(MedicalAidKind));
                }
            }
        }

        public string MedicalAidDescription
        {
            get => Model?.Original?.PopisZdravotnickejPomocky;
            set
            {
                if(!EnsureModelExists()) { return; }

                if (Model.Original.PopisZdravotnickejPomocky != value)
                {
                    Model.Original.PopisZdravotnickejPomocky = value;
                    RaisePropertyChanged(nameof(MedicalAidDescription));
                }
            }
        }

        /// <summary>
        /// Keeps two representations of the trade name in step: the coding scheme entry on the
        /// wrapper, used for binding, and the JruzEntity on Original, which is what gets saved.
        /// </summary>
        public JruzCodingSchemeEntry? MedicalAid
        {
            get => Model?.ObchodnyNazovCsEntry;
            set
            {
                if(!EnsureModelExists()) { return; }

                if (Model.ObchodnyNazovCsEntry != value)
                {
                    Model.ObchodnyNazovCsEntry = value;
                    if (value == null)
                    {
                        // Clearing the selection also clears the stored trade name, so the saved
                        // record doesn't keep a stale aid.
                        Model.Original.ObchodnyNazov = null;
                    }
                    else
                    {
                        // The stored entity is built from the selected entry's inner Value.
                        Model.Original.ObchodnyNazov = JruzEntity.ZdravotnickaPomocka(value.Value.Value);
                    }
                    RaisePropertyChanged(nameof(MedicalAid));
                }
            }
        }

        public DateTime? ImplantationDateTime
        {
            // Parses the stored text with the current culture; text that doesn't parse, or a null
            // value, gives null rather than an exception.
            get => DateTime.TryParse(Model.Original.DatumImplantacie, out var date) ? (DateTime?)date : null;
            set
            {
                // Without a record, the setter changes nothing and raises no notifications.
                if(!EnsureModelExists()) { return; }

                if (value == null)
                {
                    Model.Original.DatumImplantacie = null;
                }
                else
                {
                    // Stores the value in the current culture's short date format ("d"), so the
                    // time of day is dropped.
                    Model.Original.DatumImplantacie = value?.ToString("d");
                }

                // Both properties share the DatumImplantacie field, so both are notified. Unlike
                // the other setters, this one notifies even when the value is unchanged.
                RaisePropertyChanged(nameof(ImplantationDateTime));
                RaisePropertyChanged(nameof(ImplantationDateString));
            }
        }

        public string ImplantationDateString
        {
            get => Model?.Original?.DatumImplantacie ?? null;
            set
            {
                if(!EnsureModelExists()) { return; }

                // The raw string is stored as typed. If it can't be parsed, ImplantationDateTime
                // will read as null.
                if (Model.Original.DatumImplantacie != value)
                {
                    Model.Original.DatumImplantacie = value;
                    RaisePropertyChanged(nameof(ImplantationDateString));
                    RaisePropertyChanged(nameof(ImplantationDateTime));
                }
            }
        }

        public bool IsExactDateUnknown
        {
            // Held only in the view model. It is never written to the record, so it is lost when
            // the item is rebuilt from data.
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// Derived from the exact-date flag and the read-only state inherited from the base class.
        /// </summary>
        public bool IsDateTimeVisible => PropertyHelper.Calculated(() => IsExactDateUnknown || IsReadOnly);

        /// <summary>
        /// Guard shared by all setters: edits are dropped silently when there is no Original record
        /// to write to.
        /// </summary>
        private bool EnsureModelExists() { return Model?.Original != null; }

        /// <summary>
        /// Číselník druhov zdravotníckych pomôcok.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> MedicalAidKinds { get; set; }

        /// <summary>
        /// Číselník zdravotníckych pomôcok.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> MedicalAids { get; set; }

        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                return result;
            }
        }

        public string Error => string.Empty;
    }

    /// <summary>
    /// ViewModel for [LoV - druhy použitych zdravotníckych pomôcok] values.
    /// </summary>
    public class ZdravotneProblemyZdravotnickePomockyViewModel : TableSectionViewModel<PouzivanaZdravotnickaPomockaEx>
    {
        #region Private Fields

        /// <summary>
        /// Backing fields for the patient context. PatientJruz is passed to every save and delete
        /// call.
        /// </summary>
        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;

        #region Číselníky

        /// <summary>
        /// Cached coding lists. The same instances are handed to every item view model, so items
        /// share the lists rather than copies of them.
        /// </summary>
        ObservableCollection<JruzCodingSchemeEntry> _medicalAidKinds;
        ObservableCollection<JruzCodingSchemeEntry> _medicalAids;

        #endregion Číselníky

        #endregion Private Fields

        public ZdravotneProblemyZdravotnickePomockyViewModel(IList<global::SelroLor.EHealth.Api.PacientskySumar> dataSet, string patientBirthNumber, bool isCapitated)
        {
            PatientBirthNumber = patientBirthNumber;
            IsCapitated = isCapitated;
        }

        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(() => PatientBirthNumber, ref _patientBirthNumber, value);
        }

        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(() => PatientJruz, ref _patientJruz, value);
        }

        public bool IsCapitated
        {
            get => _isCapitated;
            set => Set(() => IsCapitated, ref _isCapitated, value);
        }

        protected override async Task<ItemViewModelBase<PouzivanaZdravotnickaPomockaEx>> GetNewItemAsync(PouzivanaZdravotnickaPomockaEx model)
        {
            // Each item gets a reference to the cached coding lists before it is returned. The
            // Task.FromResult wrap completes synchronously.
            var item =
                new ZdravotneProblemyZdravotnickePomockyItemViewModel(model)
                {
                    IsNew = false
                };

            AssignCiselniky(item);

            return await Task.FromResult(item);
        }

        protected override PouzivanaZdravotnickaPomockaEx GetNewRow()
        {
            // A new row's implantation date defaults to the current time in the culture's general
            // format, and its id is created from JruzExtId.PsZdravotnickaPomocka with a null
            // argument.
            var problem = new PouzivanaZdravotnickaPomocka { DatumImplantacie = DateTime.Now.ToString() }; problem.Id = JruzExtId.PsZdravotnickaPomocka(null);

            var model =
                new PouzivanaZdravotnickaPomockaEx(problem, null);
            return model;
        }

        protected override async Task<bool> BeforeAddAsync()
        {
            // Reports false instead of throwing if loading the coding lists fails. The finally
            // block clears IsBusy on both paths.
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
                // Each list is fetched only when it is null or empty, so later calls reuse the
                // cache. A list that loads empty is fetched again on the next call.
                if (_medicalAidKinds == null || _medicalAidKinds.Count == 0)
                {
                    var kinds = await Database.DajDruhyZdravotnickychPomocokAsync();
                    // Sorted by DisplayName, which sets the order shown in the pick lists.
                    _medicalAidKinds = new ObservableCollection<JruzCodingSchemeEntry>(kinds.OrderBy(x => x.DisplayName));
                }

                if (_medicalAids == null || _medicalAids.Count == 0)
                {
                    var medAids = await Database.DajZdravotnickePomockyAsync();
                    _medicalAids = new ObservableCollection<JruzCodingSchemeEntry>(medAids.OrderBy(x => x.DisplayName));
                }

                // Set only after both lists are available. On failure the exception is logged and
                // rethrown, so callers such as BeforeAddAsync decide how to handle it.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception exc)
            {
                Logger?.Error(exc, nameof(LoadCiselnikyAsync));

                throw;
            }
        }

        private void AssignCiselniky(ZdravotneProblemyZdravotnickePomockyItemViewModel item)
        {
            item.MedicalAidKinds = _medicalAidKinds;
            item.MedicalAids = _medicalAids;
        }

        public override Task OnArriveAsync(object parameter)
        {
            return LoadCiselnikyWaitForAsync(false);
        }

        protected override Task OnDeleteAsync(PouzivanaZdravotnickaPomockaEx model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Deletes by the record's id, passing on the reason and deletion type together with
            // the patient's JRUZ entity.
            return Service.ZrusPacientskySumar(model.Original.Id, deletionReason, deletionType, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<PouzivanaZdravotnickaPomockaEx> item)
        {
            // A single edited record is wrapped in a one-element list and sent through the
            // health-problem write call.
            return Service.ZapisPacientskySumarZdravotneProblemy(new List<PacientskySumarZaznamZdravotnehoProblemu> { item.Model.Original }, PatientJruz);
        }

        public override string Title => "Zdravotnícke pomôcky";

        protected override IList<PouzivanaZdravotnickaPomockaEx> GetOwnDataSet(object dataSet)
        {
            var result = new List<PouzivanaZdravotnickaPomockaEx>();

            // Any data set that isn't a sequence of patient summary records yields null here and
            // therefore an empty list. Only the medical aid records are kept from a mixed summary.
            var ps = (dataSet as IEnumerable<global::SelroLor.EHealth.Api.PacientskySumar>)?.OfType<PouzivanaZdravotnickaPomocka>();

            if (ps != null)
            {
                foreach (var p in ps)
                {
                    result.Add(new PouzivanaZdravotnickaPomockaEx(p, null));
                }
            }

            return result;
        }

        protected override async Task<FastObservableCollection<PouzivanaZdravotnickaPomockaEx>> GetOwnTableFromDataSetAsync()
        {
            // Must finish first, because resolving trade names below reads _medicalAids.
            await LoadCiselnikyWaitForAsync(true);

            var table = new FastObservableCollection<PouzivanaZdravotnickaPomockaEx>();

            // The DataSet items themselves are changed in place (trade name entry, and possibly
            // Druh) and the same instances are added to the new table.
            foreach (var item in DataSet)
            {
                item.ObchodnyNazovCsEntry = GetMedicalAidCsEntry(item);
                ReplaceEmptyMedicalAidKind(item);                
                table.Add(item);
            }

            return table;
        }

        JruzCodingSchemeEntry GetMedicalAidCsEntry(PouzivanaZdravotnickaPomockaEx item)
        {
            // A record without a trade name gets this freshly created entry. A trade name that
            // isn't in the list gets whatever FirstOrDefault yields.
            var result = new JruzCodingSchemeEntry();
            
            if(item?.Original?.ObchodnyNazov != null)
            {
                var medicalAid = item.Original.ObchodnyNazov.Value;
                // A match needs both JruzType and Value to be equal; for example, a stored aid
                // whose type and value equal an entry's type and value resolves to that entry.
                result = _medicalAids.FirstOrDefault(x => x.JruzType == medicalAid.JruzType && x.Value == medicalAid.Value);
            }

            return result;
        }

        void ReplaceEmptyMedicalAidKind(PouzivanaZdravotnickaPomockaEx item)
        {
            // Looks up the record's kind among the cached kinds and replaces Druh only when that
            // lookup returns a value. Otherwise the stored kind is left unchanged.
            var msImplantCsEntry = GetFullJruzCodingSchemeEntry(_medicalAidKinds, item?.Original?.Druh, false);
            if (msImplantCsEntry.HasValue)
                item.Original.Druh = msImplantCsEntry.Value;
        }
    }
}
