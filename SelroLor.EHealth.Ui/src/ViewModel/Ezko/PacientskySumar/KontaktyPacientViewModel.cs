/*
 * Presents a patient's contact details (address parts, phone, email, note and record identifiers)
 * held in an InformacieOPacientovi model, and saves them through the service. Every setter writes
 * straight into the model, creating the nested address or contact object on first write, and
 * raises a change notification only when the value differs. The region, country, town and
 * postal-code lists are loaded through one shared task: OnArriveAsync starts it without waiting,
 * and LoadDataAsync waits for it. Once the lists are loaded, the address entries are swapped for
 * the matching full entries from those lists. OnSaveAsync gives a new record an external id before
 * writing it.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Params;
using GalaSoft.MvvmLight.Threading;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
	public class KontaktyPacientViewModel : ItemViewModelBase<InformacieOPacientovi>
	{
		/// <summary>
		/// SetData dispatches its work to the UI thread, so when constructed off that thread the
		/// model and the property notifications may arrive after the constructor returns.
		/// </summary>
		public KontaktyPacientViewModel(DajPacientskySumarKontaktneUdajeVystup data)
			: base(data)
		{
			SetData(data);
			IsNew = false;
		}

		protected bool AreCodingSchemesLoaded { get; set; } = false;

		/// <summary>
		/// Shared between OnArriveAsync, which only starts the load, and AssignDataAsync, which
		/// awaits it. It is null when no load has been started or after a load has been awaited
		/// successfully.
		/// </summary>
		private Task _codingSchemesLoadingTask = null;

		public JruzEntity PatientJruz { get => PropertyHelper.Get<JruzEntity>(); set => PropertyHelper.Set(value); }

		public ObservableCollection<JruzCodingSchemeEntry> Kraje { get; set; }
		public ObservableCollection<JruzCodingSchemeEntry> Krajiny { get; set; }
		public ObservableCollection<JruzCodingSchemeEntry> Obce { get; set; }
		public ObservableCollection<JruzCodingSchemeEntry> Pscs { get ; set ; }

		public async Task AssignDataAsync ( )
		{
			await LoadCiselnikyWaitForAsync ( shallWait: true );
			// Each address entry is replaced by the matching entry from its loaded list. When the
			// lookup returns null, the current value is kept.
			SamospravnyKraj = SectionViewModelBase.GetFullJruzCodingSchemeEntry ( Kraje , SamospravnyKraj ) ?? SamospravnyKraj;
			Krajina = SectionViewModelBase.GetFullJruzCodingSchemeEntry ( Krajiny , Krajina ) ?? Krajina;
			Mesto = SectionViewModelBase.GetFullJruzCodingSchemeEntry ( Obce , Mesto ) ?? Mesto;
			Psc = SectionViewModelBase.GetFullJruzCodingSchemeEntry ( Pscs , Psc ) ?? Psc;
		}

		private async Task LoadCiselnikyWaitForAsync( bool shallWait )
		{
			// A new load starts only if the lists are not yet loaded and no load is pending, or
			// the pending one has faulted. For example, OnArriveAsync starts the task, and a later
			// AssignDataAsync finds it non-null and not faulted, so it awaits that same task
			// instead of loading twice.
			if ( AreCodingSchemesLoaded == false && ( _codingSchemesLoadingTask == null || _codingSchemesLoadingTask.IsFaulted ) )
			{
				_codingSchemesLoadingTask = LoadCiselnikyAsync ( );
			}
			if ( shallWait == true && _codingSchemesLoadingTask != null )
			{
				// A failed load rethrows here; the task is then kept until the next call replaces
				// it with a new load, and AreCodingSchemesLoaded stays false.
				await _codingSchemesLoadingTask;
				// After a successful await, AreCodingSchemesLoaded is true, so later calls neither
				// start nor await anything.
				_codingSchemesLoadingTask = null;
			}
		}

		private async Task LoadCiselnikyAsync( )
		{
			try
			{
				// Each list is fetched only while it is null or empty, so a retry after a partial
				// failure skips the lists that were already filled. Each list is replaced by a new
				// collection sorted by DisplayName.
				if ( Kraje == null || Kraje.Count == 0 )
				{
					// If Database does not implement IEHealthCodingSchemeDataProviderEx, the cast
					// throws, and the catch block logs the exception and rethrows it.
					var allKraje = await ( ( IEHealthCodingSchemeDataProviderEx ) Database ).DajKrajeAsync ( );
					Kraje = new ObservableCollection<JruzCodingSchemeEntry> ( allKraje.OrderBy ( x => x.DisplayName ) );
				}
				if ( Krajiny == null || Krajiny.Count == 0 )
				{
					var allKrajiny = await ( ( IEHealthCodingSchemeDataProviderEx ) Database ).DajKrajinyAsync ( );
					Krajiny = new ObservableCollection<JruzCodingSchemeEntry> ( allKrajiny.OrderBy ( x => x.DisplayName ) );
				}
				if ( Obce == null || Obce.Count == 0 )
				{
					var allObce = await ( ( IEHealthCodingSchemeDataProviderEx ) Database ).DajObceAsync ( );
					Obce = new ObservableCollection<JruzCodingSchemeEntry> ( allObce.OrderBy ( x => x.DisplayName ) );
				}
				if ( Pscs == null || Pscs.Count == 0 )
				{
					var allPscs = await ( ( IEHealthCodingSchemeDataProviderEx ) Database ).DajPscAsync ( );
					Pscs = new ObservableCollection<JruzCodingSchemeEntry> ( allPscs.OrderBy ( x => x.DisplayName ) );
				}

				// This is reached only after all four lists are filled, so any failure leaves the
				// flag false and allows a later call to start a new load.
				AreCodingSchemesLoaded = true;
			}
			catch ( Exception ex )
			{
				SectionViewModelBase.Logger?.Error ( ex , nameof ( LoadCiselnikyAsync ) );
				throw;
			}
			
		}

		/// <summary>
		/// Every getter reads through Model, so after the model is replaced all bound properties
		/// must be re-announced, including the read-only calculated ones.
		/// </summary>
		private void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged ( nameof ( Ulica ) );
			RaisePropertyChanged ( nameof ( CisloPopisne ) );
			RaisePropertyChanged ( nameof ( Mesto ) );
			RaisePropertyChanged ( nameof ( Krajina ) );
			RaisePropertyChanged ( nameof ( SamospravnyKraj ) );
			RaisePropertyChanged ( nameof ( Psc ) );

			RaisePropertyChanged ( nameof ( ExtIdZaznamu ) );
			RaisePropertyChanged ( nameof ( IdZaznamu ) );
			RaisePropertyChanged ( nameof ( DatumZaznamenania ) );
			RaisePropertyChanged ( nameof ( LenNaCitanie ) );
			RaisePropertyChanged ( nameof ( Poznamka ) );
			RaisePropertyChanged ( nameof ( Telefon ) );
			RaisePropertyChanged ( nameof ( Email ) );
		}

		#region AdresaPodObjekty
		public string Ulica
		{
			get => Model?.Adresa?.Ulica;
			set
			{
				// With no model there is nowhere to store the value, so the assignment is silently
				// dropped.
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.Ulica != value )
				{
					Model.Adresa.Ulica = value;
					RaisePropertyChanged ( nameof ( Ulica ) );
				}
			}
		}

		public string CisloPopisne
		{
			get => Model?.Adresa?.CisloPopisne;
			set
			{
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.CisloPopisne != value )
				{
					Model.Adresa.CisloPopisne = value;
					RaisePropertyChanged ( nameof ( CisloPopisne ) );
				}
			}
		}

		public JruzCodingSchemeEntry? Mesto
		{
			get => Model?.Adresa?.Mesto;
			set
			{
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.Mesto != value )
				{
					Model.Adresa.Mesto = value;
					RaisePropertyChanged ( nameof ( Mesto ) );
				}
			}
		}

		public JruzCodingSchemeEntry? Krajina
		{
			get => Model?.Adresa?.Krajina;
			set
			{
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.Krajina != value )
				{
					Model.Adresa.Krajina = value;
					RaisePropertyChanged ( nameof ( Krajina ) );
				}
			}
		}

		public JruzCodingSchemeEntry? SamospravnyKraj
		{
			get => Model?.Adresa?.SamospravnyKraj;
			set
			{
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.SamospravnyKraj != value )
				{
					Model.Adresa.SamospravnyKraj = value;
					RaisePropertyChanged ( nameof ( SamospravnyKraj ) );
				}
			}
		}

		public JruzCodingSchemeEntry? Psc
		{
			get => Model?.Adresa?.Psc;
			set
			{
				if ( EnsureAddressExists ( ) == false ) return;
				if ( Model.Adresa.Psc != value )
				{
					Model.Adresa.Psc = value;
					RaisePropertyChanged ( nameof ( Psc ) );
				}
			}
		}

		/// <summary>
		/// Returns false only when EnsureModelExists does, and otherwise guarantees a non-null
		/// Adresa, creating an empty one on the first address write.
		/// </summary>
		private bool EnsureAddressExists( )
		{
			if ( EnsureModelExists ( ) == false ) return false;

			if ( Model.Adresa == null )
			{
				Model.Adresa = new Adresa ( );
			}
			return true;
		}
		#endregion
		#region PacientskySumarKontaktneUdajeBaseProperties

		public JruzExtId ExtIdZaznamu
		{
			// A null model yields the default id, which OnSaveAsync treats as "no id assigned
			// yet".
			get => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.ExtIdZaznamu ?? default;
			set
			{
				if ( EnsureModelExists ( ) == false ) return;
				var obj = Model as PacientskySumarKontaktneUdajeBase;
				if ( obj.ExtIdZaznamu != value )
				{
					obj.ExtIdZaznamu = value;
					RaisePropertyChanged ( nameof ( ExtIdZaznamu ) );
				}
			}
		}

		public Int64? IdZaznamu
		{
			get => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.IdZaznamu;
			set
			{
				if ( EnsureModelExists ( ) == false ) return;
				var obj = Model as PacientskySumarKontaktneUdajeBase;
				if ( obj.IdZaznamu != value )
				{
					obj.IdZaznamu = value;
					RaisePropertyChanged ( nameof ( IdZaznamu ) );
				}
			}
		}

		public DateTime? DatumZaznamenania
		{
			// Read-only, so it changes on screen only when RaiseAllPropertiesChanged runs after
			// new data is set.
			get => PropertyHelper.Calculated( ( ) => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.DatumZaznamenania );
		}

		public bool? LenNaCitanie
		{
			get => PropertyHelper.Calculated( ( ) => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.LenNaCitanie );
		}

		public string Poznamka
		{
			get => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.Poznamka;
			set
			{
				if ( EnsureModelExists ( ) == false ) return;
				var obj = Model as PacientskySumarKontaktneUdajeBase;
				if ( obj.Poznamka != value )
				{
					obj.Poznamka = value;
					RaisePropertyChanged ( nameof ( Poznamka ) );
				}
			}
		}

		#region KontaktneInformacie
		public string Telefon
		{
			get => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.KontaktneInformacie?.Telefon;
			set
			{
				// Ensures KontaktneInformacie exists before the comparison below dereferences it.
				if ( EnsureContactInformationsExist ( ) == false ) return;
				 
				if ( (( PacientskySumarKontaktneUdajeBase ) Model).KontaktneInformacie.Telefon != value )
				{
					( ( PacientskySumarKontaktneUdajeBase ) Model ).KontaktneInformacie.Telefon = value;
					RaisePropertyChanged ( nameof ( Telefon ) );
				}
			}
		}

		public string Email
		{
			get => ( ( PacientskySumarKontaktneUdajeBase ) Model )?.KontaktneInformacie?.Email;
			set
			{
				if ( EnsureContactInformationsExist ( ) == false ) return;

				if ( ( ( PacientskySumarKontaktneUdajeBase ) Model ).KontaktneInformacie.Email != value )
				{
					( ( PacientskySumarKontaktneUdajeBase ) Model ).KontaktneInformacie.Email = value;
					RaisePropertyChanged ( nameof ( Email ) );
				}
			}
		}

		/// <summary>
		/// Same pattern as EnsureAddressExists, applied to the contact-information object of the
		/// model.
		/// </summary>
		private bool EnsureContactInformationsExist ( )
		{
			if ( EnsureModelExists ( ) == false ) return false;

			if ( ( ( PacientskySumarKontaktneUdajeBase ) Model ).KontaktneInformacie == null )
			{
				( ( PacientskySumarKontaktneUdajeBase ) Model ).KontaktneInformacie = new KontaktneInformacie ( );
			}
			return true;
		}
		#endregion

		#endregion

		public override void SetData ( object data )
		{
			// base.SetData and the notifications run together on the UI thread, so bindings never
			// see the new model without the refresh.
			DispatcherHelper.CheckBeginInvokeOnUI ( ( ) =>
			{
				base.SetData ( data );
				RaiseAllPropertiesChanged ( );
			} );
			
		}

		protected override InformacieOPacientovi GetModelFromData ( object data )
		{
			// Returns null when data is not a DajPacientskySumarKontaktneUdajeVystup.
			InformacieOPacientovi model = ( data as DajPacientskySumarKontaktneUdajeVystup )?.InformacieOPacientovi;
			return model;
		}

		protected override bool CanEditItem ( )
		{
			// A record with LenNaCitanie set to true cannot be edited, while null or false leaves
			// the decision to the base class.
			return ( base.CanEditItem ( ) == true && LenNaCitanie != true );
		}

		protected override async Task OnSaveAsync ( )
		{
			SectionViewModelBase.Logger?.Trace ( nameof ( OnSaveAsync ) + " BEGIN" );
			IsBusy = true;
			try
			{
				( ( PacientskySumarKontaktneUdajeBase ) Model ).ExtIdZaznamu = ( ( PacientskySumarKontaktneUdajeBase ) Model ).ExtIdZaznamu == default ? JruzExtId.PsKontaktneUdaje ( ) : ( ( PacientskySumarKontaktneUdajeBase ) Model ).ExtIdZaznamu;
				// The line above gives a record with a default ExtIdZaznamu the value
				// JruzExtId.PsKontaktneUdaje() and leaves an existing id unchanged.
				// base.OnSaveAsync runs only when the service reports success.
				if ( await Service.ZapisPacientskySumarInformacieOPacientoviAsync ( Model , PatientJruz ) )
				{
					await base.OnSaveAsync ( );
				}
				else
				{
					// A false result from the service is turned into an exception, so the catch
					// block logs it and the caller sees the save fail.
					throw new Exception ( );
				}
			}
			catch ( Exception ex )
			{
				SectionViewModelBase.Logger?.Error ( ex , $"{nameof ( OnSaveAsync )} THROW" );
				throw;
			}
			finally
			{
				// This runs on success and on failure alike, so the busy indicator is always
				// cleared.
				IsBusy = false;
				SectionViewModelBase.Logger?.Trace ( nameof ( OnSaveAsync ) + " END" );
			}
		}

		public override string Title
		{
			get => "Pacient";
		}

		public override Task LoadDataAsync ( object parameter )
		{
			// Waits for the lists and then normalises the address entries against them.
			return AssignDataAsync ( );
		}

		public override Task OnArriveAsync ( object parameter )
		{
			// Starts loading the lists early without awaiting them, so a later LoadDataAsync can
			// reuse the pending task.
			return LoadCiselnikyWaitForAsync ( shallWait: false );
		}
	}
}
