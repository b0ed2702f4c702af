/*
 * Routes toast notifications to one of two ToastSlot queues and keeps a window visibility flag in
 * step with them. ShowToast sends default-priority toasts to NormalSlot and every other priority
 * to PrioritySlot, while NotificationsChangedMessage removals and resets hide matching toasts in
 * both slots. Each slot's PropertyChanged recomputes IsVisible from whether either slot still
 * queues toasts. A change of IsVisible, or any assignment of IsWindowAllowed, becomes a
 * ChangeViewVisibilityMessage for the view with id VmId. Deinit detaches the messenger and slot
 * handlers.
 */
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ListManipulationMessages;
using SelroLor.Wpf.Fx.Mvvm;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class ToastCenterViewModel : ViewModelBase, IHasViewModelId
    {
        /// <summary>
        /// Static, so every instance reports the same ViewModelId.
        /// </summary>
        public static string VmId = "ToastCenterViewModel";

        private bool _isVisible = false;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                // The window is shown or hidden only when the flag actually changes; Set returns
                // whether it did.
                bool valueChanged = Set(ref _isVisible, value, "IsVisible");
                if (valueChanged)
                {
                    UpdateWindowVisibility(value);
                }
            }
        }

        private bool _isWindowAllowed = true;
        public bool IsWindowAllowed
        {
            get
            {
                return _isWindowAllowed;
            }
            set
            {
                Set(ref _isWindowAllowed, value, "IsWindowAllowed");
                // Called without a value, so it can only hide (when not allowed); allowing again
                // shows nothing until IsVisible next changes to true.
                UpdateWindowVisibility();
            }
        }

        /// <summary>
        /// Initializes a new instance of the ToastCenterViewModel class.
        /// </summary>
        public ToastCenterViewModel()
        {
            CreateLogger();

            NormalSlot = new ToastSlot("NormalSlot");
            NormalSlot.PropertyChanged += AnySlot_PropertyChanged;

            PrioritySlot = new ToastSlot("PrioritySlot");
            PrioritySlot.PropertyChanged += AnySlot_PropertyChanged;

            // The handler runs on the sender's thread and marshals its work to the UI thread
            // itself.
            MessengerInstance.Register<NotificationsChangedMessage>(this, NotificationsChangedMessageReceived);
        }

        /// <summary>
        /// Deinicializovanie objektu
        /// </summary>
        public void Deinit()
        {
            // Unregisters the same handler and both slot subscriptions, so neither the messenger
            // nor the slots keep calling into this instance.
            MessengerInstance.Unregister<NotificationsChangedMessage>(this, NotificationsChangedMessageReceived);

            NormalSlot.PropertyChanged -= AnySlot_PropertyChanged;
            PrioritySlot.PropertyChanged -= AnySlot_PropertyChanged;
        }

        private void NotificationsChangedMessageReceived(NotificationsChangedMessage message)
        {
            // Slots and their observable collections are touched on the UI thread;
            // CheckBeginInvokeOnUI runs inline when already there and queues the work otherwise.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                switch (message.Action)
                {
                    case ListItemAction.Added:
                        // Additions need no action here; toasts are shown through ShowToast.
                        break;

                    case ListItemAction.Removed:
                        // With neither an item nor a group there is no key to match, so every
                        // toast in both slots is hidden.
                        if (message.Item == null && string.IsNullOrWhiteSpace(message.Group))
                        {
                            HideAllToasts();
                        }
                        else
                        {
                            // With only a group, tag stays null and the slots' equality match
                            // finds only toasts whose Tag is also null; an item's own Tag and
                            // Group override the message's group.
                            string tag = null;
                            string group = message.Group;
                            if (message.Item != null)
                            {
                                tag = message.Item.Tag;
                                group = message.Item.Group;
                            }
                            HideToast(tag, group, message.ActionCenterId, message.CollectionId);
                        }
                        break;

                    case ListItemAction.Updated:
                        // An update carrying no item clears every toast; updates for a single item
                        // leave toasts unchanged.
                        if (message.Item == null)
                        {
                            HideAllToasts();
                        }
                        break;

                    default:
                        break;
                }
            });
        }

        private void AnySlot_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on any slot property change; HasToasts counts only toasts still waiting in a
            // slot's queue, not the one in its ViewModel.
            IsVisible = (NormalSlot != null && NormalSlot.HasToasts) || (PrioritySlot != null && PrioritySlot.HasToasts);
        }

        public ToastSlot NormalSlot
        {
            get
            {
                return _normalSlot;
            }
            set
            {
                Set(() => NormalSlot, ref _normalSlot, value);
            }
        }
        private ToastSlot _normalSlot;

        public ToastSlot PrioritySlot
        {
            get
            {
                return _prioritySlot;
            }
            set
            {
                Set(() => PrioritySlot, ref _prioritySlot, value);
            }
        }
        private ToastSlot _prioritySlot;

        public string ViewModelId => VmId;

        public void Show()
        {
            ChangeViewVisibilityMessage.Send(ViewModelId, true);
        }

        public void Hide()
        {
            ChangeViewVisibilityMessage.Send(ViewModelId, false);
        }

        internal void HideToast(string tag, string group, string actionCenterId, string collectionId)
        {
            // Both slots are asked because the caller gives no priority to tell which slot holds
            // the toast.
            NormalSlot?.HideToast(tag, group, actionCenterId, collectionId);
            PrioritySlot?.HideToast(tag, group, actionCenterId, collectionId);
        }

        internal void HideToasts(FastObservableCollection<ItemViewModel> toastsToRemove)
        {
            NormalSlot?.HideToasts(toastsToRemove);
            PrioritySlot?.HideToasts(toastsToRemove);
        }

        internal void HideAllToasts()
        {
            NormalSlot?.HideAllToasts();
            PrioritySlot?.HideAllToasts();
        }

        internal void ShowToast(Model.Toasts.ToastNotificationBasic toast, ActionCenter actionCenter, string collectionId)
        {
            // Suppressed toasts are dropped before any slot sees them.
            if (toast.SuppressPopup)
            {
                return;
            }
            else if (toast.Priority == Model.Toasts.ToastNotificationPriority.Default)
            {
                NormalSlot?.ShowToast(toast, actionCenter, collectionId);
                return;
            }
            // Any priority other than Default, for example High, goes to PrioritySlot.
            PrioritySlot?.ShowToast(toast, actionCenter, collectionId);
        }

        private void UpdateWindowVisibility(bool? setVisible = null)
        {
            try
            {
                // Worked cases: not allowed gives Hide whatever the argument; allowed and true
                // gives Show; allowed and false gives Hide; allowed and null sends nothing.
                if (!_isWindowAllowed || (setVisible.HasValue && !setVisible.Value))
                {
                    Hide();
                }
                else if (setVisible.HasValue && setVisible.Value)
                {
                    Show();
                }
            }
            catch (Exception exc)
            {
                // Failures while sending are logged, with the inner exception logged separately,
                // and are not rethrown, so the property setter completes.
                var errMsg = $"UpdateWindowVisibility: '{exc.Message}' StackTrace: {exc.StackTrace} Source: {exc.Source}";
                Logger?.Error(exc, errMsg);

                if (exc.InnerException != null)
                {
                    var innerErrMsg = exc.InnerException.Message;
                    var innerErrSrc = exc.InnerException.Source;
                    var innerErrStack = exc.InnerException.StackTrace;
                    errMsg = $"UpdateWindowVisibility: InnerException: {innerErrMsg} StackTrace: {innerErrStack} Source: {innerErrSrc}";
                    Logger?.Error(exc.InnerException, errMsg);
                }
            }
        }

        private Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                // On failure Logger stays null; every use in this class goes through Logger?.
                Logger = NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("ToastCenterViewModel.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
