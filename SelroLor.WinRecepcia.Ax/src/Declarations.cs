/*
 * Declares the COM-visible contracts between the reception program and its COM clients: the
 * interfaces that the Shell and the eHealth connector implement, data-carrier interfaces for
 * patients, users, profiles and code-list entries, host interfaces the caller implements and
 * passes in, event sink interfaces, and the enums used in their signatures. The host interfaces
 * carry data into the .NET side: Shell.Init receives an IAxWinRecHost, Shell.InitUi an
 * IAxMainFormHost, and the connector's Init an IAxEHealthHost. Events flow out through the
 * dispatch-only interfaces, whose fixed DispIds let late-bound clients bind handlers by number.
 * Each interface and event interface has a fixed Guid, so registered clients keep resolving the
 * same type identity.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLor.Wpf.Ax;

namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Event sink for the eHealth connector. It is declared IDispatch-only so scripting and
	/// late-bound clients can receive its events through a connection point. Each event delivers an
	/// EventWrapper, which a client can flag as handled.
	/// </summary>
	[ComVisible( true )]
	[Guid( "BDEE997D-97C9-44D1-AADF-9CCA24C86BF4" )]
	[InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAxEHealthConnectorEvents
	{
		/// <summary>
		/// DispIds 1 and 2 are what late-bound clients bind their handlers to, so renumbering these
		/// members breaks existing sinks.
		/// </summary>
		[DispId( 1 )]
		void RequestCompleted( EventWrapper aEventWrapper );

		[DispId( 2 )]
		void PatientInfoOnCardChanged( EventWrapper aEventWrapper );
	}

	/// <summary>
	/// No InterfaceType is given, so it is exposed with the default dual interface, callable both
	/// early-bound and through IDispatch.
	/// </summary>
	[ComVisible( true )]
	[Guid( "A78A1687-A86D-4B57-B2D1-F39B6482A865" )]
	public interface IAxEHealthConnector
	{
		ActionCenter ActionCenter { get; }
		IAxEHealthCryptoController CryptoController { get; }

		[Description( "True, ak JRÚZ ID na karte ePZP je rovnaký ako JRÚZ ID prihláseného pracovníka." )]
		bool DoZPrJruzCodesMatch { get; }
		bool HasHealthProInfo { get; }
		bool IsAuthenticated { get; }
		bool IsClientCreated { get; }
		bool IsHealthProCardReady { get; }
		[Description("Neukladá sa do žiadnych nastavení, je to len prevádzkový stav, ktorý sa zmení po reštarte programu.")]
		bool IsSuspended { get; set; }
		[Description( "Ukladá sa do nastavení (najlepšie nejakých centrálnych), na čo potrebuje IAxEHealthHost." )]
		bool IsSuspendedPerUser { get; set; }
		[Description( "Obdoba pôvodného IsEHealthOn.\nČi má program používať/volať služby eZdravia." )]
		bool ShallUseEHealth { get; set; }
		bool ShallUseEHealthAndNotSuspended { get; }
		SecurityType SecurityType { get; set; }
		
		[Description( "Obdoba pôvodného IsEHealthWsAvailable.\nČi sa dajú používať služby eZdravia, t.j. či sú zapnuté, nesuspendnuté a či je už ajpoužívateľ prihlásený PIN-om (IsAuthenticated == true).\nAk je vložená karta, nie je suspend a je v stave MissingOrInvalidSamlToken, tak vyvolá zadanie PIN-u." )]
		bool CanUseEHealth();
		[Description("Správa zobrazená aj ako tooltip akčného centra popisujúca stav autentifikácie.")]
		string GetAuthenticationStateMessage();
		/// <summary>
		/// Takes the Shell instance and a caller-implemented IAxEHealthHost. The host's
		/// ShallUseEHealth, IsSuspendedPerUser and SecurityType have the same names and types as
		/// properties on this interface.
		/// </summary>
		void Init( Shell shell, IAxEHealthHost eHealthHost );
		bool HasValidNcziCertificates();
		void HideActionCenter();

		[Description( "Nastavenie práve prihláseného lekára.\nAk sa z nejakého dôvodu nepodarí automatické nastavenie po prihlásení do programu, dá sa vyvolať touto metódou." )]
		void InitializeHealthProInfo( string aHealthProCode, string aDepartmentCode );
		
		[Description("Prihlásenie sa do webových služieb eZdravia vyžiadaním SAML token-u.")]
		void LoginToWebService();

		[Description( "Načíta z číselníkovej DB JRÚZ ID pre zadaný OÚPZS P-kód." )]
		string LoadOupzsJruzId( string aDepartmentCode );
		
		[Description( "Vypýta cez webové služby eZdravia JRÚZ ID pre zadaný ZPr A-kód." )]
		string QueryZPrJruzId( string aHealthProCode );
		void SaveUnknownOupzsJruzId( string aJruzId, string aDepartmentCode, string aName );
		void SaveUnknownZPrJruzId( string aJruzId, string aHealthProCode, string aName );
		
		[Description( "Upovedomí EH klienta, že request s daným MessageGuid je spracovaný klientskou aplikáciou, čo spôsobí, že EH klient odstráni tento request zo svojej tabuľky všetkých request-ov.\nSúvisiace: metóda RaiseUnhandledEventsAsync() [.NET only]: EH klient vyvolá event Completed pre všetky request-y v databáze v stave Responded." )]
		bool SetRequestHandled( string aMessageGuid );
		void ShowActionCenter();
		
		[Description( "Zapne/vypne používanie služieb (komunikuje s používateľom)." )]
		void ToggleOnOff();
		
		/// <summary>
		/// Reports the outcome as a JruzCodesState value and returns the error text through an out
		/// parameter, which COM callers receive as an output argument.
		/// </summary>
		JruzCodesState TryInitializeHealthProInformations( string aHealthProCode, string aDepartmentCode, out string outErrorMessage );
		
		string ZPrJruzId { get; }
		string ZPrJruzIdOnCard { get; }

		JruzCsEntry ChooseAlergen();
		JruzCsEntry ChooseAtc();
		JruzCsEntry ChooseMedicalHelper();

		/// <summary>
		/// The optional parameters have defaults so COM callers may omit them: the interval type
		/// defaults to DoplnkoveOrdinacneHodiny (value 2), and the owner window is passed as an int
		/// handle with a default of 0. refExtId is passed by reference so the method can hand a
		/// value back in it.
		/// </summary>
		bool ShowNewAppointment(
			int aObjednanieId,
			string aDateTime,
			string aNote,
			int aPatientId,
			string aPatientBirthYear,
			string aPatientLastName,
			string aPatientFirstName,
			string aPatientPhone,
			string aPatientEmail,
			ref string refExtId,
			EHealthTypCasovehoIntervalu aIntervalType = EHealthTypCasovehoIntervalu.DoplnkoveOrdinacneHodiny,
			bool aShellSendNotification = false,
			int aOwnerHwnd = 0 );

		bool ShowChangeAppointment(
			int aObjednanieId,
			string aDateTime,
			string aExtId,
			int aOwnerHwnd = 0 );

		bool ShowCloseAppointment(
			int aObjednanieId,
			string aExtId,
			int aOwnerHwnd = 0 );

		void ShowAppointmentsRegistration();
	}


	/// <summary>
	/// Implemented by the COM caller, not by .NET code. Its members share their names and types
	/// with properties on IAxEHealthConnector.
	/// </summary>
	[ComVisible( true )]
	[Guid( "D67DD8D8-BB2E-4532-8960-9F76FC4C1C84" )]
	public interface IAxEHealthHost
	{
		bool ShallUseEHealth { get; set; }
		bool IsSuspendedPerUser { get; set; }
		string InstallationId { get; }
		SecurityType SecurityType { get; set; }
	}


	[ComVisible( true )]
	[Guid( "C87E15B9-4735-48E8-80F1-8BF27714A203" )]
	public interface IAxEHealthCryptoController
	{
		string GetHealthProfessionalIdentifier();
		string SignXmlDocumentByHealthProfessional( string aXmlToBeSigned );
		/// <summary>
		/// aAskForPin defaults to true, so callers that omit the argument get the PIN-asking
		/// variant.
		/// </summary>
		string GetPatientPresenceConfirmation( bool aAskForPin = true );
	}


	/// <summary>
	/// Implemented by the caller's main form. Shell.InitUi builds its UiProxy from this host and
	/// passes the proxy's InsurerLimitsWatcher area into the InsurerLimitsWatcher it creates. Hwnd
	/// is an int so it can cross COM as a plain number.
	/// </summary>
	[ComVisible( true )]
	[Guid( "184DE098-F8A3-4B79-92EC-3B282F279668" )]
	public interface IAxMainFormHost
	{
		bool AreMainQuickActionsExpandedIniValue { get; set; }
		WpfArea BottomBarWpfArea { get; }
		WpfArea InsurerLimitsWatcherWpfArea { get; }
		int Hwnd { get; }
	}

	/// <summary>
	/// Plain property bag for patient data. Every member except FullName has a setter, so COM
	/// callers can both read and fill it.
	/// </summary>
	[ComVisible( true )]
	[Guid( "DCF08537-5B44-4823-ABD7-65CCC4218E8E" )]
	public interface IAxPatient
	{
		string ProviderId { get; set; }
		string ProviderAbbreviation { get; set; }
		int Id { get; set; }
		int InsureeId { get; set; }
		int CentralId { get; set; }

		string Tag { get; set; }

		bool IsSelected { get; set; }
		string FirstName { get; set; }
		string LastName { get; set; }
		string TitleAfter { get; set; }
		string TitleBefore { get; set; }
		DateTime BirthDate { get; set; }
		string BirthNumber { get; set; }
		string Sex { get; set; }
		string Street { get; set; }
		string Town { get; set; }
		string ZipCode { get; set; }
		string Note { get; set; }
		string Occupation { get; set; }
		string EmployerAddress { get; set; }
		string EmployerTown { get; set; }
		string EmployerZipCode { get; set; }
		string InsurerCode { get; set; }
		string HomePhone { get; set; }
		string WorkPhone { get; set; }
		string Mobile { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
		string CardNumber { get; set; }

		bool IsOwnPatient { get; set; }
		string FullName { get; }
	}

	/// <summary>
	/// Implemented by Shell. Init must come before the other calls. InitUi must run before the
	/// Show/Hide methods, because Shell forwards those to its UiProxy without a null check.
	/// DeinitUi drops the proxy, so after it another InitUi is needed.
	/// </summary>
	[ComVisible( true )]
	[Guid( "71270D61-ED85-4C11-992B-84466EB2EBA7" )]
	public interface IAxShell
	{
		void Init( IAxWinRecHost aWinRecHost );
		void Deinit();
		/// <summary>
		/// The DbDialect value is cast numerically to the base class's connection type, so the two
		/// enums must keep matching numbers.
		/// </summary>
		void SetLinkedDbPath( string aLinkedDbPath, DbDialect aSharedDbDialect );
		void ChangeWorkingProfile( int aNewId );
		/// <summary>
		/// The role is resolved by aRoleType in Shell.LoginAsync.
		/// </summary>
		void Login( int aUserId, int aRoleId, Model.RoleType aRoleType, int aWorkingProfileId, string aTitleBefore = null, string aTitleAfter = null );

		ActionCenter ActionCenter { get; }
		bool IsToastsWindowAllowed { get; set; }
		void ShowMainActionCenter();
		void HideMainActionCenter();
		void ShowUserAccountInfo();
		void HideUserAccountInfo();
		
		InsurerLimitsWatcher InsurerLimitsWatcher { get; }

		void InitUi( IAxMainFormHost aMainFormHost );
		void DeinitUi();
	}

	/// <summary>
	/// Raised by Shell when an action's launch arguments contain "&amp;target=host". This lets the
	/// COM host handle the action itself instead of the base shell.
	/// </summary>
	[ComVisible( true )]
	[InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	[Guid( "891C9955-96CC-4072-9108-76728B60E722" )]
	public interface IAxShellEvents
	{
		[DispId( 1 )]
		void ActionTriggered( string aSourceId, string aLaunchArgs );
	}

	/// <summary>
	/// Supplies paths and web-service settings from the caller. Shell.Init stores it and passes
	/// AppPath to the base initialization.
	/// </summary>
	[ComVisible( true )]
	[Guid( "F0F55D1A-B13A-4DD5-B715-10362533374E" )]
	public interface IAxWinRecHost
	{
		string AppPath { get; }
		string LinkedDbPath { get; }
		string LocalDbPath { get; }

		bool WsInternalUsage { get; }
		string WsInternalUsageUrl { get; }
		string WsProxy { get; }
		bool WsShallUse { get; }
	}

	/// <summary>
	/// Change notifications that identify a row by table name and integer id, for adds, updates and
	/// deletes.
	/// </summary>
	[ComVisible( true )]
	[Guid( "660FAF43-2530-42FF-9D1F-7CA5500B1BAF" )]
	public interface IAxTableMessaging
	{
		void ItemAdded( string tableName, int id );
		void ItemUpdated( string tableName, int id );
		void ItemDeleted( string tableName, int id );
	}

	[ComVisible( true )]
	[Guid( "1B84CA31-BC73-4173-9CC1-F8849AC92AC8" )]
	public interface IAxUser
	{
		string Email { get; set; }
		string FirstName { get; set; }
		string HomePhone { get; set; }
		int Id { get; set; }
		string LastName { get; set; }
		string Mobile { get; set; }
		string TitleAfter { get; set; }
		string TitleBefore { get; set; }
		string WorkPhone { get; set; }
	}

	/// <summary>
	/// Items is exposed as a non-generic IEnumerable, which COM can marshal as an enumerable
	/// collection.
	/// </summary>
	[ComVisible( true )]
	[Guid( "73280EEE-BF63-4834-9B2C-47C08AAB76EF" )]
	public interface IAxUsers
	{
		int Count { get; }
		IEnumerable Items { get; }

		void Add( User aItem );
		void Clear();
		void Remove( User aItem );
		void RemoveAt( int aIndex );
	}

	[ComVisible( true )]
	[Guid( "F79DB837-7839-4952-96D9-3E58649C9092" )]
	public interface IAxHealthProSpecialization
	{
		int Id { get; set; }
		string Code { get; set; }
		string Description { get; set; }
		string DisplayName { get; set; }
	}

	[ComVisible( true )]
	[Guid( "0305F7E0-9E4F-41C0-9714-0582FD3D8ADC" )]
	public interface IAxHealthProProfile
	{
		string ACode { get; set; }
		int Id { get; set; }
		string PCode { get; set; }
		string ShortName { get; set; }
		/// <summary>
		/// Holds the specialization object itself rather than an id, so COM callers work with the
		/// nested object directly.
		/// </summary>
		HealthProSpecialization Specialization { get; set; }
		int UserId { get; set; }

		string OupzsJruzId { get; set; }
		string ZPrJruzId { get; set; }
	}

	/// <summary>
	/// Dispatch-only event sink for the insurer limits watcher. It carries the insurers' settings
	/// as a single string together with the null-code-count flag.
	/// </summary>
	[ComVisible( true )]
	[Guid( "ECE6989F-43A3-4D86-9875-924D900836AE" )]
	[InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAxInsuranceLimitsWatcherEvents
	{
		[DispId( 1 )]
		void InsurersSettingsChanged( string aInsurersSettings, bool aShallShowNullCodeCount );
	}

	[ComVisible( true )]
	[Guid( "AE0A0BAF-2A71-4A01-B225-5E91008D97CB" )]
	public interface IAxInsuranceLimitsWatcher
	{
		bool IsEnabled { get; set; }

		bool IsVisible { get; set; }

		string ConnectionString { get; set; }

		DateTime CurrentDate { get; set; }

		bool IsToolbarVisible { get; set; }

		bool ShallShowNullCodeCount { get; set; }

		/// <summary>
		/// Returns both values through out parameters, matching the arguments of the
		/// InsurersSettingsChanged event.
		/// </summary>
		void FillInsurersSettings( out string aInsurers, out bool aShallShowNullCodeCount );

		void Refresh();

		void SetInsurer( string aCode, string aName, int aMonthLimit );
		
		void ShowMonth( int aYear, int aMonth );
	}

	/// <summary>
	/// EventsMonitor reads IsHandled on every timer tick. While it is false, the event is raised
	/// again; once it becomes true, the next tick removes the event from monitoring.
	/// </summary>
	[ComVisible( true )]
	[Guid( "1A7DA479-E278-4FD5-9A28-37A06AD23760" )]
	public interface IAxEventWrapper
	{
		[Description( "Ak je True, prestane sa tento event reraisovať z EventsMonitor-a každých n sekúnd." )]
		bool IsHandled { get; set; }

		object Data { get; }
	}

	/// <summary>
	/// DispId 0 makes the indexer the default member, so index syntax works in late-bound clients.
	/// DispId -4 marks GetEnumerator as the enumerator member, which lets For Each-style iteration
	/// work.
	/// </summary>
	[ComVisible(true)]
	[Guid( "2793FCA8-395A-43F8-A209-BCAC9FF5E6C6" )]
	public interface IAxJruzCsEntries
	{
		int Count { get; }

		[DispId( 0 ), IndexerName( "_Default" )]
		JruzCsEntry this[ int index ] { get; }

		[DispId( -4 )]
		IEnumerator GetEnumerator();

		void Add( JruzCsEntry aItem );
		void Clear();
		void Remove( JruzCsEntry aItem );
		void RemoveAt( int aIndex );
	}

	/// <summary>
	/// Every property has a fixed DispId from 1 to 7, so late-bound callers bind to the numbers and
	/// reordering the members is harmless.
	/// </summary>
	[ComVisible( true )]
	[Guid( "0F616C43-22EF-4625-B00B-F0725AE49565" )]
	public interface IAxJruzCsEntry
	{
		[DispId( 1 )]
		string Abbreviation { get; set; }

		[DispId( 2 )]
		string Description { get; set; }

		[DispId( 3 )]
		string DisplayName { get; set; }

		[DispId( 4 )]
		string Oid { get; set; }

		[DispId( 5 )]
		string SchemeName { get; set; }

		[DispId( 6 )]
		string Value { get; set; }

		[DispId( 7 )]
		int Version { get; set; }
	}

	[ComVisible( true )]
	[Guid( "1A529B03-C0D8-4DFE-AA7B-832DC4AAEDD6" )]
	public interface IAxWebServicesConnector
	{
		/// <summary>
		/// Creates an account with given name on the web services side
		/// </summary>
		/// <returns>a newly generated Id of the account</returns>
		string CreateAccount(string aName);

		void DeleteAccount(string aAccountId);

		void CreateBooking(string aAccountId, DateTime aBookingDateTime, string aBookingId);

		void ReserveBooking(string aAccountId, string aBookingId, DateTime aReservationDateTime);

		void ReturnBooking(string aAccountId, string aBookingId);

		void FinalizeBooking(string aAccountId, string aBookingId, DateTime aFinalizationDateTime);
	}

	/// <summary>
	/// Starts at 1, so MySql is 1 and Sqlite is 2. These numbers are cast directly to the base
	/// connection-type enum in Shell.SetLinkedDbPath.
	/// </summary>
	[ComVisible( true )]
	public enum DbDialect
	{
		MySql = 1,
		Sqlite
	}

	/// <summary>
	/// Unknown is 0 and therefore the default of an uninitialized value. Ok is the last member,
	/// with value 5.
	/// </summary>
	[ComVisible(true)]
	public enum JruzCodesState
	{
		Unknown,
		UnableToFindOupzsJruzId,
		UnableToFindZPrJruzId,
		UnableToFindSpecializationJruzId,
		OtherError,
		Ok
	}

	/// <summary>
	/// Vpn is 0 and the default, so a host that never sets SecurityType yields Vpn.
	/// </summary>
	[ComVisible( true )]
	public enum SecurityType
	{
		Vpn = default,
		Ssl = 1
	}

	/// <summary>
	/// Values are 0, 1 and 2, in the order declared.
	/// </summary>
	[ComVisible( true )]
	public enum EHealthTypCasovehoIntervalu
	{
		OtvaracieHodiny = default,
		OrdinacneHodiny,
		DoplnkoveOrdinacneHodiny
	}
}
