/*
 * Acts as the root object that wires up the WPF client. Construction sets a Slovak culture on the
 * current thread. Init then loads settings, points the data service at the Data folder, registers
 * this instance and a dialog service in SimpleIoc, subscribes to messenger messages and builds the
 * toast and action centers. After that, ConnectConnectors creates the EHealthConnector. Clicked
 * actions arrive as ActionClickedMessage and are routed by source id to handlers that compare the
 * launch arguments, query-style strings built from the constants here, against exact values.
 * Deinit tears this down: messenger subscriptions, a deinit message, cleaners, the action center
 * and the IoC registration.
 */
using GalaSoft.MvvmLight.Ioc;
using NLog;
using SelroLor.WinRecepcia.Connectors;
using SelroLor.WinRecepcia.Connectors.EHealth;
using SelroLor.WinRecepcia.Data;
using SelroLor.WinRecepcia.Messages;
using SelroLor.WinRecepcia.Model;
using SelroLor.WinRecepcia.ViewModel;
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx;
using SelroLor.Utils;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Threading;
using System.Web;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Utils.Database;
using Path = System.IO.Path;
using Settings = SelroLor.WinRecepcia.Model.Settings;

namespace SelroLor.WinRecepcia
{
    public class Shell : LibClassBase
    {
        /// <summary>
        /// Creates the logger first so the traces here work. The culture is set only on the
        /// constructing thread, so number and date formatting there follows sk-SK rules, while
        /// other threads keep their own culture.
        /// </summary>
        protected Shell()
        {
            CreateLogger();
            Logger?.Trace("ctor BEGIN");

            ServiceStack.Licensing.RegisterLicense("YOUR-SERVICESTACK-LICENSE-KEY");
            Id = "Shell";

            var culCZ = new CultureInfo("sk-SK");
            Thread.CurrentThread.CurrentCulture = culCZ;
            Thread.CurrentThread.CurrentUICulture = culCZ;

            Logger?.Trace("ctor END");
        }

        /// <summary>
        /// Chains to the protected constructor, so culture and logger are set before Init.
        /// ConnectConnectors runs last, so CreateEHealthConnector receives a Shell whose settings,
        /// IoC registration and action center already exist.
        /// </summary>
        public Shell(string appPath) : this()
        {
            Logger?.Trace("ctor(appPath) ('" + appPath + "') BEGIN");
            Init(appPath);

            ConnectConnectors();

            Logger?.Trace("ctor(appPath) END");
        }

        /// <summary>
        /// Raised through RaiseActionTriggeredEvent with the source id and launch arguments; the
        /// null-conditional invoke there makes raising it with no subscribers a no-op.
        /// </summary>
        public event ActionTriggeredHandler ActionTriggered = null;
        [ComVisible(false)]
        public delegate void ActionTriggeredHandler(string sourceId, string launchArgs);

        /// <summary>
        /// Virtual so derived shells can return another ActionCenter. ToastCenterHandler is read at
        /// call time, so a center created before CreateToastCenter gets null; assigning the result
        /// to ActionCenter copies the handler again anyway.
        /// </summary>
        public virtual ActionCenter GetNewActionCenter(string id, bool areEventsEnabled)
        {
            return new ActionCenter(id) { AreEventsEnabled = areEventsEnabled, ToastCenterHandler = ToastCenterHandler };
        }

        /// <summary>
        /// Messenger unregistration comes first, so no ActionClickedMessage or LoginMessage reaches
        /// this shell while it is torn down; the Shell registration in SimpleIoc is removed last.
        /// </summary>
        public virtual void Deinit()
        {
            Messenger.Default.Unregister(this);
            DeinitMessage.Send(Id, null);
            DisconnectConnectors();
            UninitializeActionCenter();
            SimpleIoc.Default.Unregister<Shell>();
        }

        public void SetLinkedDbPath(string linkedDbPath, DbConnectionType sharedDbDialect)
        {
            Locator.DataService.SetLinkedDbPath(linkedDbPath, sharedDbDialect);
        }

        public void SetLocalDataPath(string value)
        {
            Locator.DataService.SetLocalDataPath(value);
        }

