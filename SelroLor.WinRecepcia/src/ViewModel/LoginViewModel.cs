/*
 * View model for picking a user and one of that user's health-pro profiles before starting a
 * session. The constructor loads users and profiles from the locator's data service without
 * waiting for them. Selecting a user rebuilds UserProfiles from the loaded Profiles, and
 * DoLoginCommand passes the selected user, the first service role and the selected profile to the
 * shell's current session. Most bindable properties live in a PropertyHelper that raises
 * PropertyChanged through the base handler.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using NLog;
using Nito.Mvvm.CalculatedProperties;
using SelroLor.WinRecepcia.Data.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using SelroLor.Wpf;
using SelroLor.Wpf.Fx.Mvvm;
using System.Threading.Tasks;
using SelroLor.WinRecepcia.Model;

namespace SelroLor.WinRecepcia.ViewModel
{
  public class LoginViewModel : ViewModelBase, IHasViewModelId
  {
    public static string VmId = "LoginViewModel";

    public string ViewModelId
    {
      get { return VmId; }
    }

    public LoginViewModel(Shell shell)
    {
      // The logger is created first so the Shell setter's trace calls below can log.
      CreateLogger();

      // PropertyHelper must exist before the async fill starts, since Users and UserProfiles are
      // stored in it.
      PropertyHelper = new PropertyHelper(RaisePropertyChanged);
      Shell = shell;

      FillUsersAndProfilesBoxesAsync();
    }

    public ObservableCollection<HealthProProfile> HealthProProfiles
    {
      get
      {
        ObservableCollection<HealthProProfile> result = null;
        // Invoke blocks the caller until the UI thread has read the value, so a background thread
        // gets the same stored collection; null is returned until something is set.
        DispatcherHelper.UIDispatcher.Invoke(
          (Action)(() =>
          {
            result = PropertyHelper.Get(
              (ObservableCollection<HealthProProfile>)null);
          }));
        return result;
      }
      set
      {
        DispatcherHelper.UIDispatcher.Invoke(
          (Action)(() =>
          {
            PropertyHelper.Set(value);
          }));
      }
    }

    public bool IsShowingWorkingProfiles
    {
      get { return PropertyHelper.Get(false); }
      set { PropertyHelper.Set(value); }
    }

    private Shell _shell;
    public Shell Shell
    {
      get { return _shell; }
      set
      {
        Logger?.Trace("Shell SET BEGIN");
        _shell = value;
        Logger?.Trace("Shell SET END");
      }
    }

    public void Deinit()
    {
    }

    public void Hide()
    {
      ;
    }

    public void Show()
    {
      ;
    }

    private IUser _selectedUser;
    public IUser SelectedUser
    {
      get { return _selectedUser; }
      set
      {
        // When the value changes and both Profiles and the new user exist, UserProfiles becomes
        // only the profiles whose UserId equals the user's Id; in every other case it is replaced
        // by an empty collection.
        if (Set(ref _selectedUser, value) && Profiles != null && value != null)
          UserProfiles = new ObservableCollection<HealthProProfile>(Profiles.Where(x => x.UserId == value.Id));
        else
          UserProfiles = new ObservableCollection<HealthProProfile>();
      }
    }

    public HealthProProfile SelectedProfile
    {
      get { return PropertyHelper.Get<HealthProProfile>(null); }
      set { PropertyHelper.Set<HealthProProfile>(value); }
    }

    private RelayCommand _doLoginCommand;
    public RelayCommand DoLoginCommand
    {
      get
      {
        return _doLoginCommand
               ?? (_doLoginCommand = new RelayCommand(
                       DoLogin, CanDoLogin));
      }
    }

    public ObservableCollection<HealthProProfile> Profiles { get; private set; }
    public ObservableCollection<HealthProProfile> UserProfiles
    {
      // The passed collection is only the default returned while nothing has been set.
      get { return PropertyHelper.Get(new ObservableCollection<HealthProProfile>()); }
      set { PropertyHelper.Set(value); }
    }
    public ObservableCollection<IUser> Users
    {
      get { return PropertyHelper.Get(new ObservableCollection<IUser>()); }
      set { PropertyHelper.Set(value); }
    }

    private bool CanDoLogin()
    {
      return true;
    }

    private async void DoLogin()
    {
      // Login failures are logged and shown to the user.
      try
      {
        await DoLoginAsync();
      }
      catch (Exception ex)
      {
        Logger?.Error(ex.ToString());
        MessageBox.Show(ex.Message);
      }
    }

    private async Task DoLoginAsync()
    {
      // The cast yields null when the selected object is not a Model.User; the role is always the
      // first entry of the service's Roles.
      await this.Shell.CurrentSession.LoginAsync(this.SelectedUser as SelroLor.WinRecepcia.Model.User,
        LibClassBase.Locator.DataService.Roles[0],
        this.SelectedProfile);
    }

    private async Task FillUsersAndProfilesBoxesAsync()
    {
      Users = new ObservableCollection<IUser>(await LibClassBase.Locator.DataService.GetUsersAsync());
      // Profiles must exist before SelectedUser is assigned, because its setter filters Profiles.
      Profiles = new ObservableCollection<HealthProProfile>(await LibClassBase.Locator.DataService.GetHealthProProfilesAsync());
      // No user is selected when the service returns no users.
      SelectedUser = Users.FirstOrDefault();
    }

    private PropertyHelper PropertyHelper { get; set; }
    private void RaisePropertyChanged(PropertyChangedEventArgs args)
    {
      this.PropertyChangedHandler?.Invoke(this, args);
    }

    #region Logging

    /// <summary>
    /// Static, so every instance shares one logger and each new instance reassigns it; the
    /// null-conditional calls cover a failed creation.
    /// </summary>
    private static NLog.Logger Logger { get; set; }
    private void CreateLogger()
    {
      try
      {
        Logger = LogManager.GetCurrentClassLogger();
      }
      catch (Exception)
      {
        Debug.WriteLine("UserAccountInfoViewModel.CreateLogger(): Chyba pri vytvarani loggera.");
      }
    }

    #endregion Logging
  }
}
