/*
 * Presents the PrijimatelZs part of a contact-data result as a read-only section whose properties
 * read and write through to its Adresa. Five code lists are fetched from Database, sorted by
 * display name, and kept in the Kraje, Krajiny, Obce, Okresy and TypyAdresy collections.
 * OnArriveAsync only starts that fetch. LoadDataAsync runs AssignDataAsync, which waits for the
 * fetch and then swaps each address code for the entry that GetFullJruzCodingSchemeEntry returns
 * from the matching list. SetData replaces the data on the UI thread and re-announces every
 * wrapped property.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Threading;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class KontaktyPrijimatelZsViewModel
        : ItemViewModelBase<PrijimatelZs>
    {
        public KontaktyPrijimatelZsViewModel(DajPacientskySumarKontaktneUdajeVystup model)
            : base(model)
        {
            IsNew = false;
        }

        /// <summary>
        /// Set only after all five lists have loaded in one pass. While it is false,
        /// LoadCiselnikyWaitForAsync starts another load whenever none is running.
        /// </summary>
        protected bool AreCodingSchemesLoaded { get; set; }

        /// <summary>
        /// Filled by LoadCiselnikyAsync only when null or empty, and then replaced as a whole
        /// rather than filled in place.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> Kraje { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> Krajiny { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> Obce { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> Okresy { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> TypyAdresy { get; set; }

        public async Task AssignDataAsync()
        {
            // Passing true makes the call wait for the shared load, so the lists below are filled.
            // If the load throws, the exception propagates and no entry is swapped.
            await LoadCiselnikyWaitForAsync(true);

            // When the lookup returns null the current value is kept, so a Kraj not found in Kraje
            // stays as it was. Each assignment still runs the setter, so on a model with no Adresa
            // EnsureAddressExists creates an empty one here if EnsureModelExists succeeds.
            var fullEntry = GetFullJruzCodingSchemeEntry(Kraje, Kraj);
            Kraj = fullEntry != null ? fullEntry : Kraj;
            fullEntry = GetFullJruzCodingSchemeEntry(Krajiny, Krajina);
            Krajina = fullEntry != null ? fullEntry : Krajina;
            fullEntry = GetFullJruzCodingSchemeEntry(Obce, Obec);
            Obec = fullEntry != null ? fullEntry : Obec;
            fullEntry = GetFullJruzCodingSchemeEntry(Okresy, Okres);
            Okres = fullEntry != null ? fullEntry : Okres;
            fullEntry = GetFullJruzCodingSchemeEntry(TypyAdresy, TypAdresy);
            TypAdresy = fullEntry != null ? fullEntry : TypAdresy;
        }

        public override bool IsEditable => false;

        /// <summary>Sets data.</summary>
        public override void SetData(object data)
        {
            // CheckBeginInvokeOnUI runs the action at once on the UI thread and queues it from any
            // other thread, so a call from a worker thread may return before the data is applied.
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    base.SetData(data);
                    // The wrapped properties read through Model and do not notify on their own
                    // when it is replaced, so each one is re-announced.
                    RaiseAllPropertiesChanged();
                });
        }

        protected override PrijimatelZs GetModelFromData(object data)
        {
            // Null when data is not a DajPacientskySumarKontaktneUdajeVystup or has no PrZs. The
            // getters then return null through their null-conditional chains.
            var model = (data as DajPacientskySumarKontaktneUdajeVystup)?.PrZs;

            return model;
        }

        private async Task LoadCiselnikyWaitForAsync(bool shallWait)
        {
            // A new load starts only if the lists are not yet complete and no load is running. A
            // finished task, even a faulted one that nobody awaited, is replaced, and two quick
            // calls share one load.
            if (!AreCodingSchemesLoaded && (_codingSchemesLoadingTask == null || _codingSchemesLoadingTask.IsCompleted))
            {
                _codingSchemesLoadingTask = LoadCiselnikyAsync();
            }
            // With shallWait false the task is left running and stored, so a later AssignDataAsync
            // awaits the same work instead of fetching again.
            if (shallWait && _codingSchemesLoadingTask != null)
            {
                await _codingSchemesLoadingTask;

                // The task is cleared after a successful await. A faulted task rethrows before
                // this line, and the next call replaces it with a fresh load.
                _codingSchemesLoadingTask = null;
            }
        }

        private async Task LoadCiselnikyAsync()
        {
            try
            {
                // Each list is fetched only when null or empty, so a retry after a failure skips
                // the lists that already loaded and fetches only the rest.
                if (Kraje == null || Kraje.Count == 0)
                {
                    // Database must implement IEHealthCodingSchemeDataProviderEx. Otherwise the
                    // cast throws InvalidCastException, which is logged and rethrown below.
                    var data = await ((IEHealthCodingSchemeDataProviderEx) Database).DajKrajeAsync();
                    Kraje = new ObservableCollection<JruzCodingSchemeEntry>(
                        from x in data orderby x.DisplayName select x);
                }

                if (Krajiny == null || Krajiny.Count == 0)
                {
                    var data = await ((IEHealthCodingSchemeDataProviderEx) Database).DajKrajinyAsync();
                    Krajiny = new ObservableCollection<JruzCodingSchemeEntry>(
                        from x in data orderby x.DisplayName select x);
                }

                if (Obce == null || Obce.Count == 0)
                {
                    var data = await ((IEHealthCodingSchemeDataProviderEx) Database).DajObceAsync();
                    Obce = new ObservableCollection<JruzCodingSchemeEntry>(
                        from x in data orderby x.DisplayName select x);
                }

                if (Okresy == null || Okresy.Count == 0)
                {
                    var data = await ((IEHealthCodingSchemeDataProviderEx) Database).DajOkresyAsync();
                    Okresy = new ObservableCollection<JruzCodingSchemeEntry>(
                        from x in data orderby x.DisplayName select x);
                }

                if (TypyAdresy == null || TypyAdresy.Count == 0)
                {
                    var data = await ((IEHealthCodingSchemeDataProviderEx) Database).DajTypyAdresyAsync();
                    TypyAdresy = new ObservableCollection<JruzCodingSchemeEntry>(
                        from x in data orderby x.DisplayName select x);
                }

                // Reached only when all five fetches succeed. An exception anywhere leaves the
                // flag false.
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                // When Logger is null the failure is rethrown without being logged. The rethrow
                // lets the awaiting caller see the fault.
                Logger?.Error(ex, $"{nameof(LoadCiselnikyAsync)}");
                throw;
            }
        }

        /// <summary>
        /// Covers the twelve wrapped properties. A property added to the region below must also be
        /// listed here, or views will not refresh it after SetData.
        /// </summary>
        private void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(nameof(AddressLine));
            RaisePropertyChanged(nameof(BuildingIndex));
            RaisePropertyChanged(nameof(Kraj));
            RaisePropertyChanged(nameof(Krajina));
            RaisePropertyChanged(nameof(NazovUlice));
            RaisePropertyChanged(nameof(Obec));
            RaisePropertyChanged(nameof(Oblast));
            RaisePropertyChanged(nameof(Okres));
            RaisePropertyChanged(nameof(PopisneCislo));
            RaisePropertyChanged(nameof(RegistracneCisloPozemku));
            RaisePropertyChanged(nameof(TypAdresy));
            RaisePropertyChanged(nameof(Unit));
        }

        /// <summary>
        /// Shared between OnArriveAsync, which starts the load, and AssignDataAsync, which awaits
        /// it. It is null when no load has started and after a successful wait.
        /// </summary>
        private Task _codingSchemesLoadingTask;
        #region wrapped model properties

        /// <summary>
        /// Each wrapped property returns null when Model or its Adresa is missing. Its setter
        /// creates the Adresa on demand and raises the change only when the value differs, so
        /// writing the same value is silent.
        /// </summary>
        public string AddressLine
        {
            get => Model?.Adresa?.AddressLine;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.AddressLine != value)
                {
                    Model.Adresa.AddressLine = value;
                    RaisePropertyChanged(nameof(AddressLine));
                }
            }
        }

        public string BuildingIndex
        {
            get => Model?.Adresa?.BuildingIndex;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.BuildingIndex != value)
                {
                    Model.Adresa.BuildingIndex = value;
                    RaisePropertyChanged(nameof(BuildingIndex));
                }
            }
        }

        public JruzCodingSchemeEntry? Krajina
        {
            get => Model?.Adresa?.Krajina;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Krajina != value)
                {
                    Model.Adresa.Krajina = value;
                    RaisePropertyChanged(nameof(Krajina));
                }
            }
        }

        public JruzCodingSchemeEntry? Kraj
        {
            get => Model?.Adresa?.Kraj;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Kraj != value)
                {
                    Model.Adresa.Kraj = value;
                    RaisePropertyChanged(nameof(Kraj));
                }
            }
        }

        public string NazovUlice
        {
            get => Model?.Adresa?.NazovUlice;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.NazovUlice != value)
                {
                    Model.Adresa.NazovUlice = value;
                    RaisePropertyChanged(nameof(NazovUlice));
                }
            }
        }

        public JruzCodingSchemeEntry? Obec
        {
            get => Model?.Adresa?.Obec;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Obec != value)
                {
                    Model.Adresa.Obec = value;
                    RaisePropertyChanged(nameof(Obec));
                }
            }
        }

        public string Oblast
        {
            get => Model?.Adresa?.Oblast;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Oblast != value)
                {
                    Model.Adresa.Oblast = value;
                    RaisePropertyChanged(nameof(Oblast));
                }
            }
        }

        public JruzCodingSchemeEntry? Okres
        {
            get => Model?.Adresa?.Okres;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Okres != value)
                {
                    Model.Adresa.Okres = value;
                    RaisePropertyChanged(nameof(Okres));
                }
            }
        }

        public string PopisneCislo
        {
            get => Model?.Adresa?.PopisneCislo;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.PopisneCislo != value)
                {
                    Model.Adresa.PopisneCislo = value;
                    RaisePropertyChanged(nameof(PopisneCislo));
                }
            }
        }

        public int? RegistracneCisloPozemku
        {
            get => Model?.Adresa?.RegistracneCisloPozemku;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.RegistracneCisloPozemku != value)
                {
                    Model.Adresa.RegistracneCisloPozemku = value;
                    RaisePropertyChanged(nameof(RegistracneCisloPozemku));
                }
            }
        }

        public JruzCodingSchemeEntry? TypAdresy
        {
            get => Model?.Adresa?.TypAdresy;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.TypAdresy != value)
                {
                    Model.Adresa.TypAdresy = value;
                    RaisePropertyChanged(nameof(TypAdresy));
                }
            }
        }

        public string Unit
        {
            get => Model?.Adresa?.Unit;
            set
            {
                if (!EnsureAddressExists())
                    return;
                if (Model.Adresa.Unit != value)
                {
                    Model.Adresa.Unit = value;
                    RaisePropertyChanged(nameof(Unit));
                }
            }
        }

        #endregion wrapped model properties

        /// <summary>
        /// Returns false only when EnsureModelExists fails, and then the setters drop the value.
        /// Otherwise it guarantees that Model.Adresa is non-null, creating an empty AdresaOsoby the
        /// first time.
        /// </summary>
        private bool EnsureAddressExists()
        {
            if (!EnsureModelExists())
                return false;
            // ReSharper disable once InvertIf
            if (Model.Adresa == null)
            {
                Model.Adresa = new AdresaOsoby();
            }

            return true;
        }

        #region OverrideSectionViewModelBase

        public override string Title => "Rozšírené";

        public override Task LoadDataAsync(object parameter) => AssignDataAsync();

        /// <summary>
        /// Starts the code-list fetch without waiting. The task is kept so that LoadDataAsync can
        /// await it later.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return LoadCiselnikyWaitForAsync(false);
        }

        #endregion OverrideSectionViewModelBase
    }
}