        /// <summary>
        /// HttpUtility.ParseQueryString URL-decodes the values; e.g.
        /// "action=view&amp;type=group&amp;group=editor" yields action=view, type=group,
        /// group=editor.
        /// </summary>
        public static NameValueCollection ParseQueryString(string queryString)
        {
            return HttpUtility.ParseQueryString(queryString);
        }

        /// <summary>
        /// The toast center exists only when the settings ask for it. If they don't, or if
        /// construction throws (logged at Debug level and swallowed), ToastCenterHandler stays
        /// null: IsToastsWindowAllowed then reads false and action centers get a null handler.
        /// </summary>
        protected virtual void CreateToastCenter()
        {
            Logger?.Trace("CreateToastCenter BEGIN");
            try
            {
                if (Settings.ShallUseToastCenter)
                {
                    ToastCenterHandler = new ToastCenter();
                }
            }
            catch (Exception ex)
            {
                Logger?.Debug(ex);
            }
            Logger?.Trace("CreateToastCenter END");
        }

        /// <summary>
        /// Events are disabled on the main center. Assigning through the ActionCenter property
        /// setter runs InitializeActionCenter, which sets the caption, the toast handler and the
        /// quick action buttons.
        /// </summary>
        protected virtual void CreateActionCenter()
        {
            Logger?.Trace("CreateActionCenter BEGIN");
            ActionCenter = GetNewActionCenter("ActionCenter", false);
            Logger?.Trace("CreateActionCenter END");
        }

        /// <summary>
        /// Order matters. Settings must be loaded before CreateToastCenter and CreateActionCenter
        /// read ShallUseToastCenter and IsDevelopment. The toast center must exist before the
        /// action center so InitializeActionCenter can hand it over. The local data path is appPath
        /// plus "Data", e.g. "C:\App" gives "C:\App\Data".
        /// </summary>
        protected void Init(string appPath)
        {
            Logger?.Trace("Init ('" + appPath + "' BEGIN");
            AppPath = appPath;
            Settings = GetSettings();
            SetLocalDataPath(Path.Combine(appPath, "Data"));

            SetWebBrowserEmulation();

            RegisterInIoc();
            RegisterDialogService();
            RegisterForMessages();

            CreateToastCenter();
            CreateActionCenter();

            Logger?.Trace("Init END");
        }

        /// <summary>
        /// The executable name passed is a fixed string, not taken from the running process; a
        /// failure is logged and Init continues.
        /// </summary>
        void SetWebBrowserEmulation()
        {
            Logger?.Trace("SetWebBrowserEmulation BEGIN");
            try
            {
                WebBrowserHelpers.SetWebBrowserEmulationToIe11("WinAmb.exe", false);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "SetWebBrowserEmulation");
            }
            Logger?.Trace("SetWebBrowserEmulation END");
        }

        /// <summary>
        /// Virtual so derived shells can register another dialog service; registration errors are
        /// logged and swallowed so Init goes on.
        /// </summary>
        protected virtual void RegisterDialogService()
        {
            Logger?.Trace("RegisterDialogService BEGIN");
            try
            {
                SimpleIoc.Default.Register<IDialogService, DialogService>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "RegisterDialogService Chyba pri registracii v IoC.");
            }

