/*
 * Root view model of the reception window. Assigning the shell creates the child view models for
 * the action center, toasts, login and user account info, and then the eHealth connector gets a
 * chance to attach its own view model. Toolbar clicks go out as action messages tagged with this
 * view model's id, and a visibility message from the main action center saves its quick-actions
 * state into the shell settings. Deinit unregisters from the messenger before the children are
 * shut down.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using NLog;
using Nito.Mvvm.CalculatedProperties;
using SelroLor.WinRecepcia.Connectors.EHealth.ViewModel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Fx.Mvvm;

namespace SelroLor.WinRecepcia.ViewModel
{
  public class MainViewModel : ViewModelBase, IHasViewModelId
  {
    public string ViewModelId { get; } = "WinRecepcia.MainViewModel";

    public MainViewModel(Shell shell)
    {
      CreateLogger();

      PropertyHelper = new PropertyHelper(RaisePropertyChanged);

      // Shell must be assigned before InitConnectorsVms, which reads it, and assigning it fills
      // the child data contexts the connector may use.
      this.Shell = shell;

      InitConnectorsVms();

      MessengerInstance.Register<IsVisibleChangedMessage>(this, IsVisibleChangedMessageReceived);
    }

    private void InitConnectorsVms()
    {
      Logger?.Trace("InitConnectorsVms BEGIN");
      // With no shell or no connector this does nothing.
      this.Shell?.EhConnector?.InitMainViewModel(this);

      Logger?.Trace("InitConnectorsVms END");
    }

    private void IsVisibleChangedMessageReceived(IsVisibleChangedMessage obj)
    {
      // Only visibility changes of the main action center are handled; messages for other view
      // models are ignored.
      if (obj.ViewModelId == MainActionCenterDataContext.ViewModelId)
      {
        if (!obj.IsVisible)
        {
          // presun tu, lebo to prepise v premennej exkluzivne vsetko v MainWindow
          this.Shell.Settings.MainActionCenterAreQuickActionsExpanded = this.Shell.ActionCenter.AreQuickActionsExpanded;
        }
      }
    }

    public string ShowMainActionCenterQueryStr
    {
      get
      {
        //ak target je host tak nepomoze to ani pri vyslani spravy ani pri explicitnom non-command volani,
        //lebo EnsureMainWindowVisible, nastavuje IsActivated na false
        return "action=showMainActionCenter&target=shell";
      }
    }

    public string ShowUserAccountInfoQueryStr
    {
      get { return "action=showUserAccountInfo&target=host"; }
    }

    private RelayCommand<string> _actionClickedCommand;
    public RelayCommand<string> ActionClickedCommand
    {
      get
      {
        return _actionClickedCommand
               ?? (_actionClickedCommand = new RelayCommand<string>(SendActionClickedMessage));
      }
    }

    /// <summary>
    /// Odosle spravu pre ActionPointService
    /// </summary>
    private void SendActionClickedMessage(string args)
    {
      // CheckBeginInvokeOnUI runs the send at once on the UI thread and otherwise queues it there,
      // so the message is always sent from the UI thread.
      DispatcherHelper.CheckBeginInvokeOnUI(() =>
      {
        ActionClickedMessage.Send(ViewModelId, args);
      });
    }

    public EHealthActionCenterViewModel EHealthActionCenterVm
    {
      get { return PropertyHelper.Get<EHealthActionCenterViewModel>(null); }
      set { PropertyHelper.Set(value); }
    }

    public LoginViewModel LoginDataContext
    {
      get { return PropertyHelper.Get<LoginViewModel>(null); }
      set { PropertyHelper.Set(value); }
    }

    public ActionCenterViewModel MainActionCenterDataContext
    {
      get { return PropertyHelper.Get<ActionCenterViewModel>(null); }
      set { PropertyHelper.Set(value); }
    }

    public ToastCenterViewModel ToastCenterDataContext
    {
      get { return PropertyHelper.Get<ToastCenterViewModel>(null); }
      set { PropertyHelper.Set(value); }
    }

    public UserAccountInfoViewModel UserAccountInfoDataContext
    {
      get { return PropertyHelper.Get<UserAccountInfoViewModel>(null); }
      set { PropertyHelper.Set(value); }
    }

    public string MainActionPointShortcut
    {
      get { return PropertyHelper.Get("Ctrl+Shift+Alt+C"); }
    }

    private KeyGesture _mainActionPointGesture = null;
    public KeyGesture MainActionPointGesture
    {
      get
      {
        // The shortcut is parsed only once; "Ctrl+Shift+Alt+C" becomes a gesture with Control,
        // Shift and Alt modifiers and key C, and the cached gesture is the default for the stored
        // value.
        if (_mainActionPointGesture == null)
          _mainActionPointGesture = _mainActionPointGesture = GetKeyGestureFromShortcut(MainActionPointShortcut);

        return PropertyHelper.Get<KeyGesture>(_mainActionPointGesture);
      }
    }


    public string MainActionPointToolTip
    {
      get
      {
        // Calculated tracks the PropertyHelper values it reads, so the tooltip is raised again
        // when MainActionCenterDataContext changes.
        return PropertyHelper.Calculated(() =>
        {
          return GetActionCenterToolTip(MainActionCenterDataContext, MainActionPointShortcut);
        });
      }
    }

    private Shell _shell;
    private Shell Shell
    {
      get { return _shell; }
      set
      {
        // Re-assigning the same shell skips rebuilding the child view models.
        if (_shell == value) return;

        _shell = value;

        // A null shell leaves the existing child view models in place, which Deinit relies on when
        // it calls their Deinit after clearing the shell.
        if (_shell != null)
        {
          MainActionCenterDataContext = new ActionCenterViewModel(_shell.ActionCenter);
          ToastCenterDataContext = _shell.ToastCenterHandler?.Vm;
          LoginDataContext = new LoginViewModel(_shell);
          UserAccountInfoDataContext = new UserAccountInfoViewModel(_shell.CurrentSession);
        }

        RaisePropertyChanged(nameof(Shell));
      }
    }

    public void Deinit()
    {
      // Unregistering first stops visibility messages from reaching this instance while the shell
      // is being cleared.
      MessengerInstance.Unregister(this);

      this.Shell = null;

      MainActionCenterDataContext.Deinit();
      UserAccountInfoDataContext.Deinit();
    }
    public static string GetActionCenterToolTip(ActionCenterViewModel actionCenterDataContext, string shortcut)
    {
      // A non-blank shortcut becomes " (Ctrl+Shift+Alt+C)"; a blank one is left as it is.
      shortcut = String.IsNullOrWhiteSpace(shortcut) ? shortcut : " (" + shortcut + ")";

      var summary = String.Empty;
      if (!String.IsNullOrWhiteSpace(actionCenterDataContext.Summary))
      {
        summary = "\n" + actionCenterDataContext.Summary;
      }

      var notificationsCountText = "\nŽiadne oznámenia.";
      // A missing notification center counts as zero, which keeps the no-notifications text.
      if ((actionCenterDataContext.NotificationCenterDataContext?.NotificationsCount ?? 0) != 0)
      {
        notificationsCountText = "\nPočet oznámení: " + actionCenterDataContext.NotificationCenterDataContext.NotificationsCount.ToString();
      }

      // For caption "Ambulancia", no summary and 3 notifications the result is "Ambulancia
      // (Ctrl+Shift+Alt+C)" followed by a new line and the count text ending in 3; a null center
      // gives an empty caption.
      return actionCenterDataContext.NotificationCenterDataContext?.Caption + shortcut + summary + notificationsCountText;
    }

    public static KeyGesture GetKeyGestureFromShortcut(string shortcut)
    {
      // The converter throws for text it cannot parse, and the cast assumes a KeyGesture comes
      // back.
      return (KeyGesture)new KeyGestureConverter().ConvertFromString(shortcut);
    }

    private PropertyHelper PropertyHelper { get; set; }
    private void RaisePropertyChanged(PropertyChangedEventArgs args)
    {
      this.PropertyChangedHandler?.Invoke(this, args);
    }

    #region Logging

    /// <summary>
    /// Shared by all instances and reassigned by each constructor; calls use ?. in case creation
    /// failed.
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
        Debug.WriteLine("MainViewModel.CreateLogger(): Chyba pri vytvarani loggera.");
      }
    }

    #endregion Logging
  }

}
