/*
 * Exposes the reception shell to COM as a creatable object and adapts COM calls onto the async
 * base shell. It does this by running the work synchronously and logging failures instead of
 * returning them. The constructor prepares the dispatcher helper and an EventsMonitor. The caller
 * then passes its host through Init, and later its main form through InitUi, before any UI
 * Show/Hide call. EventsMonitor keeps a list of EventWrappers and re-raises every unhandled one on
 * a single 5-second timer until the handler marks it handled. The timer runs only while the list
 * is non-empty: the first add creates it, and removing the last event disposes it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.Utils;
using SelroLor.Utils.Database;
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Ax;
using SelroLor.Wpf.Ax.Dialogs;
using SelroLor.Wpf.Dialogs;
using ActionCenter = SelroLor.Wpf.Ax.ActionCenter;
using WpfActionCenter = SelroLor.Wpf.ActionCenter;
using LibClassBase = SelroLor.WinRecepcia.LibClassBase;
using DialogService = SelroLor.Wpf.Ax.Dialogs.DialogService;

namespace SelroLor.WinRecepcia.Ax
{
	[ComVisible( true )]
	[ClassInterface( ClassInterfaceType.None )]
	[ComSourceInterfaces( typeof( IAxShellEvents ) )]
	[ProgId( "SpWinRecAxShell" )]
	[Guid( "261F3745-BBCA-451A-AF14-5971A140BB44" )]
	public class Shell : WinRecepcia.Shell, IAxShell
	{
		#region Public properties

		/// <summary>
		/// Stays null if creating the monitor threw, since CreateEventsMonitor only logs the
		/// exception.
		/// </summary>
		public EventsMonitor EventsMonitor { get; private set; }

		/// <summary>
		/// Hides the base property with the Ax-specific type. The getter uses as, so it returns
		/// null if the base holds an action center of another type.
		/// </summary>
		public new ActionCenter ActionCenter
		{
			get => base.ActionCenter as ActionCenter;
			protected set => base.ActionCenter = value;
		}

		public InsurerLimitsWatcher InsurerLimitsWatcher { get; private set; }

		#endregion

		#region Internal properties

		internal UiProxy UiProxy { get; private set; }

		#endregion

		#region Private properties

		/// <summary>
		/// Static, so every Shell instance shares one logger. It stays null if creation failed,
		/// which is why every call goes through ?.
		/// </summary>
		private static NLog.Logger Logger { get; set; }

		#endregion

		#region CTOR / initialization

		public Shell() : base()
		{
			// Runs first so that the trace calls in the rest of the constructor have a logger.
			CreateLogger();

			Logger?.Trace( "ctor BEGIN" );

			// MvvmLight's DispatcherHelper records the current thread's dispatcher for later
			// marshaling back to the UI thread, so the Shell should be created on the UI thread.
			DispatcherHelper.Initialize();
			CreateEventsMonitor();

			Logger?.Trace( "ctor END" );
		}

		#endregion

		#region Public methods

		public void AddEventToMonitor( EventWrapper eventWrapper, bool shallRaiseNow )
		{
			EventsMonitor.AddEventToMonitor( eventWrapper, shallRaiseNow );
		}

		/// <summary>
		/// Safe to call repeatedly. Clearing the proxy means a later Show/Hide call needs a fresh
		/// InitUi.
		/// </summary>
		public void DeinitUi()
		{
			UiProxy?.Deinit();
			UiProxy = null;
		}

		public void HideMainActionCenter() => UiProxy.HideMainActionCenter();

		public void HideUserAccountInfo() => UiProxy.HideUserAccountInfo();

		/// <summary>
		/// Loads the profile by id, blocking on the async data service, and hands it to the current
		/// session. Any failure is logged and swallowed, so the COM caller gets no error.
		/// </summary>
		public void ChangeWorkingProfile( int newId )
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );
			try
			{
				WinRecepcia.Model.HealthProProfile hProProfile = AsyncHelpers.RunSync( () => 
					LibClassBase.Locator.DataService.GetHealthProProfileAsync( newId ) );
				CurrentSession.ChangeWorkingProfile( hProProfile );
			}
			catch ( Exception e )
			{
				Logger?.Error( e, $"{MethodBase.GetCurrentMethod().Name}" );
			}
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}

		/// <summary>
		/// Keeps the host in WinRecHost, where other code in the assembly can read it, then runs
		/// the base initialization with the host's AppPath.
		/// </summary>
		public void Init( IAxWinRecHost winRecHost )
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );

			WinRecHost = winRecHost;

			Init( WinRecHost.AppPath );
			
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}
		
		public void InitUi( IAxMainFormHost mainFormHost )
		{
			// The proxy must exist first, because the watcher is built on the proxy's
			// InsurerLimitsWatcher area.
			UiProxy = new UiProxy( mainFormHost, this );
			InsurerLimitsWatcher = new InsurerLimitsWatcher( UiProxy.InsurerLimitsWatcher );
		}

		public void Login( int aUserId, int aRoleId, WinRecepcia.Model.RoleType aRoleType, int aWorkingProfileId, string aTitleBefore = null, string aTitleAfter = null )
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );

			try
			{
				// Blocks until the async login completes. Exceptions are caught below, so a failed
				// login only shows in the log.
				AsyncHelpers.RunSync( () => LoginAsync( aUserId, aRoleType, aWorkingProfileId ) );
			}
			catch ( Exception e )
			{
				Logger?.Error( e, $"{MethodBase.GetCurrentMethod().Name}" );
			}

			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}

		private async Task LoginAsync( int aUserId, WinRecepcia.Model.RoleType aRoleType, int aWorkingProfileId )
		{
			// The as cast yields null if the data service returns a user of another type.
			var user       = await LibClassBase.Locator.DataService.GetUserAsync( aUserId ) as Model.User;
			// SingleOrDefault gives null when no role has this RoleType and throws when more than
			// one does. That exception reaches the catch in Login.
			var role       = LibClassBase.Locator.DataService.Roles.SingleOrDefault( x => x.RoleType == aRoleType );
			var hProProfile = await LibClassBase.Locator.DataService.GetHealthProProfileAsync( aWorkingProfileId );
			await CurrentSession.LoginAsync( user, role, hProProfile );
		}

		public void SetLinkedDbPath( string aLinkedDbPath, DbDialect aSharedDbDialect )
		{
			// Numeric cast, for example Sqlite (2) becomes the connection-type value 2.
			base.SetLinkedDbPath( aLinkedDbPath, (DbConnectionType)aSharedDbDialect );
		}

		public void ShowMainActionCenter() => UiProxy.ShowMainActionCenter();

		public void ShowUserAccountInfo() => UiProxy.ShowUserAccountInfo();


		/// <summary>
		/// Converts between the caller's 1-based indices and the dialog's 0-based ones. For
		/// example, defaultIndex 1 preselects dialog item 0, and a chosen item 2 returns
		/// resultIndex 3. SendKeys.Flush processes pending keystrokes before the modal dialog
		/// opens. Carriage returns are removed from the definition, so "\r\n" line breaks arrive as
		/// "\n".
		/// </summary>
		public string GetInput( int ownerHwnd, string definition, out string resultCaption, out int resultIndex, 
			string description = "", string caption = "", int defaultIndex = 1 )
		{
			SendKeys.Flush();
			var res = OptionDialog.Show( new IntPtr( ownerHwnd ), definition.Replace( "\r", string.Empty ), description, caption, 
				defaultIndex - 1 );
			resultCaption = res.Caption;
			resultIndex = res.Index + 1;
			return res.Value;
		}

		#endregion

		#region Private methods

		private void CreateEventsMonitor()
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );
			
			try
			{
				EventsMonitor = new EventsMonitor();
			}
			catch ( Exception e )
			{
				Logger?.Error( e, $"{MethodBase.GetCurrentMethod().Name}" );
			}

			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Launch arguments containing "&amp;target=host" are forwarded to the COM host through
		/// ActionTriggered; every other action is left to the base shell.
		/// </summary>
		protected override void ActionClickedMessageReceived( ActionClickedMessage obj )
		{
			if ( obj.LaunchArgs.Contains( "&target=host" ) )
				RaiseActionTriggeredEvent( obj.SourceId, obj.LaunchArgs );
			else
				base.ActionClickedMessageReceived( obj );
		}

		protected override void CreateActionCenter()
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );

			// The main action center is created with events disabled.
			ActionCenter = GetNewAxActionCenter( "ActionCenter", false );

			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}

		/// <summary>
		/// Routes every action center the base class creates through the Ax subtype, so each one
		/// shares this shell's ToastCenterHandler.
		/// </summary>
		public override WpfActionCenter GetNewActionCenter( string id, bool areEventsEnabled )
		{
			return GetNewAxActionCenter( id, areEventsEnabled );
		}

		private ActionCenter GetNewAxActionCenter( string id, bool areEventsEnabled )
		{
			var actCenter = new ActionCenter( id )
			{
				AreEventsEnabled = areEventsEnabled,
				ToastCenterHandler = ToastCenterHandler
			};
			return actCenter;
		}

		protected override WinRecepcia.Model.Settings GetSettings()
		{
			// Created lazily on the first call and cached in Settings, so later calls return the
			// same instance.
			return Settings ?? ( Settings = new Settings( this ) );
		}

		protected override void RegisterDialogService()
		{
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} BEGIN" );
			try
			{
				// Registration errors are only logged, so shell initialization continues without a
				// dialog service.
				SimpleIoc.Default.Register<IDialogService, DialogService>();
			}
			catch ( Exception e )
			{
				Logger?.Error( e, $"{MethodBase.GetCurrentMethod().Name} Chyba pri registracii v IoC." );
			}
			Logger?.Trace( $"{MethodBase.GetCurrentMethod().Name} END" );
		}
		
		#endregion

		#region Logger

		private void CreateLogger()
		{
			try
			{
				Logger = LogManager.GetCurrentClassLogger();
			}
			catch ( Exception )
			{
				Debug.WriteLine( $"{GetType().Name}.{MethodBase.GetCurrentMethod().Name}(): Chyba pri vytvarani loggera." );
			}
		}

		#endregion

		#region IShell Members

		/// <summary>
		/// Explicit implementation that forwards the COM property to the base shell's property.
		/// </summary>
		bool IAxShell.IsToastsWindowAllowed
		{
			get => base.IsToastsWindowAllowed;
			set => base.IsToastsWindowAllowed = value;
		}

		internal IAxWinRecHost WinRecHost { get; private set; }

		#endregion
	}

	/// <remarks>
	/// conforms to => rule: use only one timer for regular monitoring
	/// </remarks>
	public class EventsMonitor
	{
		/// <summary>
		/// 5000 ms, so unhandled events are re-raised every 5 seconds.
		/// </summary>
		private const int MonitorIntervalMillis = 5000;
		/// <summary>
		/// Exists only while the list is non-empty. The first add creates it, and removing the last
		/// event disposes it and sets it to null.
		/// </summary>
		private System.Timers.Timer _timer;
		private readonly System.Collections.Generic.IList<EventWrapper> _collection;
		/// <summary>
		/// Guards both the list and the timer's creation and disposal, which run on the timer's
		/// thread-pool thread as well as the caller's.
		/// </summary>
		private readonly object _collectionLock = new object();

		#region CTOR / Dispose

		public EventsMonitor()
		{
			CreateLogger();

			_collection = new System.Collections.Generic.List<EventWrapper>();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Disables the timer for the duration of the pass, so a slow pass cannot overlap the next
		/// Elapsed. Handled events are collected and removed after the loop, because changing the
		/// list inside the foreach would invalidate its enumerator. Example: with three events of
		/// which one is handled, two are re-raised and one is removed, then the timer restarts. If
		/// all three are handled, the last removal disposes the timer and the finally block skips
		/// re-enabling it.
		/// </summary>
		private void Timer_Elapsed( object sender, System.Timers.ElapsedEventArgs e )
		{
			string method = $"{MethodBase.GetCurrentMethod().Name}";
			Logger?.Trace( $"{method} BEGIN" );

			_timer.Enabled = false;
			try
			{
				var forRemoval = new System.Collections.Generic.List<EventWrapper>();

				lock ( _collectionLock )
				{
					Logger?.Debug( $"{method} Events count = {_collection.Count}" );

					foreach ( var ew in _collection )
					{
						if ( !ew.IsHandled )
						{
							Logger?.Debug( $"{method} {ew.Id} Reraising event" );
							// Runs the raise callback while holding the lock, on the timer's
							// thread.
							ew.RaiseAction.Invoke( ew );
						}
						else
						{
							Logger?.Debug( $"{method} {ew.Id} Adding event for removal" );
							forRemoval.Add( ew );
						}
					}
				}

				Logger?.Debug( $"{method} Removing count = {forRemoval.Count}" );
				foreach ( var ew in forRemoval )
				{
					Logger?.Debug( $"{method} {ew.Id} Removing event" );
					RemoveEventFromMonitor( ew );
				}
			}
			finally
			{
				if ( _timer != null )
				{
					_timer.Enabled = true;
				}
			}

			Logger?.Trace( $"{method} END" );
		}

		#endregion

		#region Public methods

		/// <returns><c>false</c> - event wasn't added because it's null; otherwise <c>true</c></returns>
		public bool AddEventToMonitor( EventWrapper eventWrapper, bool shallRaiseNow )
		{
			string method = $"{MethodBase.GetCurrentMethod().Name}";
			Logger?.Trace( $"{method} BEGIN" );

			// A null wrapper is rejected before the lock, and the method reports it by returning
			// false.
			if ( eventWrapper == null )
			{
				Logger?.Debug( $"{method} Not adding, null EventWrapper instance." );
				return false;
			}

			lock ( _collectionLock )
			{
				Logger?.Debug( $"{method} {eventWrapper.Id} Adding event" );
				// The list accepts duplicates. The same wrapper added twice is raised twice per
				// tick and needs two removals.
				_collection.Add( eventWrapper );

				// Only the add that takes the count from 0 to 1 creates and starts the timer.
				if ( _collection.Count == 1 )
				{
					_timer = new System.Timers.Timer
					{
						Interval = MonitorIntervalMillis
					};
					_timer.Elapsed += Timer_Elapsed;
					Logger?.Debug( $"{method} Starting events monitor timer." );
					_timer.Enabled = true;
				}
			}

			// The immediate raise happens outside the lock, on the caller's thread.
			if ( shallRaiseNow )
			{
				Logger?.Debug( $"{method} {eventWrapper.Id} Raising event (on adding)" );
				eventWrapper.RaiseAction.Invoke( eventWrapper );
			}

			Logger?.Trace( $"{method} END" );

			return true;
		}

		/// <summary>
		/// Returns true whether or not the wrapper was in the list. List.Remove removes only the
		/// first occurrence.
		/// </summary>
		public bool RemoveEventFromMonitor( EventWrapper eventWrapper )
		{
			string method = $"{MethodBase.GetCurrentMethod().Name}";
			Logger?.Trace( $"{method} BEGIN" );
			
			lock ( _collectionLock )
			{
				Logger?.Debug( $"{method} {eventWrapper.Id} Removing event" );
				_collection.Remove( eventWrapper );

				// Stops and disposes the timer once the list is empty. Any exception is logged so
				// the removal itself still completes.
				if ( _collection.Count == 0 && _timer != null )
				{
					Logger?.Debug( $"{method} Stopping events monitor timer." );
					try
					{
						_timer.Elapsed -= Timer_Elapsed;
						_timer.Enabled = false;
						_timer.Dispose();
						_timer = null;
					}
					catch ( Exception e )
					{
						Logger?.Error( e, method ?? "" );
					}
				}
			}

			Logger?.Trace( $"{method} END" );

			return true;
		}

		#endregion

		#region Logger

		/// <summary>
		/// Static and shared by all monitors. It stays null if creation failed, hence the ?. calls.
		/// </summary>
		private static NLog.Logger Logger { get; set; }

		private void CreateLogger()
		{
			try
			{
				Logger = LogManager.GetCurrentClassLogger();
			}
			catch ( Exception )
			{
				Debug.WriteLine( $"{GetType().Name}.{MethodBase.GetCurrentMethod().Name}(): Chyba pri vytvarani loggera." );
			}
		}

		#endregion
	}
}