            Logger.Trace("RegisterDialogService END");
        }

        /// <summary>
        /// Returns the Settings already set, if any; otherwise it creates one bound to this shell
        /// and stores it, so repeated calls yield the same object.
        /// </summary>
        protected virtual Settings GetSettings()
        {
            return Settings ?? (Settings = new Settings(this));
        }

        /// <summary>
        /// The factory returns this very instance, so every resolve of Shell from SimpleIoc yields
        /// this object until Deinit removes the registration.
        /// </summary>
        void RegisterInIoc()
        {
            Logger?.Trace("RegisterInIoc BEGIN");
            try
            {
                SimpleIoc.Default.Register(() => this);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "RegisterInIoc Chyba pri registracii v IoC.");
            }

            Logger.Trace("RegisterInIoc END");
        }

        /// <summary>
        /// Both subscriptions use this shell as recipient, which lets Deinit remove them with a
        /// single Unregister(this).
        /// </summary>
        void RegisterForMessages()
        {
            Messenger.Default.Register<ActionClickedMessage>(this, ActionClickedMessageReceived);
            Messenger.Default.Register<LoginMessage>(this, LoginMessageReceived);
        }

        public string AppPath { get; private set; }
        public DataService DataService => Locator.DataService;

        /// <summary>
        /// These return null while the locator has no data service.
        /// </summary>
        public string LinkedDataPath => Locator.DataService?.LinkedDataPath;
        public string LinkedDbPath => Locator.DataService?.LinkedDbPath;
        public string LocalDataPath => Locator.DataService?.LocalDataPath;
        /// <summary>
        /// Built from AppPath, e.g. "C:\App" gives "C:\App\Temp", so it depends on Init having set
        /// AppPath.
        /// </summary>
        public string TempPath => Path.Combine(AppPath, "Temp");

        Session _currentSession = null;
        /// <summary>
        /// Created lazily on first read; setting it to null makes the next read create a new
        /// Session.
        /// </summary>
        public Session CurrentSession 
        {
            get => _currentSession ?? (_currentSession = new Session(this));
            set => _currentSession = value;
        }

        public string Id { get; set; }

        /// <summary>
        /// The target part belongs to the exact strings the click handlers compare. For example,
        /// the shell shows its action center for "action=showMainActionCenter&amp;target=shell"
        /// only with this suffix.
        /// </summary>
        public const string ShellLaunchArgsTargetPart = "&target=shell";
        public const string HostLaunchArgsTargetPart = "&target=host";
        public const string ActionKey = "action";
        public const string TypeKey = "type";

        public const string ActionToggle = "toggle";
        public const string ActionView = "view";

        public const string TypeCollection = "collection";
        public const string TypeGroup = "group";
        public const string TypeItem = "item";

        public const string ShowMainActionCenterAction = "showMainActionCenter";
        public const string ShowSvalzAction = "showSvalz";
        public const string ShowUserAccountInfoAction = "showUserAccountInfo";
        public const string EditUserAction = "editUser";
        public const string EditWorkingProfileAction = "editWorkingProfile";
        public const string ChangeRoleAction = "changeRole";
        public const string ShowLoginAction = "showLogin";
        public const string ChangeWorkingProfileAction = "changeWorkingProfile";

        public const string StopWatchNotificationTag = "stopWatch_";

        public const string ShowMainActionCenterActionQueryStr = "action=showMainActionCenter" + ShellLaunchArgsTargetPart;
        /// <summary>
        /// The id is appended after the target part, e.g. id 7 gives
        /// "action=showSvalz&amp;target=host&amp;id=7".
        /// </summary>
        public const string ShowSvalzActionQueryStr = "action=showSvalz" + HostLaunchArgsTargetPart + "&id=";
        public const string ShowUserAccountInfoActionQueryStr = "action=showUserAccountInfo" + HostLaunchArgsTargetPart;
        public const string EditUserActionQueryStr = "action=editUser" + HostLaunchArgsTargetPart;
        public const string EditWorkingProfileActionQueryStr = "action=editWorkingProfile" + HostLaunchArgsTargetPart;
        public const string ChangeRoleActionQueryStr = "action=changeRole" + HostLaunchArgsTargetPart;
        public const string ShowLoginActionQueryStr = "action=showLogin" + HostLaunchArgsTargetPart;
        public const string ChangeWorkingProfileActionQueryStrPart = "action=changeWorkingProfile&id=";
        /// <summary>
        /// A format string: string.Format with id 5 gives
        /// "action=changeWorkingProfile&amp;id=5&amp;target=host".
        /// </summary>
        public const string ChangeWorkingProfileActionQueryStr = ChangeWorkingProfileActionQueryStrPart + "{0}" + HostLaunchArgsTargetPart;

        public const string StopWatchCollectionId = "stopWatch";
        public const string StopWatchCollectionName = "Stopky";

        public const string EditorGroup = "editor";
        public const string JournalGroup = "journal";
        public const string SettingsGroup = "settings";
        public const string AssembliesInfoGroup = "assembliesInfo";
        public const string StopWatchGroup = "stopWatch";

        public const string ToggleBigButtonsQuickActionTag = "bigButtons";
        public const string SettingsQuickActionTag = "settings";
        public const string EditorQuickActionTag = EditorGroup;
        public const string JournalQuickActionTag = JournalGroup;
        public const string AssembliesInfoQuickActionTag = AssembliesInfoGroup;

        /// <summary>
        /// Expands to "action=toggle&amp;id=bigButtons&amp;target=host".
        /// </summary>
        public const string ToggleBigButtonsActionArgs = ActionKey + "=" + ActionToggle + "&" +
                                                            "id" + "=" + ToggleBigButtonsQuickActionTag +
                                                         HostLaunchArgsTargetPart;
        /// <summary>
        /// Expands to "action=view&amp;type=group&amp;group=editor&amp;target=host"; the settings
        /// and journal variants differ only in the group value.
        /// </summary>
        public const string ShowEditorActionArgs = ActionKey + "=" + ActionView + "&" +
                                               TypeKey + "=" + TypeGroup + "&" +
                                               "group" + "=" + EditorGroup +
                                               HostLaunchArgsTargetPart;
        public const string ShowSettingsActionArgs = ActionKey + "=" + ActionView + "&" +
                                                 TypeKey + "=" + TypeGroup + "&" +
                                                 "group" + "=" + SettingsGroup +
                                                 HostLaunchArgsTargetPart;
        public const string ShowJournalActionArgs = ActionKey + "=" + ActionView + "&" +
                                                TypeKey + "=" + TypeGroup + "&" +
                                                "group" + "=" + JournalGroup +
                                                HostLaunchArgsTargetPart;
        /// <summary>
        /// Expands to "action=view&amp;type=group&amp;group=assembliesInfo" with no target part,
        /// and MainActionCenterActionClickedMessageReceived matches exactly this string.
        /// </summary>
        public const string ShowAssembliesInfoActionArgs = ActionKey + "=" + ActionView + "&" +
                                                       TypeKey + "=" + TypeGroup + "&" +
                                                       "group" + "=" + AssembliesInfoGroup;


        /// <summary>
        /// Diagnostic toasts in the click handlers appear only when this and Settings.IsDevelopment
        /// are both true.
        /// </summary>
        private readonly bool _isTestingActionClicked = false;

        ActionCenter _actionCenter;

        object _editorquickActionRectangle = null;
        /// <summary>
        /// Built once and cached. The 20x20 black rectangle is masked by the "appbar_page_edit"
        /// resource, so the icon takes that resource's shape. Reading CurrentApplication first
        /// makes sure Resources.xaml has been merged before the lookup. If the resource is missing
        /// or is not a Visual, the brush gets a null visual.
        /// </summary>
        object EditorQuickActionRectangle
        {
            get
            {
                if (null == _editorquickActionRectangle)
                {
                    _editorquickActionRectangle = new Rectangle
                    {
                        Height = 20,
                        Width = 20,
                        Fill = Brushes.Black,
                        OpacityMask = new VisualBrush(
                            CurrentApplication.TryFindResource("appbar_page_edit") as Visual)
                        {
                            Stretch = Stretch.Fill
                        },
                        SnapsToDevicePixels = true
                    };
                }

                return _editorquickActionRectangle;
            }
        }

        object _notesquickActionRectangle = null;
        /// <summary>
        /// Same cached pattern as the editor icon, masked by the "appbar_journal" resource.
        /// </summary>
        object NotesQuickActionRectangle
        {
            get
            {
                if (null == _notesquickActionRectangle)
                {
                    _notesquickActionRectangle = new Rectangle
                    {
                        Height = 20,
                        Width = 20,
                        Fill = Brushes.Black,
                        OpacityMask = new VisualBrush(
                            CurrentApplication.TryFindResource("appbar_journal") as Visual)
                        {
                            Stretch = Stretch.Fill
                        },
                        SnapsToDevicePixels = true
                    };
                }

                return _notesquickActionRectangle;
            }
        }

        /// <summary>
        /// Binds Fill to the Foreground of the nearest ancestor of the given type (AncestorLevel
        /// 1), so the shape follows that element's foreground colour.
        /// </summary>
        void BindShapeFillToAncestorForeground(Shape targetShape, Type ancestorType)
        {
            var b = new Binding("Foreground") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, ancestorType, 1) };
            BindingOperations.SetBinding(targetShape, Shape.FillProperty, b);
        }

        /// <summary>
        /// Unlike the editor and notes icons, a new shape is built on every call and nothing is
        /// cached.
        /// </summary>
        public static object CreateSettingsQuickActionRectangle()
        {
            Shape shape = null;

            shape = new Rectangle
            {
                Height = 20,
                Width = 20,
                Fill = Brushes.Black,
                OpacityMask = new VisualBrush(
                    CurrentApplication.TryFindResource("appbar_settings") as Visual)
                {
                    Stretch = Stretch.Fill
                },
                SnapsToDevicePixels = true
            };

            return shape;
        }

        protected void RaiseActionTriggeredEvent(string sourceId, string launchArgs)
        {
            Logger?.Trace("RaiseActionTriggeredEvent BEGIN");
            Logger?.Trace("RaiseActionTriggeredEvent sourceId=" + sourceId + ", launchArgs=" + launchArgs);
            ActionTriggered?.Invoke(sourceId, launchArgs);
            Logger?.Trace("RaiseActionTriggeredEvent END");
        }

        /// <summary>
        /// Null launch arguments become an empty string on the message object itself before
        /// routing. Messages whose source id equals the main action center's id ("ActionCenter" as
        /// created here) go to the main handler; all others go to
        /// OtherActionClickedMessageReceived.
        /// </summary>
        protected virtual void ActionClickedMessageReceived(ActionClickedMessage obj)
        {
            if (Settings.IsDevelopment && _isTestingActionClicked)
            {
                ActionCenter.ShowNotification(new ToastNotificationBasic
                {
                    Attribution = "service",
                    Description = obj.LaunchArgs ?? "",
                    Tag = DateTime.Now.ToString(),
                    Title = "ActionClickedMessageReceived",
                    Group = "service",
                }, "");
            }

            if (null == obj.LaunchArgs)
                obj.LaunchArgs = string.Empty;

            if (obj.SourceId == ActionCenter.Id)
            {
                MainActionCenterActionClickedMessageReceived(obj.LaunchArgs);
            }
            else
            {
                OtherActionClickedMessageReceived(obj.SourceId, obj.LaunchArgs);
            }
        }

        void MainActionCenterActionClickedMessageReceived(string launchArgs)
        {
            if (Settings.IsDevelopment && _isTestingActionClicked)
            {
                ActionCenter.ShowNotification(new ToastNotificationBasic
                {
                    Attribution = "service",
                    Description = launchArgs ?? "",
                    Tag = DateTime.Now.ToString(),
                    Title = "MainActionCenterActionClickedMessageReceived",
                    Group = "service",
                }, "");
            }

            // Exact, case-sensitive string match; any other launch arguments from the main center
            // are ignored.
            switch (launchArgs)
            {
                case ShowAssembliesInfoActionArgs:
                    ShowAssembliesInfo();
                    break;
            }
        }

        void ShowAssembliesInfo()
        {
            // Lists only assemblies whose full name begins with "SelroLor" (case-sensitive).
            EhConnector.ShowAboutBox(x => x.FullName.StartsWith("SelroLor"));
        }

        /// <summary>
        /// Protected so derived shells can reuse it. Only the exact string
        /// "action=showMainActionCenter&amp;target=shell" is acted on, by showing the action
        /// center; other arguments fall through.
        /// </summary>
        protected void OtherActionClickedMessageReceived(string sourceId, string launchArgs)
        {
            if (Settings.IsDevelopment && _isTestingActionClicked)
            {
                ActionCenter.ShowNotification(new ToastNotificationBasic
                {
                    Attribution = "service",
                    Description = launchArgs ?? "",
                    Tag = DateTime.Now.ToString(),
                    Title = "OtherActionClickedMessageReceived",
                    Group = "service",
                }, "");
            }

            switch (launchArgs)
            {
                case ShowMainActionCenterActionQueryStr:
                    ActionCenter.Show();
                    break;
            }
        }

        /// <summary>
        /// Each assignment reruns InitializeActionCenter on the new value, so quick actions are
        /// added to whatever center is assigned; assigning null is allowed and skipped by its
        /// guard.
        /// </summary>
        public ActionCenter ActionCenter
        {
            get => _actionCenter;
            protected set
            {
                _actionCenter = value;
                InitializeActionCenter();
            }
        }

        void InitializeActionCenter()
        {
            if (null == ActionCenter)
                return;

            ActionCenter.NotificationCenterCaption = "Centrum akcií";
            ActionCenter.ToastCenterHandler = ToastCenterHandler;
            AddMainQuickActions();
        }

        /// <summary>
        /// Deinitializes the current center if there is one; the field keeps referencing it
        /// afterwards.
        /// </summary>
        void UninitializeActionCenter()
        {
            if (null == ActionCenter)
                return;

            ActionCenter.Deinit();
        }

        /// <summary>
        /// Runs on every LoginMessage, after the user id has been set on the action center.
        /// </summary>
        void AddMainNotificationCollections()
        {
            ActionCenter.CreateOrUpdateToastCollection(StopWatchCollectionId,
                StopWatchCollectionName, "");
        }

        /// <summary>
        /// Adds four buttons in every case, plus a fifth for the library list only in development
        /// mode. The settings button uses a symbol-font glyph on Windows 10 and a masked rectangle
        /// elsewhere.
        /// </summary>
        void AddMainQuickActions()
        {
            ActionCenter.AddQuickActionButton(
                new QuickToggleAction
                {
                    ActionArgs = ToggleBigButtonsActionArgs,
                    HideActionCenter = true,
                    IsChecked = false,
                    Title = "Veľké tlačidlá",
                    Tag = ToggleBigButtonsQuickActionTag
                });

            ActionCenter.AddQuickActionButton(
                new QuickAction
                {
                    ActionArgs = ShowEditorActionArgs,
                    HideActionCenter = true,
                    Icon = EditorQuickActionRectangle,
                    Title = "Editor",
                    Tag = EditorQuickActionTag
                }
                );

            ActionCenter.AddQuickActionButton(
                new QuickAction
                {
                    ActionArgs = ShowSettingsActionArgs,
                    HideActionCenter = true,
                    Icon = SymbolFonts.IsWindows10 ? SymbolIcon.Settings : CreateSettingsQuickActionRectangle(),
                    Title = "Nastavenia programu",
                    Tag = SettingsQuickActionTag
                }
            );

            ActionCenter.AddQuickActionButton(
                new QuickAction
                {
                    ActionArgs = ShowJournalActionArgs,
                    HideActionCenter = true,
                    Icon = NotesQuickActionRectangle,
                    Title = "Zápisník",
                    Tag = JournalQuickActionTag
                }
                );

            if (Settings.IsDevelopment)
            {
                ActionCenter.AddQuickActionButton(
                    new QuickAction
                    {
                        ActionArgs = ShowAssembliesInfoActionArgs,
                        HideActionCenter = true,
                        Title = "Použité knižnice",
                        Tag = AssembliesInfoQuickActionTag
                    }
                );
            }
        }

        /// <summary>
        /// Offsets from the current local time. The units are "s" seconds, "n" minutes, "h" hours,
        /// "d" days and "m" months; any other unit, including null, counts as seconds. Months are
        /// cast to int, which drops the fraction toward zero: ("m", 1.9) adds one month, while
        /// ("h", 1.5) adds 90 minutes.
        /// </summary>
        public static DateTime GetExpirationTime(string expirationTimeOffsetUnit, double expirationTimeOffsetValue)
        {
            switch(expirationTimeOffsetUnit)
            {
                case "s": //sekundy
                    return DateTime.Now.AddSeconds(expirationTimeOffsetValue);
                case "n": //minuty
                    return DateTime.Now.AddMinutes(expirationTimeOffsetValue);
                case "h": //hodiny
                    return DateTime.Now.AddHours(expirationTimeOffsetValue);
                case "d": //dni
                    return DateTime.Now.AddDays(expirationTimeOffsetValue);
                case "m": //mesiace
                    return DateTime.Now.AddMonths((int)expirationTimeOffsetValue);
                default:
                    return DateTime.Now.AddSeconds(expirationTimeOffsetValue);
            }
        }

        /// <summary>
        /// Same mapping for the enum; values not listed fall back to seconds.
        /// </summary>
        public static DateTime GetExpirationTime(ExpirationTimeUnit expirationTimeOffsetUnit, double expirationTimeOffsetValue)
        {
            switch (expirationTimeOffsetUnit)
            {
                case ExpirationTimeUnit.Seconds: //sekundy
                    return DateTime.Now.AddSeconds(expirationTimeOffsetValue);
                case ExpirationTimeUnit.Minutes: //minuty
                    return DateTime.Now.AddMinutes(expirationTimeOffsetValue);
                case ExpirationTimeUnit.Hours: //hodiny
                    return DateTime.Now.AddHours(expirationTimeOffsetValue);
                case ExpirationTimeUnit.Days: //dni
                    return DateTime.Now.AddDays(expirationTimeOffsetValue);
                case ExpirationTimeUnit.Months: //mesiace
                    return DateTime.Now.AddMonths((int)expirationTimeOffsetValue);
                default:
                    return DateTime.Now.AddSeconds(expirationTimeOffsetValue);
            }
        }

        /// <summary>
        /// Null until ConnectConnectors runs and assigns the result of CreateEHealthConnector.
        /// </summary>
        public EHealthConnector EhConnector { get; protected internal set; }

        #region Pripojenia k inym častiam systému
        protected void ConnectConnectors()
        {
            Logger?.Trace("ConnectConnectors BEGIN");
            SetupCleaners();

            EhConnector = CreateEHealthConnector();
            Logger?.Trace("ConnectConnectors END");
        }

        /// <summary>
        /// Virtual so derived shells can supply their own connector.
        /// </summary>
        protected virtual EHealthConnector CreateEHealthConnector()
        {
            return new EHealthConnector(this);
        }

        void DisconnectConnectors()
        {
            Logger?.Trace("DisconnectConnectors BEGIN");
            StopCleaners();
            Logger?.Trace("DisconnectConnectors END");
        }
        #endregion

        /// <summary>
        /// Cleaners in this list get CancelTidyUp on shutdown, and the list is then emptied.
        /// </summary>
        private readonly List<Cleaner> _cleanersList = new List<Cleaner>();

        /// <summary>
        /// Reads false when no toast center exists, and writes are ignored in that case. Exceptions
        /// thrown by the toast center while setting are logged and swallowed.
        /// </summary>
        public bool IsToastsWindowAllowed
        {
            get { return null != ToastCenterHandler ? ToastCenterHandler.IsWindowAllowed : false; }
            set
            {
                try
                {
                    if (null != ToastCenterHandler)
                    {
                        ToastCenterHandler.IsWindowAllowed = value;
                    }
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "IsToastsWindowAllowed");
                }
            }
        }

        public Settings Settings { get; protected set; }
        /// <summary>
        /// Only CreateToastCenter assigns it, so it is null whenever the toast center is disabled
        /// or failed to build.
        /// </summary>
        public ToastCenter ToastCenterHandler { get; private set; }

        /// <summary>
        /// The user's Id is passed to the action center as a string before the stopwatch collection
        /// is created.
        /// </summary>
        void LoginMessageReceived(LoginMessage message)
        {
            Logger?.Trace("LoginMessageReceived BEGIN");

            ActionCenter.SetUserId(message.User.Id.ToString());

            AddMainNotificationCollections();

            Logger?.Trace("LoginMessageReceived END");
        }

        void SetupCleaners()
        {
            Logger?.Trace("SetupCleaners BEGIN");

            Logger?.Trace("SetupCleaners END");
        }

        /// <summary>
        /// Clearing after cancelling means a second call finds an empty list and does nothing.
        /// </summary>
        void StopCleaners()
        {
            Logger?.Trace("StopCleaners BEGIN");
            foreach (var cleaner in _cleanersList)
                cleaner.CancelTidyUp();
            _cleanersList.Clear();
            Logger?.Trace("StopCleaners END");
        }

        #region Logovanie
        /// <summary>
        /// Static and separate from the LibClassBase logger, and each Shell construction reassigns
        /// it. If creation fails it stays null, and calls written with ?. skip logging.
        /// </summary>
        static Logger Logger { get; set; }

        void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("Shell.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
