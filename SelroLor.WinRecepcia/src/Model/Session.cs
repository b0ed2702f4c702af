using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NLog;
using SelroLor.WinRecepcia.Messages;

namespace SelroLor.WinRecepcia.Model
{
  /// <summary>
  /// Holds the login state of one shell and announces login, logout and profile changes through
  /// messages tagged with that shell's Id.
  /// </summary>
  public class Session
  {
    /// <summary>
    /// This logger is static, so every new Session replaces it for all instances.
    /// </summary>
    private static Logger Logger { get; set; }

    public Session(Shell shell)
    {
      CreateLogger();
      Shell = shell;
    }

    public Role Role { get; private set; }

    public Shell Shell { get; private set; }

    public User User { get; private set; }

    public HealthProProfile ActiveWorkingProfile { get; private set; }

    /// <summary>
    /// Profily pouzivatela, ktore este maju platne titulne cisla
    /// </summary>
    public IList<HealthProProfile> HProProfiles { get; private set; }

    /// <summary>
    /// Prepne workingProfile a poinformuje ostatne principalview viewmodely
    /// </summary>
    public void ChangeWorkingProfile(HealthProProfile newWorkingProfile)
    {
      Logger?.Trace("ChangeWorkingProfile BEGIN");

      // The profile is assigned before the message is sent, so receivers that read
      // ActiveWorkingProfile see the new value.
      ActiveWorkingProfile = newWorkingProfile;
      ChangeWorkingProfileMessage.Send(ActiveWorkingProfile, Shell.Id, Logger);

      Logger?.Trace("ChangeWorkingProfile END");
    }

    /// <summary>
    /// Posle login message, ktory zistia viewmodely a naplnia sa prislusne data.
    /// </summary>
    public async System.Threading.Tasks.Task LoginAsync(User user, Role role, HealthProProfile workingProfile = null)
    {
      Logger?.Trace("LoginAsync BEGIN");
      var previousUser = User;
      try
      {
        User = user;

        // nacitam si profily pristupu (pre SAU, metoda ochran zdravia a pod)
        var profiles = await LibClassBase.Locator.DataService.GetHealthProProfilesAsync();
        // Keeps only the logged-in user's profiles. Action profiles stay in the list only when
        // they are also root profiles.
        HProProfiles = profiles.Where(x => x.UserId == user.Id && (!x.IsForAction || x.IsRoot)).ToList();

        if (workingProfile == null)
        {
          // SingleOrDefault throws if more than one root profile exists. The catch below then logs
          // the error, and no login message is sent.
          workingProfile = HProProfiles?.SingleOrDefault(x => x.IsRoot);
          if (workingProfile == null)
            workingProfile = HProProfiles?.FirstOrDefault();
        }
        else
          // A profile that is not among the user's own (e.g. a nurse working under a doctor's
          // profile) is kept as given.
          workingProfile = HProProfiles?.SingleOrDefault(x => x.Id == workingProfile.Id) ?? workingProfile;

        ActiveWorkingProfile = workingProfile;
        Role = role;
        // Role and the active profile are set before the message, so receivers can read them back
        // from the session.
        LoginMessage.Send(user, role, ActiveWorkingProfile, Shell.Id, Logger);
      }
      catch (Exception ex)
      {
        // Failures are logged, the earlier user is restored and the error is passed to the caller.
        Logger?.Error(ex, "LoginAsync");
        User = previousUser;
        throw;
      }

      Logger?.Trace("LoginAsync END");
    }

    public void Logout()
    {
      Logger?.Trace("Logout BEGIN");

      // State is cleared before LogoutMessage, so receivers see an empty session.
      User = null;
      Role = null;
      ActiveWorkingProfile = null;
      LogoutMessage.Send(Shell.Id, Logger);

      Logger?.Trace("Logout END");
    }

    #region [ Logger ]

    private void CreateLogger()
    {
      try
      {
        Logger = LogManager.GetCurrentClassLogger();
      }
      catch (Exception)
      {
        Debug.WriteLine("Session.CreateLogger(): Chyba pri vytvarani loggera.");
      }
    }

    #endregion [ Logger ]
  }

  /// <summary>
  /// Sprava nastavenia aplikacie
  /// </summary>
  public class Settings
  {
    protected virtual Shell Shell { get; set; }

    public Settings(Shell shell)
    {
      Shell = shell;
      MainActionCenterAreQuickActionsExpanded = true;
    }

    public virtual bool IsDevelopment => Properties.Settings.Default.IsDevelopment;

    public virtual bool MainActionCenterAreQuickActionsExpanded { get; set; }

    /// <summary>
    /// Urcuje, ci sa bude pouzivat fronta "toasts" - oznameni, stary sposob
    /// bol prehladzovat hlavicku (MainPortalSurgery) rozne info a varovania.
    /// </summary>
    public virtual bool ShallUseToastCenter => Properties.Settings.Default.ShallUseToastCenter;
  }
}
