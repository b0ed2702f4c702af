/*
 * Backs the action center view: it builds the notifications and quick-action child view models
 * from one ActionCenter, shows the center through a command, and reacts to messenger visibility
 * changes for its own id. While the view is visible, pop-up toasts are paused and the toasts for
 * the center's current notifications are hidden; when it becomes invisible, toasts resume. Deinit
 * tears the instance down: it broadcasts a DeinitViewMessage, unregisters from the messenger and
 * deinitializes both children.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using SelroLor.Wpf.Fx.Mvvm;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Threading;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class ActionCenterViewModel : ViewModelBase, IHasViewModelId
    {
        public ActionCenterViewModel(ActionCenter actionCenter)
        {
            // Summary is stored through this helper, which reports its changes via
            // RaisePropertyChanged below.
            PropertyHelper = new PropertyHelper(RaisePropertyChanged);

            // Created before the first Trace call; if creation fails, Logger stays null and every
            // call in this class goes through Logger?.
            CreateLogger();

            Logger?.Trace("ctor BEGIN");
            _actionCenter = actionCenter;
            NotificationCenterDataContext = new NotificationsViewModel(actionCenter);
            QuickActionCenterDataContext = new QuickActionCenterViewModel(actionCenter);

            // Every instance receives every IsVisibleChangedMessage; ActionCenterIsVisibleChanged
            // filters them by ViewModelId.
            MessengerInstance.Register<IsVisibleChangedMessage>(this, ActionCenterIsVisibleChanged);
            Logger?.Trace("ctor END");
        }

        public NotificationsViewModel NotificationCenterDataContext { get; set; }

        public QuickActionCenterViewModel QuickActionCenterDataContext { get; set; }

        public RelayCommand ShowActionCenterCommand
        {
            get
            {
                return _showActionCenterCommand
                    ?? (_showActionCenterCommand = new RelayCommand(() =>
                    {
                        _actionCenter?.Show();
                    }));
            }
        }

        public string Summary
        {
            get { return PropertyHelper.Get(string.Empty); }
            set { PropertyHelper.Set(value); }
        }

        public void Deinit()
        {
            Logger?.Trace("Deinit BEGIN");
            // Announces on the default messenger that the view with this center's id is being torn
            // down.
            DeinitViewMessage.Send(ViewModelId);
            MessengerInstance.Unregister(this);

            NotificationCenterDataContext.Deinit();
            QuickActionCenterDataContext.Deinit();
            Logger?.Trace("Deinit END");
        }

        private void ActionCenterIsVisibleChanged(IsVisibleChangedMessage message)
        {
            Logger?.Trace("ActionCenterIsVisibleChanged BEGIN");
            Logger?.Trace($"ActionCenterIsVisibleChanged ViewModelId == {message.ViewModelId} IsVisible == {message.IsVisible}");

            // Messages for other action centers are ignored.
            if (message.ViewModelId != ViewModelId)
            {
                return;
            }

            if (message.IsVisible)
            {
                // Stops new pop-ups first, then hides those that match the center's current
                // notifications.
                _actionCenter?.ToastCenterHandler?.StopShowingToasts();
                RemoveAllNotificationsFromToasts();
            }
            else
            {
                _actionCenter?.ToastCenterHandler?.StartShowingToasts();
            }

            Logger?.Trace("ActionCenterIsVisibleChanged END");
        }

        private void RemoveAllNotificationsFromToasts()
        {
            _actionCenter?.ToastCenterHandler?.HideToasts(NotificationCenterDataContext.Notifications);
        }

        /// <summary>
        /// Reads _actionCenter.Id with no null check, so messages and Deinit need a non-null
        /// ActionCenter.
        /// </summary>
        public string ViewModelId => _actionCenter.Id;
        private PropertyHelper PropertyHelper { get; set; }

        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }

        private Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                Logger = NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("ActionCenterViewModel.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
        private readonly ActionCenter _actionCenter;

        private RelayCommand _showActionCenterCommand;
    }
}
