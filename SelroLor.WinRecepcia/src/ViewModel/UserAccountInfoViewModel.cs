/*
 * Backs a user-account panel that shows the logged-in user, role, active working profile and
 * connector summaries, and turns clicks into messages. State comes from a Session: setting
 * Session, or receiving a login, logout or working-profile-change message, runs UpdateLogin, which
 * copies the user, role, profile and profile list from the session on the UI thread. Values live
 * in a Nito PropertyHelper, and the text properties are calculated from them, so they refresh when
 * their inputs change. Commands go through SendActionClickedMessage, which hides the panel for
 * host-targeted actions before publishing. Deinit drops the messenger registrations.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using SelroLor.Wpf;
using SelroLor.Wpf.Fx.Mvvm;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.WinRecepcia.Connectors;
using SelroLor.WinRecepcia.Connectors.EHealth.ViewModel;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Messages;
using SelroLor.WinRecepcia.Model;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace SelroLor.WinRecepcia.ViewModel
{
    /// <summary>
     /// This class contains properties that a View can data bind to.
     /// <para>
     /// See http://www.galasoft.ch/mvvm
     /// </para>
     /// </summary>
    public class UserAccountInfoViewModel : ViewModelBase, IHasViewModelId
    {
        // An static value to uniquely identify this VM.
        public static string VmId = "UserAccountInfoViewModel";

        /// <summary>
        /// Backing field for Session. UpdateLogin reads it when its dispatched work runs, not when
        /// that work was queued.
        /// </summary>
        private Session _session;

        private RelayCommand _editUserCommand;
        private RelayCommand _editWorkingProfileCommand;
        private RelayCommand<HealthProProfile> _changeWorkingProfileCommand;
        private RelayCommand _changeRoleCommand;
        private RelayCommand _changeUserCommand;
        private RelayCommand _showWorkingProfilesCommand;

        /// <summary>
        /// Returns the static VmId. Visibility notifications with any other id are ignored, and
        /// every message this class sends carries this id.
        /// </summary>
        public string ViewModelId
        {
            get { return VmId; }
        }

        /// <summary>
        /// Each connector view model adds one line to Summary, in collection order.
        /// </summary>
        public ObservableCollection<IConnectorViewModel> ConnectorsVms { get; set; } = new ObservableCollection<IConnectorViewModel>();

        /// <summary>
        /// The logger is created first so the Session setter at the end can trace, and
        /// PropertyHelper must exist before any property is touched. Setting Session last triggers
        /// the first UpdateLogin.
        /// </summary>
        public UserAccountInfoViewModel(Session session)
        {
            CreateLogger();

            PropertyHelper = new PropertyHelper(RaisePropertyChanged);

            MessengerInstance.Register<IsVisibleChangedMessage>(this, UserAccountInfoIsVisibleChanged);
            MessengerInstance.Register<LoginMessage>(this, LoginMessageReceived);
            MessengerInstance.Register<ChangeWorkingProfileMessage>(this, ChangeWorkingProfileMessageReceived);
            MessengerInstance.Register<LogoutMessage>(this, LogoutMessageReceived);

            Session = session;
        }

        /// <summary>
        /// Get and set run through UIDispatcher.Invoke, which blocks a background caller until the
        /// UI thread has read or stored the value. On the UI thread, the delegate runs directly.
        /// </summary>
        public HealthProProfile ActiveWorkingProfile
        {
            get
            {
                HealthProProfile result = null;
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    result = PropertyHelper.Get<HealthProProfile>();
                });
                return result;
            }
            set
            {
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    PropertyHelper.Set(value);
                });
            }
        }

        /// <summary>
        /// Unlike most values here, this one is read and written on the caller's thread without
        /// dispatching.
        /// </summary>
        public UserInfoViewModel EHealthUserInfoVm
        {
            get { return PropertyHelper.Get<UserInfoViewModel>(); }
            set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// Null while no user is set. It is recalculated when User changes, because the calculation
        /// reads User through PropertyHelper.
        /// </summary>
        public string FullNameTitled
        {
            get { return PropertyHelper.Calculated(() => User?.FullNameTitled); }
        }

        /// <summary>
        /// Holds a fresh copy of the session's profile list, built in UpdateLogin, or null when the
        /// session has none.
        /// </summary>
        public ObservableCollection<HealthProProfile> HealthProProfiles
        {
            get
            {
                ObservableCollection<HealthProProfile> result = null;
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    result = PropertyHelper.Get<ObservableCollection<HealthProProfile>>();
                });
                return result;
            }
            set
            {
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    PropertyHelper.Set(value);
                });
            }
        }

        /// <summary>
        /// Starts false. The show command sets it, and choosing or editing a profile clears it;
        /// ShowWorkingProfilesCommand can run only while it is false.
        /// </summary>
        public bool IsShowingWorkingProfiles
        {
            get { return PropertyHelper.Get(false); }
            set { PropertyHelper.Set(value); }
        }

        public Role Role
        {
            get { 
                Role result = null;
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    result = PropertyHelper.Get<Role>();
                });
                return result;
            }
            set {
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    PropertyHelper.Set(value);
                });
            }
        }

        /// <summary>
        /// Falls back to an empty string, so ToolTip treats a missing role as blank.
        /// </summary>
        public string RoleName
        {
            get { return PropertyHelper.Calculated(() => Role?.DisplayName ?? ""); }
        }

        /// <summary>
        /// Storing a session immediately refreshes every displayed value through UpdateLogin, and
        /// setting null clears them.
        /// </summary>
        public Session Session
        {
            get => _session;
            set {
                Logger?.Trace("Session SET BEGIN");
                _session = value;
                UpdateLogin();
                Logger?.Trace("Session SET END");
            }
        }

        /// <summary>
        /// Builds one line per connector on the UI thread and trims the final newline. With two
        /// connectors returning A and B, the result is A and B joined by a newline; with none, it
        /// is empty.
        /// </summary>
        public string Summary
        {
            get
            {
                return PropertyHelper.Calculated(() =>
                {
                    string result = string.Empty;

                    DispatcherHelper.UIDispatcher.Invoke(() =>
                    {
                        foreach (var cVm in ConnectorsVms)
                        {
                            result += cVm.GetUserAccountInfoSummary() + "\n";
                        }
                    });

                    return result.Trim();
                });
            }
        }

        /// <summary>
        /// Puts name, role and profile on one line and appends Summary on a new line when it is not
        /// blank. Example: FullNameTitled N, RoleName R and WorkingProfileInfo with lines S and A1,
        /// P1 give N, R (S, A1, P1). A blank role drops the comma part.
        /// </summary>
        public string ToolTip
        {
            get
            {
                return PropertyHelper.Calculated(() =>
                {
                    string result = string.Empty;

                    DispatcherHelper.UIDispatcher.Invoke(() =>
                    {
                        string role = string.IsNullOrWhiteSpace(RoleName) ? string.Empty : $", {RoleName}";
                        string wpInfo = $"{FullNameTitled}{role} ({WorkingProfileInfo.Replace("\n", ", ")})";
                        string summary = string.IsNullOrWhiteSpace(Summary) ? string.Empty : $"\n{Summary}";
                        result = $"{wpInfo}{summary}";
                    });

                    return result;
                });
            }
        }

        /// <summary>
        /// Reads are dispatched to the UI thread and logged, while the setter stores on the
        /// caller's thread.
        /// </summary>
        public User User
        {
            get
            {
                User result = null;
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    Logger?.Trace("User GET BEGIN");
                    result = PropertyHelper.Get<User>();
                    Logger?.Debug("User GET RESULT = " + result?.LogInfo);
                    Logger?.Trace("User GET END");
                });
                return result;
            }
            set 
            {
                Logger?.Trace("User SET BEGIN");
                Logger?.Trace("User SET NEW VALUE = " + value?.LogInfo);
                PropertyHelper.Set(value);
                Logger?.Trace("User SET END");
            }
        }

        /// <summary>
        /// Returns the fixed default text while no profile is active. Otherwise it gives ShortName
        /// plus a newline when ShortName is not blank, then ACode and PCode. Example: ShortName S,
        /// ACode A1, PCode P1 give S on the first line and A1, P1 on the second.
        /// </summary>
        public string WorkingProfileInfo
        {
            get
            {
                return PropertyHelper.Calculated(() =>
                {
                    Logger?.Trace("WorkingProfileInfo CALCULATE BEGIN");
                    string result = "profil nenastavený";
                    DispatcherHelper.UIDispatcher.Invoke(() =>
                    {
                        if (ActiveWorkingProfile != null)
                        {
                            string specCode = string.IsNullOrWhiteSpace(ActiveWorkingProfile.ShortName) ? string.Empty : $"{ActiveWorkingProfile.ShortName}\n";
                            result = $"{specCode}{ActiveWorkingProfile.ACode}, {ActiveWorkingProfile.PCode}";
                        }
                    });
                    Logger?.Debug($"WorkingProfileInfo CALCULATE RESULT = '{result}'");
                    Logger?.Trace("WorkingProfileInfo CALCULATE END");
                    return result;
                });
            }
        }

        /// <summary>
        /// Removes the four registrations made in the constructor, so this instance stops reacting
        /// to visibility, login, logout and profile-change messages. Call it before discarding the
        /// view model.
        /// </summary>
        public void Deinit()
        {
            MessengerInstance.Unregister<IsVisibleChangedMessage>(this, UserAccountInfoIsVisibleChanged);
            MessengerInstance.Unregister<ChangeWorkingProfileMessage>(this, ChangeWorkingProfileMessageReceived);
            MessengerInstance.Unregister<LoginMessage>(this, LoginMessageReceived);
            MessengerInstance.Unregister<LogoutMessage>(this, LogoutMessageReceived);
        }

        /// <summary>
        /// Asks for the panel to be hidden by publishing a visibility message with this id and
        /// false. CheckBeginInvokeOnUI runs it at once on the UI thread and queues it otherwise.
        /// </summary>
        public void Hide()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                SendHideUserAccountInfoMessage();
            });
        }

        /// <summary>
        /// Stops toasts while this panel is visible and restarts them when it is hidden. A null
        /// Session, Shell or ToastCenterHandler skips the call.
        /// </summary>
        private void UserAccountInfoIsVisibleChanged(IsVisibleChangedMessage message)
        {
            Logger?.Trace("UserAccountInfoIsVisibleChanged BEGIN");
            Logger?.Trace($"{nameof(UserAccountInfoIsVisibleChanged)} {nameof(message.ViewModelId)} == {message.ViewModelId} {nameof(message.IsVisible)} == {message.IsVisible}");

            if (message.ViewModelId != ViewModelId)
            {
                return; //notification for other actionPoint
            }

            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (message.IsVisible)
                {
                    Session?.Shell?.ToastCenterHandler?.StopShowingToasts();
                } else
                {
                    Session?.Shell?.ToastCenterHandler?.StartShowingToasts();
                }
            });

            Logger?.Trace("UserAccountInfoIsVisibleChanged END");
        }

        /// <summary>
        /// Counterpart of Hide, publishing the visibility message with true.
        /// </summary>
        public void Show()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                SendShowUserAccountInfoMessage();
            });
        }

        #region COMMANDS
        /// <summary>
        /// Each command is created on first read and then reused, so bindings always see the same
        /// instance.
        /// </summary>
        public RelayCommand EditUserCommand
        {
            get { return _editUserCommand ?? (_editUserCommand = new RelayCommand(() => SendEditUserMessage(), () => CanSendEditUserMessage())); }
        }
        public RelayCommand EditWorkingProfileCommand
        {
            get { return _editWorkingProfileCommand ?? (_editWorkingProfileCommand = new RelayCommand(() => SendEditWorkingProfileMessage(), () => CanSendEditWorkingProfileMessage())); }
        }
        /// <summary>
        /// Takes the clicked profile as its parameter. It cannot execute for null, and executing
        /// sends that profile's Id.
        /// </summary>
        public RelayCommand<HealthProProfile> ChangeWorkingProfileCommand
        {
            get { return _changeWorkingProfileCommand ?? (_changeWorkingProfileCommand = new RelayCommand<HealthProProfile>((profile) => SendChangeWorkingProfileMessage(profile), (profile) => CanSendChangeWorkingProfileMessage(profile))); }
        }
        public RelayCommand ChangeRoleCommand
        {
            get { return _changeRoleCommand ?? (_changeRoleCommand = new RelayCommand(() => SendChangeRoleMessage(), () => CanSendChangeRoleMessage())); }
        }
        public RelayCommand ChangeUserCommand
        {
            get { return _changeUserCommand ?? (_changeUserCommand = new RelayCommand(() => SendChangeUserMessage(), () => CanSendChangeUserMessage())); }
        }
        /// <summary>
        /// Only opens the profile list, and it is disabled while the list is already shown.
        /// </summary>
        public RelayCommand ShowWorkingProfilesCommand
        {
            get { return _showWorkingProfilesCommand ?? (_showWorkingProfilesCommand = new RelayCommand(()=>
            {
                Debug.WriteLine(nameof(ShowWorkingProfilesCommand));
                IsShowingWorkingProfiles = true;
            }, ()=>!IsShowingWorkingProfiles)); }
        }

        private bool CanSendEditUserMessage()
        {
            return true;
        }

        private void SendEditUserMessage()
        {
            SendActionClickedMessage("action=editUser&target=host");
        }

        private bool CanSendEditWorkingProfileMessage()
        {
            return true;
        }

        private void SendEditWorkingProfileMessage()
        {
            IsShowingWorkingProfiles = false;
            SendActionClickedMessage("action=editWorkingProfile&target=host");
        }

        private bool CanSendChangeWorkingProfileMessage(HealthProProfile profile)
        {
            return profile != null;
        }

        /// <summary>
        /// Closes the profile list before sending. Example: a profile with Id 7 sends
        /// action=changeWorkingProfile&amp;id=7&amp;target=host, which also hides the panel.
        /// </summary>
        private void SendChangeWorkingProfileMessage(HealthProProfile profile)
        {
            IsShowingWorkingProfiles = false;
            SendActionClickedMessage($"action=changeWorkingProfile&id={profile.Id}&target=host");
        }

        private bool CanSendChangeRoleMessage()
        {
            return true;
        }

        private void SendChangeRoleMessage()
        {
            SendActionClickedMessage("action=changeRole&target=host");
        }

        private bool CanSendChangeUserMessage()
        {
            return true;
        }

        /// <summary>
        /// A change of user is requested as a showLogin action aimed at the host.
        /// </summary>
        private void SendChangeUserMessage()
        {
            SendActionClickedMessage("action=showLogin&target=host");
        }
        #endregion

        private void SendShowUserAccountInfoMessage()
        {
            ChangeViewVisibilityMessage.Send(ViewModelId, true);
        }

        private void SendHideUserAccountInfoMessage()
        {
            ChangeViewVisibilityMessage.Send(ViewModelId, false);
        }

        /// <summary>
        /// Any argument string containing &amp;target=host hides this panel before the action is
        /// published. Null or blank arguments skip the hide but are still sent.
        /// </summary>
        private void SendActionClickedMessage(string launchArgs)
        {
            if (!string.IsNullOrWhiteSpace(launchArgs) && launchArgs.Contains("&target=host"))
            { //means selected action point has it's own viewControlled and we should hide ourselfes
                SendHideUserAccountInfoMessage();
            }
            ActionClickedMessage.Send(ViewModelId, launchArgs);
        }

        /// <summary>
        /// Copies session state into the bindable properties on the UI thread. If already there,
        /// the work runs inline; otherwise it is queued and this method returns before it runs. A
        /// null session clears all four values, and a session with a null profile list gives a null
        /// HealthProProfiles rather than an empty one.
        /// </summary>
        private void UpdateLogin()
        {
            Logger?.Trace("UpdateLogin BEGIN");

            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Logger?.Trace("UpdateLogin [Dispatched] BEGIN");

                if (_session != null)
                {
                    User = _session.User;
                    Role = _session.Role;
                    ActiveWorkingProfile = _session.ActiveWorkingProfile;

                    if (_session.HProProfiles != null)
                    {
                        // A new collection is built, so later changes to the session's own list do
                        // not show up here.
                        HealthProProfiles = new ObservableCollection<HealthProProfile>(_session.HProProfiles); 
                    } else
                    {
                        HealthProProfiles = null;
                    }
                }
                else
                {
                    User = null;
                    Role = null;
                    ActiveWorkingProfile = null;
                    HealthProProfiles = null;
                }
                Logger?.Trace("UpdateLogin [Dispatched] END");
            });
            Logger?.Trace("UpdateLogin END");
        }

        /// <summary>
        /// The message payload, including its ShellId, is not read. This handler, like the login
        /// and logout handlers, simply re-reads the current Session.
        /// </summary>
        private void ChangeWorkingProfileMessageReceived(ChangeWorkingProfileMessage message)
        {
            Logger?.Trace("ChangeWorkingProfileMessageReceived BEGIN");
            UpdateLogin();
            Logger?.Trace("ChangeWorkingProfileMessageReceived END");
        }

        private void LogoutMessageReceived(LogoutMessage obj)
        {
            Logger?.Trace("LogoutMessageReceived BEGIN");
            UpdateLogin();
            Logger?.Trace("LogoutMessageReceived END");
        }

        private void LoginMessageReceived(LoginMessage message)
        {
            Logger?.Trace("LoginMessageReceived BEGIN");
            UpdateLogin();
            Logger?.Trace("LoginMessageReceived END");
        }


        #region Helper to calculate properties
        /// <summary>
        /// Stores property values and tracks which ones each Calculated getter reads, raising
        /// change notifications through RaisePropertyChanged.
        /// </summary>
        private PropertyHelper PropertyHelper { get; set; }

        /// <summary>
        /// Forwards PropertyHelper's notifications to the base class's PropertyChanged handler.
        /// </summary>
        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }
        #endregion

        #region logger helpers
        /// <summary>
        /// Static, so all instances share it and each constructor replaces it. If creation fails,
        /// it keeps its earlier value, possibly null, in which case every Logger?. call does
        /// nothing.
        /// </summary>
        private static Logger Logger { get; set; }
        /// <summary>
        /// Failures are caught and written to the debug output, so a logging problem does not stop
        /// construction.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(UserAccountInfoViewModel)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
