/*
 * Shows toast notifications one at a time: new toasts wait in a queue, ViewModel holds the one on
 * display, and a DispatcherTimer decides when the next one replaces it. A toast is identified by
 * four values: action center id, tag, collection id and group. Showing a toast with a known key
 * updates it in place instead of queueing a duplicate. ProcessToasts pulls toasts from the head of
 * the queue, and ScheduleCurrentToast sets the timer from the displayed toast's priority and
 * expiration. The hide methods remove toasts from display and queue by key, by list or all at
 * once. New queue entries are added through the UI dispatcher, and the timer ticks on the
 * dispatcher of the thread that created the slot.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Threading;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class ToastSlot : ViewModelBase
    {
        /// <summary>
        /// Static: shared by all slots and reassigned by each constructor.
        /// </summary>
        private static Logger _logger = null;

        /// <summary>
        /// Maximalny cas zobrazenia notifikacie (10s), ak jej cas vyprsania je dalej.
        /// </summary>
        private static readonly int MaxToastShowTime = 10;

        /// <summary>
        /// Maximalny cas zobrazenia higrh priority notifikacie
        /// </summary>
        private static readonly int MaxHighPriorityToastShowTime = 60 * 60;

        /// <summary>
        /// Vytvara objekt
        /// </summary>
        public ToastSlot(string name)
        {
            // _logger
            try
            {
                _logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                // ignored 
            }
            // _name
            _name = name;
            // _toasts
            _toasts = new FastObservableCollection<ItemViewModel>();
            // _timer
            _timer = new DispatcherTimer(DispatcherPriority.ApplicationIdle) { Interval = TimeSpan.FromSeconds(MaxToastShowTime) };
            // ApplicationIdle priority means ticks run only after higher-priority dispatcher work;
            // the first 10 s interval is replaced per toast by ScheduleCurrentToast.
            _timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Slot name, used only to tell slots apart in log lines.
        /// </summary>
        private string _name;

        /// <summary>
        /// Guards ProcessToasts against re-entry, for example from handlers that react to ViewModel
        /// changes.
        /// </summary>
        private bool _processing = false;

        /// <summary>
        /// Beziaci toast
        /// </summary>
        private ItemViewModel _viewModel;

        private DispatcherTimer _timer;

        /// <summary>
        /// Zobrazovane toast notifikacie
        /// </summary>
        private FastObservableCollection<ItemViewModel> _toasts;

        /// <summary>
        /// Obsahuje true, ak zoznam _toasts obsahuje nejake toast notifikacie
        /// </summary>
        internal bool HasToasts => _toasts.Count > 0;

        internal void ShowToast(Model.Toasts.ToastNotificationBasic toast, ActionCenter actionCenter, string collectionId)
        {
            _logger.Trace($"ShowToast BEGIN [{_name}]");

            if (toast == null)
            {
                _logger.Warn($"ShowToast [{_name}] toast == null");
                return;
            }
            // actionCenter must not be null: its Id is read here and in every key comparison
            // below.
            _logger.Trace($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter.Id} | {toast.Description}");

            // hlada existujucy prvok
            ItemViewModel item = null;
            // When the displayed toast matches on all four key parts, its content is swapped and
            // the timer is rescheduled from the new toast's expiration.
            if (ViewModel != null
                && ViewModel.CollectionItem?.ActionCenterId == actionCenter.Id
                && ViewModel.Tag == toast.Tag
                && ViewModel.CollectionItem?.CollectionId == collectionId
                && ViewModel.Group == toast.Group)
            {
                _logger.Debug($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter.Id} | Prave sa zobrazuje, aktualizujeme.");
                ViewModel.Toast = toast;

                ScheduleCurrentToast("ShowToast");
            }
            else
            {
                try
                {
                    // SingleOrDefault throws InvalidOperationException when two queued toasts
                    // share the key; the catch then falls back to the first match.
                    item = _toasts.SingleOrDefault(x => x.CollectionItem?.ActionCenterId == actionCenter.Id
                                                    && x.Tag == toast.Tag
                                                    && x.CollectionItem?.CollectionId == collectionId
                                                    && x.Group == toast.Group);
                }
                catch (Exception e)
                {
                    _logger.Warn($"ShowToast [{_name}] Najdeny viac ako jeden toast s Tag='{toast.Tag}' a Group='{toast.Group}', berieme prvy z nich. | {e.Message}");

                    item = _toasts.FirstOrDefault(x => x.CollectionItem?.ActionCenterId == actionCenter.Id
                                                    && x.Tag == toast.Tag
                                                    && x.CollectionItem?.CollectionId == collectionId
                                                    && x.Group == toast.Group);
                }

                // ak existujuci prvok neexistuje (este nebol zobrazeny alebo bol vymazany), vytvori ho
                if (item == null)
                {
                    _logger.Debug($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter.Id} | Nenajdeny, vytvarame novy.");
                    // The new item is built and queued on the UI thread; if that dispatch is
                    // deferred, ShowToast returns before the item exists.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => {
                        _logger.Debug($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter.Id} | Pridavame jeden novy.");
                        item = new ItemViewModel()
                        {
                            ViewModelTypeName = toast.ViewModelTypeName,
                            ActionClicked = (x) =>
                            {
                                // Clicking a toast hides it from this slot first, then reports the
                                // click to the owning action center with the collection id
                                // captured here.
                                if (x != null)
                                {
                                    HideToast(x.Tag, x.Group, actionCenter.Id, collectionId);
                                    actionCenter.NotificationClicked(x, collectionId);
                                }
                            },
                            CollectionItem = new GroupViewModel() { ActionCenterId = actionCenter.Id, CollectionId = collectionId },
                            Toast = toast
                        };

                        _toasts.Add(item);
                        _logger.Debug($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter.Id} | Toasts.Count = {_toasts.Count}");

                        // ak nie je zatial zobrazeny ziaden ToastNotification (nepozutivamo timer)
                        if (ViewModel == null)
                        {
                            // With nothing on display, the new toast is shown at once; otherwise
                            // it waits for a later ProcessToasts call.
                            ProcessToasts("ShowToast");
                        }
                    });
                }
                else
                {
                    // A queued match keeps its queue position and gets only the new toast content;
                    // no reschedule is needed because it is not displayed.
                    _logger.Debug($"ShowToast [{_name}] {toast.Tag} | {toast.Group} | {collectionId} | {actionCenter} | Najdeny, aktualizujeme.");
                    // ak existujuci prvok existuje, aktualizujeme jeho model
                    item.Toast = toast;
                }
            }

            _logger.Trace($"ShowToast END [{_name}]");
        }

        internal void HideToast(string tag, string group, string actionCenterId, string collectionId)
        {
            _logger.Trace($"HideToast BEGIN [{_name}] {tag} | {group} | {collectionId} | {actionCenterId}");

            // Hiding the displayed toast only clears ViewModel; the next queued toast appears on a
            // later ProcessToasts call, such as the next timer tick or a ShowToast with nothing
            // displayed.
            if (ViewModel != null
                && ViewModel.CollectionItem?.ActionCenterId == actionCenterId
                && ViewModel.Tag == tag
                && ViewModel.CollectionItem?.CollectionId == collectionId
                && ViewModel.Group == group)
            {
                _logger.Debug($"HideToast [{_name}] {tag} | {group} | {collectionId} | {actionCenterId} | Odstraneny zo zobrazenia.");
                ViewModel = null;
            }
            else
            {
                ItemViewModel itemToRemove = null;
                try
                {
                    // This first lookup matches on the full key: action center, tag, collection
                    // and group.
                    itemToRemove = _toasts.SingleOrDefault(x => x.CollectionItem?.ActionCenterId == actionCenterId && x.Tag == tag && x.CollectionItem?.CollectionId == collectionId && x.Group == group);
                }
                catch (Exception e)
                {
                    // Duplicate keys make SingleOrDefault throw; only the first match is then
                    // removed, and the other duplicates stay queued.
                    _logger.Warn($"HideToast [{_name}] Najdeny viac ako jeden toast s Tag='{tag}' a Group='{group}', berieme prvy z nich. | {e.Message}");
                    itemToRemove = _toasts.FirstOrDefault(x => x.CollectionItem?.ActionCenterId == actionCenterId && x.Tag == tag && x.CollectionItem?.CollectionId == collectionId && x.Group == group);
                }

                if (itemToRemove != null)
                {
                    // Remove returning false is only logged; it is not treated as an error.
                    if (_toasts.Remove(itemToRemove))
                    {
                        _logger.Trace($"HideToast [{_name}] {tag} | {group} | {collectionId} | {actionCenterId} | Odstraneny z cakania na zobrazenie.");
                    }
                    else
                    {
                        _logger.Debug($"HideToast [{_name}] {tag} | {group} | {collectionId} | {actionCenterId} | Toast uz nie je v cakani na zobrazenie.");
                    }
                }
                else
                {
                    _logger.Debug($"HideToast [{_name}] {tag} | {group} | {collectionId} | {actionCenterId} | Nenajdeny v cakani na zobrazenie.");
                }
            }

            _logger.Trace($"HideToast END [{_name}] {tag} | {group} | {collectionId} | {actionCenterId}");
        }

        internal void HideAllToasts()
        {
            _logger.Trace($"HideAllToasts BEGIN [{_name}]");
            // Clears the display; the timer is left running, and its next tick finds an empty
            // queue, keeps ViewModel null and does not restart.
            if (ViewModel != null)
            {
                ViewModel = null;
            }

            IList<ItemViewModel> toRemove = null;
            // A snapshot list, so removal does not modify the collection being enumerated.
            toRemove = _toasts.Select(x => x).ToList();
            if (toRemove != null && toRemove.Count > 0)
            {
                _logger.Debug($"{nameof(HideAllToasts)} [{_name}] Odstranuju sa polozky, pocet: {toRemove.Count}.");
                _toasts.RemoveItems(toRemove);
            }
            _logger.Trace($"HideAllToasts END [{_name}]");
        }

        internal void HideToasts(FastObservableCollection<ItemViewModel> toastsToRemove)
        {
            _logger.Trace($"HideToasts BEGIN [{_name}]");

            // Null or empty input is a no-op.
            if (toastsToRemove == null || toastsToRemove.Count == 0)
            {
                _logger.Trace($"HideToasts END [{_name}] Prazdny zoznam na odstranenie.");
                return;
            }

            // zatvori aj aktualne zobrazeny toast
            if (ViewModel != null)
            {
                // Matches the displayed toast on all four key parts; the entries and the displayed
                // toast need a non-null CollectionItem, and at most one entry may match, or
                // SingleOrDefault throws.
                if (toastsToRemove.SingleOrDefault(x => x.Tag == ViewModel.Tag
                                                &&  x.Group == ViewModel.Group
                                                &&  x.CollectionItem.ActionCenterId == ViewModel.CollectionItem.ActionCenterId
                                                && x.CollectionItem.CollectionId == ViewModel.CollectionItem.CollectionId) != null)
                {
                    ViewModel = null;
                }
            }

            // Collects every queued toast whose key equals any key in toastsToRemove; for example,
            // two queued copies of one key are both removed.
            var toRemove = _toasts.Where(x1 => toastsToRemove.Any(x2 => x2.Tag == x1.Tag 
                                                                    && x2.Group == x1.Group
                                                                    && x2.CollectionItem.ActionCenterId == x1.CollectionItem.ActionCenterId
                                                                    && x2.CollectionItem.CollectionId == x1.CollectionItem.CollectionId)).ToList();
            if (toRemove != null && toRemove.Count > 0)
            {
                _logger.Debug($"{nameof(HideToasts)} [{_name}] Odstranuju sa polozky, pocet: {toRemove.Count}.");
                _toasts.RemoveItems(toRemove);
            }

            _logger.Trace($"HideToasts END [{_name}]");
        }

        RelayCommand<ItemViewModel> _sendToCenterCommand;
        /// <summary>
        /// Hides the toast passed as parameter by its key, from the display or the queue; a null
        /// parameter does nothing.
        /// </summary>
        public RelayCommand<ItemViewModel> SendToCenterCommand
        {
            get
            {
                return _sendToCenterCommand
                    ?? (_sendToCenterCommand = new RelayCommand<ItemViewModel>(x =>
                    {
                        if (x != null)
                        {
                            HideToast(x.Tag, x.Group, x.CollectionItem?.ActionCenterId, x.CollectionItem?.CollectionId);
                        }
                    }));
            }
        }

        public ItemViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Set returns true only on a real change; the command notification then makes
                // bindings re-read SendToCenterCommand.
                if (Set(() => ViewModel, ref _viewModel, value))
                {
                    RaisePropertyChanged(nameof(SendToCenterCommand));
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Each tick ends the displayed toast and moves on to the next one.
            ProcessToasts("Timer_Tick");
        }

        private void ProcessToasts(string callerName)
        {
            _logger.Trace($"ProcessToasts({callerName}) [{_name}] BEGIN");
            // A nested call while processing returns at once and leaves the current pass to
            // finish.
            if (_processing)
            {
                _logger?.Trace($"ProcessToasts({callerName}) [{_name}] Prave sa spracovava zobrazenie, odchadzam.");
                return;
            }

            _processing = true;
            try
            {
                // Stopped first so the loop below can detect whether ScheduleCurrentToast started
                // it again.
                _timer.IsEnabled = false;

                // vrati skryta notifikaciu (sposobi HideToast() udalost vo veziciom komponente, ktory zobrazuje notifikacie) 
                if (ViewModel != null)
                {
                    ViewModel = null;
                }

                // Loops until a toast has started the timer; toasts for which ScheduleCurrentToast
                // does not start it are skipped at once. Example: with a queue of A expiring in
                // 0.3 s and B in 30 s, A is shown, min(10, 0.3) = 0.3 is not above 0.5 so there is
                // no timer, then B is shown with a 10 s timer and the loop exits.
                do
                {
                    // ak ziadny ide nic na zobrazenie, vypni timer
                    if (_toasts == null || _toasts.Count == 0)
                    {
                        _logger?.Debug($"ProcessToasts({callerName}) [{_name}] Ziadne toasty, nezapinam _timer.");
                        // Empty queue: nothing is displayed, and the timer stays off until
                        // ShowToast restarts processing.
                        ViewModel = null;
                        break;
                    }

                    // zobraz dalsi toast a zrus ho z cakania
                    _logger?.Debug($"ProcessToasts({callerName}) [{_name}] Vyberam dalsi toast.");
                    // First in, first out: the head of the queue becomes the displayed toast and
                    // leaves the queue.
                    ViewModel = _toasts[0];
                    _toasts.RemoveAt(0);

                    ScheduleCurrentToast("ProcessToasts");
                } while (!_timer.IsEnabled);
            }
            finally
            {
                // Reset in finally so an exception does not block every later pass.
                _processing = false;
            }

            _logger?.Trace($"ProcessToasts({callerName}) [{_name}] END");
        }

        private void ScheduleCurrentToast(string callerName)
        {
            _logger?.Trace($"ScheduleCurrentToast({callerName}) BEGIN [{_name}]");

            if (ViewModel?.Toast?.ExpirationTime != null)
            {
                // High priority ignores the expiration and gets 3600 s; any other priority gets
                // the shorter of 10 s and the time left until ExpirationTime in local time.
                // Example: 4 s left gives 4 s, 2 min left gives 10 s, and an expiration already
                // past gives a negative value.
                double secondsToExpiration = ViewModel.Toast.Priority == Model.Toasts.ToastNotificationPriority.High
                    ? MaxHighPriorityToastShowTime
                    : Math.Min(MaxToastShowTime, ViewModel.Toast.ExpirationTime.Subtract(DateTime.Now).TotalSeconds);
                // A value of 0.5 s or less leaves the timer as it was; when called from
                // ProcessToasts, where the timer is off, the loop then moves on to the next toast.
                if (secondsToExpiration > 0.5)
                {
                    // Stop, set, start, so the new wait counts from now.
                    _timer.IsEnabled = false; // stlac STOP
                    _timer.Interval = TimeSpan.FromSeconds(secondsToExpiration); // nastav nove __interval
                    _timer.IsEnabled = true; // stlac START
                }
                else
                {
                    _logger?.Debug($"ScheduleCurrentToast({callerName}) Notifikacia ma uz blizko do svojho konca (< 500ms), neoplati sa ho zobrazit.");
                }
            }

            _logger?.Trace($"ScheduleCurrentToast({callerName}) END [{_name}]");
        }
    }
}
