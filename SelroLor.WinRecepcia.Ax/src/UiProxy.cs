/*
 * Connects the host's main form to WPF. The constructor creates the logger, stores the host and
 * shell, builds the main view model, places the bottom bar and insurer limits watcher into areas
 * the host provides, and subscribes to ChangeViewVisibilityMessage. Each message is matched by
 * view model id to one of four popups (main action center, eHealth action center, user account
 * info, toasts), which is then shown or hidden. Popups are created on first use, owned by the host
 * window handle and inset from its top and bottom. Deinit must be the last call, because it
 * releases the host, shell and view model.
 */
using GalaSoft.MvvmLight.Messaging;
using NLog;
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.View;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Ax;
using SelroLor.WinRecepcia.View;
using SelroLor.WinRecepcia.ViewModel;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;
using UC = SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.View;
namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Proxy objekt pre WPF.
	/// </summary>
	class UiProxy
	{
		#region Constructors & destructors

		/// <summary>
		/// Vytvorí novú inštanciu.
		/// </summary>
		public UiProxy(IAxMainFormHost mainFormHost, Shell shell)
		{
			// The logger is created first so the trace calls below and inside Init can log. If
			// creation fails, Logger stays null and every ?. call simply skips logging.
			CreateLogger();

			Logger?.Trace("ctor BEGIN");

			Init(mainFormHost, shell);

			Logger?.Trace("ctor END");
		}

		/// <summary>
		/// Any exception during setup is logged and swallowed, so the constructor still returns.
		/// Steps after the failing one are skipped, which can leave the view model, areas or
		/// message subscription unset.
		/// </summary>
		private void Init(IAxMainFormHost mainFormHost, Shell shell)
        {
			Logger?.Trace($"{nameof(Init)} BEGIN");

			try
			{
				MainFormHost = mainFormHost;
				Shell = shell;
				// The view model must exist before InitWpfAreas runs, because the bottom bar takes
				// it as its DataContext.
				Vm = new MainViewModel(Shell); 

				InitWpfAreas();
				// Registration is the last step, so if an earlier step throws, no visibility
				// messages are received at all.
				Messenger.Default.Register<ChangeViewVisibilityMessage>(this, ChangeViewVisibilityMessageReceived);
			}
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(Init));
            }

            Logger?.Trace($"{nameof(Init)} END");
		}


		private void InitWpfAreas()
		{
			// The culture is set before any control is created, so new elements pick up the
			// current culture's language.
			SetCulture();
			InitBottomBarArea(MainFormHost.BottomBarWpfArea);
			InitInsurerLimitsWatcherArea(MainFormHost.InsurerLimitsWatcherWpfArea);
		}


		/// <summary>
		/// Unregistering comes first so that no message can arrive while the view model is being
		/// torn down and cleared. Afterwards Vm, Shell and MainFormHost are null, and any handler
		/// or Show/Hide call would fail.
		/// </summary>
		public void Deinit()
        {
			Logger?.Trace($"{nameof(Deinit)} BEGIN");

			Messenger.Default.Unregister<ChangeViewVisibilityMessage>(this, ChangeViewVisibilityMessageReceived);
			MainFormHost = null;
			Shell = null;
			Vm.Deinit();
			Vm = null;

			Logger?.Trace($"{nameof(Deinit)} END");
		}
		#endregion Constructors & destructors


		#region Members

		/// <summary>
		/// Each of these is assigned only by its Init…Area method, and stays null when the host
		/// area has no WPF content.
		/// </summary>
		internal BottomBar BottomBar { get; set; }
		internal UC.InsurerLimitsWatcher InsurerLimitsWatcher { get; set; }

		/// <summary>
		/// Besides holding the content, BottomBarArea feeds DismissableWindowMarginBottom, the
		/// bottom inset used by every popup.
		/// </summary>
		private WpfArea BottomBarArea { get; set; }
		private WpfArea InsurerLimitsWatcherArea { get; set; }


		/// <summary>
		/// Action Center of the eHealth connector.
		/// </summary>
		private DismissableWindow EHealthActionCenterWin =>
			_eHealthActionCenterWin ?? (_eHealthActionCenterWin = new DismissableWindow(Vm.EHealthActionCenterVm.ActionCenterVm,
																						null,
																						MainFormHost.Hwnd,
																						HorizontalAlignment.Right,
																						VerticalAlignment.Stretch,
																						Double.NaN,
																						DismissableWindowMarginTop,
																						Double.NaN,
																						DismissableWindowMarginBottom));


		/// <summary>
		/// Action Center with the help
		/// </summary>
		private DismissableWindow MainActionCenterWin =>
			_mainActionCenterWin ?? (_mainActionCenterWin = new DismissableWindow(Vm.MainActionCenterDataContext,
																				  null,
																				  MainFormHost.Hwnd,
																				  HorizontalAlignment.Right,
																				  VerticalAlignment.Stretch,
																				  Double.NaN,
																				  DismissableWindowMarginTop,
																				  Double.NaN,
																				  DismissableWindowMarginBottom));


		/// <summary>
		/// Windows of MainFormHost.
		/// </summary>
		internal IAxMainFormHost MainFormHost { get; private set; }


		/// <summary>
		/// Getter to the shell.
		/// </summary>
		private Shell Shell { get; set; }


		/// <summary>
		/// Window with toast action point cards stack.
		/// </summary>
		private ToastsWindow ToastsWindow =>
			ToastsWindow.GetInstance(ref _toastsWindow, Vm.ToastCenterDataContext, MainFormHost.Hwnd, DismissableWindowMarginTop, DismissableWindowMarginBottom);


		/// <summary>
		/// Basic user information (name, group, activity, courses, etc.) window.
		/// </summary>
		private DismissableWindow UserAccountInfoWin =>
			_userAccountInfoWin ?? (_userAccountInfoWin = new DismissableWindow(Vm.UserAccountInfoDataContext,
																				null,
																				MainFormHost.Hwnd,
																				HorizontalAlignment.Right,
																				VerticalAlignment.Bottom,
																				Double.NaN,
																				DismissableWindowMarginTop,
																				Double.NaN,
																				DismissableWindowMarginBottom));


		/// <summary>
		/// Backing fields for the lazily built windows. Margins are read once, when a window is
		/// constructed. So if the bottom bar is 40 units high at first show, that window keeps a
		/// 40-unit bottom inset even if the bar later resizes.
		/// </summary>
		private DismissableWindow _eHealthActionCenterWin;

		private DismissableWindow _mainActionCenterWin;

		/// <summary>
		/// This field is passed by ref to ToastsWindow.GetInstance, which fills and reuses it.
		/// </summary>
		private ToastsWindow _toastsWindow;


		/// <summary>
		/// MainForm View Model.
		/// </summary>
		private MainViewModel Vm { get; set; }


		private DismissableWindow _userAccountInfoWin;
		#endregion Members



		#region Event handlers

		/// <summary>
		/// Triggered by view model actions, to change the visibility of individual
		/// ActionPoint areas.
		/// </summary>
		/// <param name="message">Visibility info message.</param>
		private void ChangeViewVisibilityMessageReceived(ChangeViewVisibilityMessage message)
		{
			Logger?.Trace($"{nameof(ChangeViewVisibilityMessageReceived)} BEGIN");
			Logger?.Trace($"{nameof(ChangeViewVisibilityMessageReceived)} ViewModelId == {message.ViewModelId}; SetVisible == {message.SetVisible}");

			// The ids are checked in order and the first match wins. An unmatched id is ignored.
			// The first two ids come from the live view model; the last two are static VmId
			// values.
			if (message.ViewModelId == Vm.MainActionCenterDataContext.ViewModelId)
			{
				if (message.SetVisible)
					ShowMainActionCenter();
				else
					HideMainActionCenter();
			}
			else if (message.ViewModelId == Vm.EHealthActionCenterVm.ActionCenterVm.ViewModelId)
			{
				if (message.SetVisible)
					ShowEHealthActionCenter();
				else
					HideEHealthActionCenter();
			}
			else if (message.ViewModelId == UserAccountInfoViewModel.VmId)
			{
				if (message.SetVisible)
					ShowUserAccountInfo();
				else
					HideUserAccountInfo();
			}
			else if (message.ViewModelId == ToastCenterViewModel.VmId)
			{
				// Toasts use ShowSafe/HideSafe rather than ShowDialog with the host handle used by
				// the other popups.
				if (message.SetVisible)
					ToastsWindow.ShowSafe();
				else
					ToastsWindow.HideSafe();
			}

			Logger?.Trace($"{nameof(ChangeViewVisibilityMessageReceived)} END");
		}

		#endregion Event handlers


		#region Workaround methods

		/// <summary>
		/// Skryje okno eHealth ActionCenteru.
		/// </summary>
		public void HideEHealthActionCenter()
		{
			Logger?.Trace($"{nameof(HideEHealthActionCenter)} BEGIN");

			EHealthActionCenterWin.Hide();

			Logger?.Trace($"{nameof(HideEHealthActionCenter)} END");
		}


		/// <summary>
        /// Skryje okno ActionCenteru.
        /// </summary>
        public void HideMainActionCenter()
        {
            Logger?.Trace($"{nameof(HideMainActionCenter)} BEGIN");

            MainActionCenterWin.Hide();
            // After hiding, the current quick-action expansion state is written back to the host,
            // where Settings.MainActionCenterAreQuickActionsExpanded later reads it.
            MainFormHost.AreMainQuickActionsExpandedIniValue = Shell.ActionCenter.AreQuickActionsExpanded;

            Logger?.Trace($"{nameof(HideMainActionCenter)} END");
        }


		/// <summary>
		/// Hides the info window.
		/// </summary>
		public void HideUserAccountInfo()
		{
			Logger?.Trace($"{nameof(HideUserAccountInfo)} BEGIN");

			UserAccountInfoWin.Hide();

			Logger?.Trace($"{nameof(HideUserAccountInfo)} END");
		}


		/// <summary>
		/// Inizialization of the bottom bar wpf area.
		/// </summary>
		/// <param name="wpfArea">The wpf area (given by the platform).</param>
		public void InitBottomBarArea(WpfArea wpfArea)
		{
			Logger?.Trace($"{nameof(InitBottomBarArea)} BEGIN");
			BottomBarArea = wpfArea;
			// When the area or its content is missing, nothing is created and no exception is
			// raised.
			if (BottomBarArea?.WpfContent != null)
			{
				BottomBar = new BottomBar
				{
					DataContext = Vm
				};
				BottomBarArea.WpfContent.Content = BottomBar;
			}
			Logger?.Trace($"{nameof(InitBottomBarArea)} END");
		}

		public void InitInsurerLimitsWatcherArea(WpfArea wpfArea)
        {
			Logger?.Trace($"{nameof(InitInsurerLimitsWatcherArea)} BEGIN");
			InsurerLimitsWatcherArea = wpfArea;
			if (InsurerLimitsWatcherArea?.WpfContent != null)
			{
				InsurerLimitsWatcher = new UC.InsurerLimitsWatcher();
				InsurerLimitsWatcherArea.WpfContent.Content = InsurerLimitsWatcher;
			}
			Logger?.Trace($"{nameof(InitInsurerLimitsWatcherArea)} END");
		}

		/// <summary>
		/// Zobrazí okno eHealth ActionCenteru.
		/// </summary>
		public void ShowEHealthActionCenter()
		{
			Logger?.Trace($"{nameof(ShowEHealthActionCenter)} BEGIN");

			// The first access to EHealthActionCenterWin builds the window, so this is also where
			// its margins are fixed.
			EHealthActionCenterWin.ShowDialog(MainFormHost.Hwnd);

			Logger?.Trace($"{nameof(ShowEHealthActionCenter)} END");
		}


        /// <summary>
        /// Zobrazí okno ActionCenteru.
        /// </summary>
        public void ShowMainActionCenter()
        {
            Logger?.Trace($"{nameof(ShowMainActionCenter)} BEGIN");

            MainActionCenterWin.ShowDialog(MainFormHost.Hwnd);

            Logger?.Trace($"{nameof(ShowMainActionCenter)} END");
        }


		/// <summary>
		/// Shows a window with a basic user information.
		/// </summary>
		public void ShowUserAccountInfo()
		{
			Logger?.Trace($"{nameof(ShowUserAccountInfo)} BEGIN");

			UserAccountInfoWin.ShowDialog(MainFormHost.Hwnd);

			Logger?.Trace($"{nameof(ShowUserAccountInfo)} END");
		}
		#endregion Worakround methods


		#region Helpers

		/// <summary>
		/// Top margin of Dismissable windows which will
		/// not overlap the main form's command bar.
		/// </summary>
		private Double DismissableWindowMarginTop => SystemParameters.WindowCaptionHeight +
													 SystemParameters.ResizeFrameHorizontalBorderHeight +
													 SystemParameters.MenuHeight;


		/// <summary>
		/// Bottom margin of Dismissable windows which will
		/// not overlap the main form's bottom bar.
		/// </summary>
		private Double DismissableWindowMarginBottom => BottomBarArea?.WpfContent?.ActualHeight ?? 0;


		/// <summary>
		/// The logger is static, so every new UiProxy replaces the one shared by all instances.
		/// </summary>
		private static Logger Logger { get; set; }


		private void CreateLogger()
		{
			try
			{
				Logger = LogManager.GetCurrentClassLogger();
			}
			catch (Exception)
			{
				// Debug.WriteLine produces output only in builds with DEBUG defined; otherwise the
				// failure is silent.
				Debug.WriteLine("UiProxy.CreateLogger(): Chyba pri vytvarani loggera.");
			}
		}


		private void SetCulture()
		{
			Logger?.Trace($"{nameof(SetCulture)} BEGIN");

			try
			{
				// WPF throws if this metadata is overridden a second time in the same process. For
				// example, a second UiProxy lands in the catch, which logs a warning and keeps the
				// first culture.
				FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
																   new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name)));
			}
			catch (Exception e)
			{
				Logger?.Warn("SetCulture Chyba pri nastavovani Culture: " + e.Message);
			}

			Logger?.Trace($"{nameof(SetCulture)} END");
		}
		#endregion Helpers
	}
}
