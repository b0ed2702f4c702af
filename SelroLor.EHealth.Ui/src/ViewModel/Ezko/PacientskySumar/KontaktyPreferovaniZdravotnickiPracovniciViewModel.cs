/*
 * Presents and edits a list of preferred health-worker records inside a patient summary. One row
 * view model wraps each record and exposes its nested address, name, provider and contact data as
 * flat bindable properties. The table view model loads six coding-scheme lists and hands the same
 * collection instances to every row. When rows load, it swaps coded values for the matching full
 * list entries. It saves or deletes one record at a time through Service, tagged with PatientJruz.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Utils;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
	/// <summary>
	/// Getters use null propagation, so a missing model or sub-object reads as null. Setters first
	/// create any missing sub-object, then write and raise a change only when the value differs
	/// from what is stored.
	/// </summary>
	public class KontaktyPreferovaniZdravotnickiPracovniciItemViewModel : ItemViewModelBase<PreferovanyZdravotnickyPracovnik>, IDataErrorInfo
	{
		public KontaktyPreferovaniZdravotnickiPracovniciItemViewModel(PreferovanyZdravotnickyPracovnik model) : base(model)
		{
		}

		/// <summary>
		/// These six lists are not filled here. The table view model's AssignCiselniky sets them to
		/// its own collection instances, so every row shares the same objects.
		/// </summary>
		public ObservableCollection<JruzCodingSchemeEntry> Kraje { get; set; }

		public ObservableCollection<JruzCodingSchemeEntry> Krajiny { get; set; }

		public ObservableCollection<JruzCodingSchemeEntry> Obce { get; set; }

		public ObservableCollection<JruzCodingSchemeEntry> OdborneZamerania { get; set; }

		public ObservableCollection<JruzCodingSchemeEntry> Pscs { get; set; }

		public ObservableCollection<JruzCodingSchemeEntry> Specializations { get; set; }

		#region Adresa

		public string Ulica
		{
			get
			{
				return base.Model?.Adresa?.Ulica;
			}
			set
			{
				// If EnsureAddressExists returns false because EnsureModelExists failed, the
				// assigned value is dropped silently. Even assigning null creates an empty Adresa:
				// with no address, EnsureAddressExists creates one, then null equals the empty
				// Ulica and no change is raised.
				if (!EnsureAddressExists())
				{
					return;
				}
				if (Model.Adresa.Ulica != value)
				{
					Model.Adresa.Ulica = value;
					RaisePropertyChanged(nameof(Ulica));
				}
			}
		}

		public string CisloPopisne
		{
			get
			{
				return base.Model?.Adresa?.CisloPopisne;
			}
			set
			{
				if (!EnsureAddressExists())
				{
					return;
				}
				if (Model.Adresa.CisloPopisne != value)
				{
					Model.Adresa.CisloPopisne = value;
					RaisePropertyChanged(nameof(CisloPopisne));
				}
			}
		}

		public JruzCodingSchemeEntry? Mesto
		{
			get
			{
				return base.Model?.Adresa?.Mesto;
			}
			set
			{
				if (!EnsureAddressExists())
				{
					return;
				}
				// Uses the entry type's own != operator, so assigning an entry equal to the
				// current one raises nothing.
				if (Model.Adresa.Mesto != value)
				{
					Model.Adresa.Mesto = value;
					RaisePropertyChanged(nameof(Mesto));
				}
			}
		}

		public JruzCodingSchemeEntry? Krajina
		{
			get
			{
				return base.Model?.Adresa?.Krajina;
			}
			set
			{
				if (!EnsureAddressExists())
				{
					return;
				}
				if (Model.Adresa.Krajina != value)
				{
					Model.Adresa.Krajina = value;
					RaisePropertyChanged(nameof(Krajina));
				}
			}
		}

		public JruzCodingSchemeEntry? SamospravnyKraj
		{
			get
			{
				return base.Model?.Adresa?.SamospravnyKraj;
			}
			set
			{
				if (!EnsureAddressExists())
				{
					return;
				}
				if (Model.Adresa.SamospravnyKraj != value)
				{
					Model.Adresa.SamospravnyKraj = value;
					RaisePropertyChanged(nameof(SamospravnyKraj));
				}
			}
		}

		public JruzCodingSchemeEntry? Psc
		{
			get
			{
				return base.Model?.Adresa?.Psc;
			}
			set
			{
				if (!EnsureAddressExists())
				{
					return;
				}
				if (Model.Adresa.Psc != value)
				{
					Model.Adresa.Psc = value;
					RaisePropertyChanged(nameof(Psc));
				}
			}
		}

		/// <summary>
		/// Shared by all six address setters. It creates Adresa on first write, so an address
		/// object only appears once something is written to it.
		/// </summary>
		private bool EnsureAddressExists()
		{
			if (!EnsureModelExists())
			{
				return false;
			}
			if (Model.Adresa == null)
			{
				Model.Adresa = new Adresa();
			}
			return true;
		}

		#endregion

		#region Meno lekara

		public string FirstName
		{
			get
			{
				// Reads through Model without base, but it is the same inherited property used
				// elsewhere in this class.
				return Model?.CeleMenoOsoby?.KrstneMeno;
			}
			set
			{
				if (!EnsureFullNameExists())
				{
					return;
				}
				if (Model.CeleMenoOsoby.KrstneMeno != value)
				{
					Model.CeleMenoOsoby.KrstneMeno = value;
					RaisePropertyChanged(nameof(FirstName));
				}
			}
		}

		public string LastName
		{
			get
			{
				return Model?.CeleMenoOsoby?.Priezvisko;
			}
			set
			{
				if (!EnsureFullNameExists())
				{
					return;
				}
				if (Model.CeleMenoOsoby.Priezvisko != value)
				{
					Model.CeleMenoOsoby.Priezvisko = value;
					RaisePropertyChanged(nameof(LastName));
				}
			}
		}

		/// <summary>
		/// Same lazy-creation pattern as EnsureAddressExists, applied to CeleMenoOsoby for the
		/// first-name and last-name setters.
		/// </summary>
		private bool EnsureFullNameExists()
		{
			if (!EnsureModelExists())
			{
				return false;
			}
			if (Model.CeleMenoOsoby == null)
			{
				Model.CeleMenoOsoby = new CeleMenoOsoby();
			}
			return true;
		}

		#endregion

		public string Code
		{
			get
			{
				return Model?.Kod;
			}
			set
			{
				if (!EnsureModelExists())
				{
					return;
				}
				if (Model.Kod != value)
				{
					Model.Kod = value;
					RaisePropertyChanged(nameof(Code));
				}
			}
		}

		/// <summary>
		/// Loaded rows hold the full list entry here, because GetOwnTableFromDataSetAsync replaces
		/// ZdravotnickaOdbornost with the matching item from Specializations when one exists.
		/// </summary>
		public JruzCodingSchemeEntry? Specialization
		{
			get
			{
				return base.Model?.ZdravotnickaOdbornost;
			}
			set
			{
				if (!EnsureModelExists())
				{
					return;
				}
				if (Model.ZdravotnickaOdbornost != value)
				{
					Model.ZdravotnickaOdbornost = value;
					RaisePropertyChanged(nameof(Specialization));
				}
			}
		}

		#region Udaje pzs

		/// <summary>
		/// Written into UdajePzs, which EnsurePzsDataExists creates when absent. When loading, this
		/// value is resolved against the OdborneZamerania list.
		/// </summary>
		public JruzCodingSchemeEntry? DruhOdbornejCinnosti
		{
			get
			{
				return Model?.UdajePzs?.DruhOdbornejCinnosti;
			}
			set
			{
				if (!EnsurePzsDataExists())
				{
					return;
				}
				if (Model.UdajePzs.DruhOdbornejCinnosti != value)
				{
					Model.UdajePzs.DruhOdbornejCinnosti = value;
					RaisePropertyChanged(nameof(DruhOdbornejCinnosti));
				}
			}
		}

		public string PzsCode
		{
			get
			{
				return Model?.UdajePzs?.Kod;
			}
			set
			{
				if (!EnsurePzsDataExists())
				{
					return;
				}
				if (Model.UdajePzs.Kod != value)
				{
					Model.UdajePzs.Kod = value;
					RaisePropertyChanged(nameof(PzsCode));
				}
			}
		}

		public string PzsName
		{
			get
			{
				return Model?.UdajePzs?.Nazov;
			}
			set
			{
				if (!EnsurePzsDataExists())
				{
					return;
				}
				if (Model.UdajePzs.Nazov != value)
				{
					Model.UdajePzs.Nazov = value;
					RaisePropertyChanged(nameof(PzsName));
				}
			}
		}

		/// <summary>
		/// Creates UdajePzs on the first write to DruhOdbornejCinnosti, PzsCode or PzsName.
		/// </summary>
		private bool EnsurePzsDataExists()
		{
			if (!EnsureModelExists())
			{
				return false;
			}
			if (Model.UdajePzs == null)
			{
				Model.UdajePzs = new UdajePzs();
			}
			return true;
		}

		#endregion

		#region Common

		/// <summary>
		/// With no model this reads as default(JruzExtId). OnSaveAsync treats that default as "no
		/// id yet" and issues a new one.
		/// </summary>
		public JruzExtId ExtIdZaznamu
		{
			get
			{
				return base.Model?.ExtIdZaznamu ?? default(JruzExtId);
			}
			set
			{
				if (!EnsureModelExists())
				{
					return;
				}
				if (base.Model.ExtIdZaznamu != value)
				{
					base.Model.ExtIdZaznamu = value;
					RaisePropertyChanged(nameof(ExtIdZaznamu));
				}
			}
		}

		public long? IdZaznamu
		{
			get
			{
				return base.Model?.IdZaznamu;
			}
			set
			{
				if (!EnsureModelExists())
				{
					return;
				}
				if (base.Model.IdZaznamu != value)
				{
					base.Model.IdZaznamu = value;
					RaisePropertyChanged(nameof(IdZaznamu));
				}
			}
		}

		/// <summary>
		/// Read-only: the value comes from the model through PropertyHelper.Calculated, and this
		/// class has no way to change it.
		/// </summary>
		public DateTime? DatumZaznamenania
		{
			get
			{
				return PropertyHelper.Calculated(() => base.Model?.DatumZaznamenania, nameof(DatumZaznamenania));
			}
		}

		public bool? LenNaCitanie
		{
			get
			{
				return PropertyHelper.Calculated(() => base.Model?.LenNaCitanie, nameof(LenNaCitanie));
			}
		}

		public string Poznamka
		{
			get
			{
				return base.Model?.Poznamka;
			}
			set
			{
				if (!EnsureModelExists())
				{
					return;
				}
				if (base.Model.Poznamka != value)
				{
					base.Model.Poznamka = value;
					RaisePropertyChanged(nameof(Poznamka));
				}
			}
		}

		public string Telefon
		{
			get
			{
				return base.Model?.KontaktneInformacie?.Telefon;
			}
			set
			{
				if (!EnsureContactInformationsExist())
				{
					return;
				}
				if (base.Model.KontaktneInformacie.Telefon != value)
				{
					base.Model.KontaktneInformacie.Telefon = value;
					RaisePropertyChanged(nameof(Telefon));
				}
			}
		}

		public string Email
		{
			get
			{
				return base.Model?.KontaktneInformacie?.Email;
			}
			set
			{
				if (!EnsureContactInformationsExist())
				{
					return;
				}
				if (base.Model.KontaktneInformacie.Email != value)
				{
					base.Model.KontaktneInformacie.Email = value;
					RaisePropertyChanged(nameof(Email));
				}
			}
		}

		/// <summary>
		/// Creates KontaktneInformacie on the first write to Telefon or Email.
		/// </summary>
		private bool EnsureContactInformationsExist()
		{
			if (!EnsureModelExists())
			{
				return false;
			}
			if (base.Model.KontaktneInformacie == null)
			{
				base.Model.KontaktneInformacie = new KontaktneInformacie();
			}
			return true;
		}

		#endregion

		/// <summary>
		/// The IDataErrorInfo members return empty strings for every column, so bindings never see
		/// a validation error from this class.
		/// </summary>
		public string Error => string.Empty;

		public string this[string columnName]
		{
			get
			{
				return string.Empty;
			}
		}
	}

	/// <summary>
	/// Table section for the records. Code lists must be loaded before rows are built, because each
	/// row copies the list references that exist at creation time.
	/// </summary>
	public class KontaktyPreferovaniZdravotnickiPracovniciViewModel : TableSectionViewModel<PreferovanyZdravotnickyPracovnik>
	{
		public KontaktyPreferovaniZdravotnickiPracovniciViewModel(DajPacientskySumarKontaktneUdajeVystup data)
		{
		}

		private string _patientBirthNumber;
		public string PatientBirthNumber
		{
			get
			{
				return _patientBirthNumber;
			}
			set
			{
				Set(ref _patientBirthNumber, value, false, nameof(PatientBirthNumber));
			}
		}

		/// <summary>
		/// Passed to both the delete and the save service calls, so it must be set before either
		/// runs.
		/// </summary>
		private JruzEntity _patientJruz;
		public JruzEntity PatientJruz
		{
			get
			{
				return _patientJruz;
			}
			set
			{
				Set(ref _patientJruz, value, false, nameof(PatientJruz));
			}
		}

		private bool _isCapitated;
		public bool IsCapitated
		{
			get
			{
				return _isCapitated;
			}
			set
			{
				Set(ref _isCapitated, value, false, nameof(IsCapitated));
			}
		}

		/// <summary>
		/// Wraps a record that already exists (IsNew false) and gives it the shared code lists. A
		/// row built before those lists load keeps null or empty references. LoadCiselnikyAsync
		/// later assigns new collections, which that row never sees.
		/// </summary>
		protected override Task<ItemViewModelBase<PreferovanyZdravotnickyPracovnik>> GetNewItemAsync(PreferovanyZdravotnickyPracovnik model)
		{
			var item = new KontaktyPreferovaniZdravotnickiPracovniciItemViewModel(model)
			{
				IsNew = false
			};
			AssignCiselniky(item);
			return Task.FromResult<ItemViewModelBase<PreferovanyZdravotnickyPracovnik>>(item);
		}

		/// <summary>
		/// Returns a bare record with no nested objects. The row setters create Adresa,
		/// CeleMenoOsoby, UdajePzs and KontaktneInformacie on first write.
		/// </summary>
		protected override PreferovanyZdravotnickyPracovnik GetNewRow()
		{
			var item = new PreferovanyZdravotnickyPracovnik();

			return item;
		}

		/// <summary>
		/// Makes sure the code lists exist before a new row is added. Any exception from loading
		/// makes the add return false instead of propagating. IsBusy is cleared in finally on both
		/// paths.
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

		/// <summary>
		/// Each list is fetched only while it is null or empty, then sorted by DisplayName, so
		/// repeated calls skip lists that already loaded. A list that came back empty is fetched
		/// again on the next call. AreCodingSchemesLoaded is set only after all six succeed. If a
		/// fetch throws, lists loaded before it stay in place, and the error is logged and
		/// rethrown.
		/// </summary>
		protected override async Task LoadCiselnikyAsync()
		{
			try
			{
				if (this.Kraje == null || this.Kraje.Count == 0)
				{
					var kraje = await this.Database.DajKrajeAsync();
					this.Kraje = new ObservableCollection<JruzCodingSchemeEntry>(kraje.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				if (this.Krajiny == null || this.Krajiny.Count == 0)
				{
					var krajiny = await this.Database.DajKrajinyAsync();
					this.Krajiny = new ObservableCollection<JruzCodingSchemeEntry>(krajiny.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				if (this.Obce == null || this.Obce.Count == 0)
				{
					var obce = await this.Database.DajObceAsync();
					this.Obce = new ObservableCollection<JruzCodingSchemeEntry>(obce.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				if (this.Pscs == null || this.Pscs.Count == 0)
				{
					var pscs = await this.Database.DajPscAsync();
					this.Pscs = new ObservableCollection<JruzCodingSchemeEntry>(pscs.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				if (Specializations == null || Specializations.Count == 0)
				{
					var specializations = await Database.DajZdravotnickeOdbornostiAsync();
					Specializations = new ObservableCollection<JruzCodingSchemeEntry>(specializations.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				if (this.OdborneZamerania == null || this.OdborneZamerania.Count == 0)
				{
					var odborneZamerania = await this.Database.DajOdborneZameraniaVZariadeniAsync();
					this.OdborneZamerania = new ObservableCollection<JruzCodingSchemeEntry>(odborneZamerania.OrderBy((JruzCodingSchemeEntry x) => x.DisplayName));
				}
				this.AreCodingSchemesLoaded = true;
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, nameof(LoadCiselnikyAsync));
				throw;
			}
		}

		/// <summary>
		/// Copies references, not contents. Rows and this view model share the same collections.
		/// </summary>
		void AssignCiselniky(KontaktyPreferovaniZdravotnickiPracovniciItemViewModel item)
		{
			item.Kraje = this.Kraje;
			item.Krajiny = this.Krajiny;
			item.Obce = this.Obce;
			item.OdborneZamerania = this.OdborneZamerania;
			item.Pscs = this.Pscs;
			item.Specializations = this.Specializations;
		}

		/// <summary>
		/// Loads the code lists when the section is entered, passing false where add and table
		/// building pass true.
		/// </summary>
		public override async Task OnArriveAsync(object parameter)
		{
			await LoadCiselnikyWaitForAsync(false);
		}

		/// <summary>
		/// Sends a one-element id list, containing only this record's ExtIdZaznamu, together with
		/// PatientJruz.
		/// </summary>
		protected override Task OnDeleteAsync(PreferovanyZdravotnickyPracovnik model, string deletionReason, TypZruseniaZaznamu deletionType)
		{
			var extIds = new List<JruzExtId>
			{
				model.ExtIdZaznamu
			};
			return Service.ZrusKontaktneUdajePacientskehoSumaruAsync(extIds, PatientJruz);
		}

		/// <summary>
		/// Sends the edited record as a one-element list. A record that never had an id gets one
		/// first: a new row holds default(JruzExtId), so it receives JruzExtId.PsKontaktneUdaje(),
		/// while a loaded row keeps the id it came with.
		/// </summary>
		protected override Task OnSaveAsync(ItemViewModelBase<PreferovanyZdravotnickyPracovnik> item)
		{
			var vm = item as KontaktyPreferovaniZdravotnickiPracovniciItemViewModel;

			// Assigning through the row property writes into the model before item.Model is sent.
			// It also raises a change notification when the id actually changes.
			vm.ExtIdZaznamu = vm.ExtIdZaznamu == default(JruzExtId) ? JruzExtId.PsKontaktneUdaje() : vm.ExtIdZaznamu;

			return Service.ZapisPacientskySumarPreferovaniZdravotnickiPracovniciAsync(new List<PreferovanyZdravotnickyPracovnik>
			{
				item.Model
			}, PatientJruz);
		}

		public override string Title
		{
			get
			{
				return "Preferovaní zdravotníci";
			}
		}

		/// <summary>
		/// Both counts are set only in GetOwnDataSet. TotalCount comes from the response's overall
		/// total, and ReturnedCount from how many records that response contains.
		/// </summary>
		public int ReturnedCount
		{
			get;
			private set;
		}

		public int TotalCount
		{
			get;
			private set;
		}

		/// <summary>
		/// A null response resets both counts to zero and yields an empty list. Otherwise the
		/// counts and the record list are read from the response, which is expected to be a
		/// DajPacientskySumarKontaktneUdajeVystup.
		/// </summary>
		protected override IList<PreferovanyZdravotnickyPracovnik> GetOwnDataSet(object data)
		{
			if (data == null)
			{
				TotalCount = 0;
				ReturnedCount = 0;

				return new List<PreferovanyZdravotnickyPracovnik>();
			}

			var vystup = data as DajPacientskySumarKontaktneUdajeVystup;

			TotalCount = vystup.CelkovyPocetPreferovanychZPr;
			ReturnedCount = vystup.PocetPreferovanychZPrVOdpovedi;

			return vystup.PreferovaniZdravotnickiPracovnici.ToList();
		}

		/// <summary>
		/// Awaits the code lists before resolving, because resolution searches them. The records in
		/// DataSet are changed in place, so the returned collection and DataSet hold the same
		/// objects.
		/// </summary>
		protected override async Task<FastObservableCollection<PreferovanyZdravotnickyPracovnik>> GetOwnTableFromDataSetAsync()
		{
			await LoadCiselnikyWaitForAsync(true);

			foreach (var item in DataSet)
			{
				ReplaceEmptyAddressFields(item);

				// Entries without a match in the list are kept as they are, because of the ??
				// fallback. For example, an entry with no counterpart in Specializations stays as
				// the record received it.
				item.ZdravotnickaOdbornost = GetFullJruzCodingSchemeEntry(Specializations, item.ZdravotnickaOdbornost, false) ?? item.ZdravotnickaOdbornost;
				if (item?.UdajePzs != null)
				{
					item.UdajePzs.DruhOdbornejCinnosti = GetFullJruzCodingSchemeEntry(OdborneZamerania, item.UdajePzs.DruhOdbornejCinnosti, false) ?? item.UdajePzs.DruhOdbornejCinnosti;
				}
			}

			return new FastObservableCollection<PreferovanyZdravotnickyPracovnik>(DataSet);
		}

		/// <summary>
		/// Resolves the four coded address fields against the region, country, municipality and
		/// postal-code lists, keeping the original when no match is found. A record without Adresa
		/// is left unchanged.
		/// </summary>
		private void ReplaceEmptyAddressFields(PreferovanyZdravotnickyPracovnik item)
		{
			if (item?.Adresa == null)
			{
				return;
			}
			item.Adresa.SamospravnyKraj = GetFullJruzCodingSchemeEntry(this.Kraje, item.Adresa.SamospravnyKraj, false) ?? item.Adresa.SamospravnyKraj;
			item.Adresa.Krajina = GetFullJruzCodingSchemeEntry(this.Krajiny, item.Adresa.Krajina, false) ?? item.Adresa.Krajina;
			item.Adresa.Mesto = GetFullJruzCodingSchemeEntry(this.Obce, item.Adresa.Mesto, false) ?? item.Adresa.Mesto;
			item.Adresa.Psc = GetFullJruzCodingSchemeEntry(this.Pscs, item.Adresa.Psc, false) ?? item.Adresa.Psc;
		}

		/// <summary>
		/// These private lists hold the loaded code lists. AssignCiselniky copies them into the
		/// rows' public properties of the same names.
		/// </summary>
		private ObservableCollection<JruzCodingSchemeEntry> Kraje { get; set; }

		private ObservableCollection<JruzCodingSchemeEntry> Krajiny { get; set; }

		private ObservableCollection<JruzCodingSchemeEntry> Obce { get; set; }

		private ObservableCollection<JruzCodingSchemeEntry> OdborneZamerania { get; set; }

		private ObservableCollection<JruzCodingSchemeEntry> Pscs { get; set; }

		private ObservableCollection<JruzCodingSchemeEntry> Specializations { get; set; }
	}
}
