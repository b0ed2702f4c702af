/*
 * Presents a patient summary's contact persons as an editable table.
 * KontaktyKontaktneOsobyViewModel turns a DajPacientskySumarKontaktneUdajeVystup response into
 * KontaktnaOsoba rows and wraps each in a KontaktyKontaktneOsobyItemViewModel, which edits the
 * model in place and validates the contact type and both names. The table view model loads the
 * contact-type list once into _contactTypes. It replaces each row's stored contact type with the
 * matching entry from that list and gives the same collection to every item it creates. Saving and
 * deleting call Service with the record's external id and PatientJruz.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.View;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// Edits one KontaktnaOsoba in place: each setter writes to the model, and the nested name and
    /// contact-info objects are created on first write, so a row can be filled in field by field.
    /// </summary>
    public class KontaktyKontaktneOsobyItemViewModel : ItemViewModelBase<KontaktnaOsoba>, IDataErrorInfo
    {
        #region -------- Constructors --------

        public KontaktyKontaktneOsobyItemViewModel(KontaktnaOsoba model) : base(model)
        {
        }

        #endregion

        #region -------- ViewModel Properties --------

        /// <summary>
        /// Set by the parent's AssignCiselniky to the shared list, so every row points at the same
        /// collection; it stays null until assigned.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> ContactTypes { get; set; }

        public JruzCodingSchemeEntry? ContactType
        {
            get => Model?.TypKontaktu;
            set
            {
                // EnsureModelExists comes from the base class; when it returns false, the value is
                // dropped and no change is raised.
                if (!EnsureModelExists()) return;

                // Comparing first means no PropertyChanged is raised when the view writes back an
                // unchanged value.
                if (Model.TypKontaktu != value)
                {
                    Model.TypKontaktu = value;
                    RaisePropertyChanged(nameof(ContactType));
                }
            }
        }

        public string FirstName
        {
            // Returns null when either the model or its CeleMenoOsoby is missing, and the
            // validator below then receives a null first name.
            get => Model?.CeleMenoOsoby?.KrstneMeno;
            set
            {
                if (!EnsureFullNameExists()) return;

                if (Model.CeleMenoOsoby.KrstneMeno != value)
                {
                    Model.CeleMenoOsoby.KrstneMeno = value;
                    RaisePropertyChanged(nameof(FirstName));
                }
            }
        }

        public string LastName
        {
            get => Model?.CeleMenoOsoby?.Priezvisko;
            set
            {
                if (!EnsureFullNameExists()) return;

                if (Model.CeleMenoOsoby.Priezvisko != value)
                {
                    Model.CeleMenoOsoby.Priezvisko = value;
                    RaisePropertyChanged(nameof(LastName));
                }
            }
        }

        /// <summary>
        /// Creates CeleMenoOsoby only when needed, so typing a first name into a row with no name
        /// object creates one holding just that name; it returns false only when there is no model.
        /// </summary>
        private bool EnsureFullNameExists()
        {
            if (!EnsureModelExists()) return false;

            if (Model.CeleMenoOsoby == null)
            {
                Model.CeleMenoOsoby = new CeleMenoOsoby();
            }

            return true;
        }

        public JruzExtId ExtIdZaznamu
        {
            // Without a model this returns default(JruzExtId), the same value the parent's
            // OnSaveAsync treats as having no id yet.
            get => Model?.ExtIdZaznamu ?? default(JruzExtId);
            set
            {
                if (!EnsureModelExists()) return;

                if (Model.ExtIdZaznamu != value)
                {
                    Model.ExtIdZaznamu = value;
                    RaisePropertyChanged(nameof(ExtIdZaznamu));
                }
            }
        }

        public long? IdZaznamu
        {
            get => Model?.IdZaznamu;
            set
            {
                if (!EnsureModelExists()) return;

                if (Model.IdZaznamu != value)
                {
                    Model.IdZaznamu = value;
                    RaisePropertyChanged(nameof(IdZaznamu));
                }
            }
        }

        /// <summary>
        /// Read-only and computed from the model through PropertyHelper; no setter in this class
        /// raises a change for it or for LenNaCitanie.
        /// </summary>
        public DateTime? DatumZaznamenania => PropertyHelper.Calculated(() => Model?.DatumZaznamenania);

        public bool? LenNaCitanie => PropertyHelper.Calculated(() => Model?.LenNaCitanie);

        public string Poznamka
        {
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists()) return;

                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;
                    RaisePropertyChanged(nameof(Poznamka));
                }
            }
        }

        public string Telefon
        {
            get => Model?.KontaktneInformacie?.Telefon;
            set
            {
                if (!EnsureContactInformationsExist()) return;

                if (Model.KontaktneInformacie.Telefon != value)
                {
                    Model.KontaktneInformacie.Telefon = value;
                    RaisePropertyChanged(nameof(Telefon));
                }
            }
        }

        public string Email
        {
            get => Model?.KontaktneInformacie?.Email;
            set
            {
                if (!EnsureContactInformationsExist()) return;

                if (Model.KontaktneInformacie.Email != value)
                {
                    Model.KontaktneInformacie.Email = value;
                    RaisePropertyChanged(nameof(Email));
                }
            }
        }

        /// <summary>
        /// Follows the same create-when-needed pattern as EnsureFullNameExists, for the
        /// KontaktneInformacie object that holds the phone number and e-mail.
        /// </summary>
        private bool EnsureContactInformationsExist()
        {
            if (!EnsureModelExists()) return false;

            if (Model.KontaktneInformacie == null)
            {
                Model.KontaktneInformacie = new KontaktneInformacie();
            }

            return true;
        }

        // IDataErrorInfo
        public string Error => string.Empty;

        /// <summary>
        /// WPF calls this IDataErrorInfo indexer once per bound property name. Only ContactType,
        /// FirstName and LastName are checked; any other name returns string.Empty, which means no
        /// error. The Slovak strings are field labels passed to the helper messages.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                switch (name)
                {
                    case nameof(ContactType):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(ContactType, "Typ kontaktu");
                        break;

                    case nameof(FirstName):
                        result = ViewModelHelper.CheckTextBoxIsEmpty(FirstName, "Krstné meno");
                        break;

                    case nameof(LastName):
                        result = ViewModelHelper.CheckTextBoxIsEmpty(LastName, "Priezvisko");
                        break;
                }

                return result;
            }
        }

        #endregion
    }

    public class KontaktyKontaktneOsobyViewModel : TableSectionViewModel<KontaktnaOsoba>
    {
        #region -------- Properties --------

        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private bool _isCapitated;
        /// <summary>
        /// Contact-type list filled by LoadCiselnikyAsync and shared with every item through
        /// AssignCiselniky.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _contactTypes;

        #endregion

        #region -------- Constructors --------

        public KontaktyKontaktneOsobyViewModel(DajPacientskySumarKontaktneUdajeVystup data)
        {
        }

        #endregion

        #region -------- ViewModel Properties --------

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

        #region -------- Overrides --------

        protected override async Task<ItemViewModelBase<KontaktnaOsoba>> GetNewItemAsync(KontaktnaOsoba model)
        {
            // Each model is wrapped with IsNew set to false and receives the shared contact-type
            // list before it is returned.
            var item = new KontaktyKontaktneOsobyItemViewModel(model)
            {
                IsNew = false
            };

            AssignCiselniky(item);

            // No real asynchronous work happens here; Task.FromResult only satisfies the async
            // signature.
            return await Task.FromResult(item);
        }

        protected override KontaktnaOsoba GetNewRow()
        {
            var item = new KontaktnaOsoba();

            return item;
        }

        /// <summary>
        /// Loads the code lists before a row is added, with IsBusy set for the whole load. Any
        /// exception is caught and reported to the base as false instead of being thrown.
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

        protected override Task OnDeleteAsync(KontaktnaOsoba model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            // Deletion sends a one-element list holding the record's external id, together with
            // the patient's PatientJruz.
            return Service.ZrusKontaktneUdajePacientskehoSumaruAsync(new List<JruzExtId> { model.ExtIdZaznamu }, PatientJruz);
        }

        protected override Task OnSaveAsync(ItemViewModelBase<KontaktnaOsoba> item)
        {
            var kontaktnaOsoba = item as KontaktyKontaktneOsobyItemViewModel;
            // A record whose external id equals default(JruzExtId) gets a new one from
            // JruzExtId.PsKontaktneUdaje before saving; an existing id is written back unchanged.
            // The cast relies on GetNewItemAsync creating every item as this type.
            kontaktnaOsoba.ExtIdZaznamu = kontaktnaOsoba.ExtIdZaznamu == default(JruzExtId)
                ? JruzExtId.PsKontaktneUdaje()
                : kontaktnaOsoba.ExtIdZaznamu;

            return Service.ZapisPacientskySumarKontaktneOsobyAsync(new List<KontaktnaOsoba> { item.Model }, PatientJruz);
        }

        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                // Fetches only while the list is missing or empty, so later calls reuse the loaded
                // entries; the entries are sorted by DisplayName.
                if (_contactTypes == null || _contactTypes.Count == 0)
                {
                    var chronicke_stavy = await Database.DajKontaktyTypyKontaktovAsync();
                    _contactTypes = new ObservableCollection<JruzCodingSchemeEntry>(chronicke_stavy.OrderBy(x => x.DisplayName));
                }

                // Set after every pass that does not throw, whether or not a fetch took place.
                AreCodingSchemesLoaded = true;
            }
            catch (System.Exception ex)
            {
                // The error is logged with the method name and then rethrown to the caller.
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                throw;
            }
        }

        private void AssignCiselniky(KontaktyKontaktneOsobyItemViewModel item)
        {
            item.ContactTypes = _contactTypes;
        }

        #endregion

        #region -------- IViewModel --------
        public override Task OnArriveAsync(object parameter)
        {
            // Starts the code-list load on arrival with the argument false, while BeforeAddAsync
            // and table building pass true.
            return LoadCiselnikyWaitForAsync(false);
        }

        public override string Title => "Kontaktné osoby";
        #endregion

        #region -------- TableSectionViewModel --------
        /// <summary>
        /// A null input empties the table and sets both counts to zero. Otherwise both counts come
        /// from the response: TotalCount from CelkovyPocetKontaktnychOsob and ReturnedCount from
        /// PocetKontaktnychOsobVOdpovedi, for example 12 and 10 when the response holds ten of
        /// twelve contact persons.
        /// </summary>
        protected override IList<KontaktnaOsoba> GetOwnDataSet(object data)
        {
            if (data == null)
            {
                TotalCount = 0;
                ReturnedCount = 0;

                return new List<KontaktnaOsoba>();
            }

            var detailData = data as DajPacientskySumarKontaktneUdajeVystup;
            TotalCount = detailData.CelkovyPocetKontaktnychOsob;
            ReturnedCount = detailData.PocetKontaktnychOsobVOdpovedi;

            return detailData.KontaktneOsoby.ToList();
        }

        public int ReturnedCount { get; private set; }
        public int TotalCount { get; private set; }

        protected override async Task<FastObservableCollection<KontaktnaOsoba>> GetOwnTableFromDataSetAsync()
        {
            // The code list has to be loaded before ReplaceEmptyContactType searches
            // _contactTypes.
            await LoadCiselnikyWaitForAsync(true);
            foreach (var item in DataSet)
            {
                ReplaceEmptyContactType(item);
            }

            return new FastObservableCollection<KontaktnaOsoba>(DataSet);
        }

        /// <summary>
        /// Looks up the row's contact type in _contactTypes through the base helper and replaces
        /// the stored value when the helper returns an entry. A null result leaves the row
        /// unchanged.
        /// </summary>
        private void ReplaceEmptyContactType(KontaktnaOsoba item)
        {
            var full = GetFullJruzCodingSchemeEntry(_contactTypes, item?.TypKontaktu, false);
            if (full != null)
            {
                item.TypKontaktu = full;
            }
        }
        #endregion
    }
}
