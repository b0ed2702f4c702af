/*
 * Manages one action center identified by Id: a list of quick-action buttons and, once a user is
 * set, the toast notifications kept by a per-user manager. Every change to the quick-action list
 * is broadcast as a QuickActionsChangedMessage tagged with Id. Show and Hide send a
 * ChangeViewVisibilityMessage the same way, so listeners keyed to that Id stay in step without
 * holding a reference to this object. Clicks come back from the view model through
 * NotificationClicked and QuickActionClicked. These may hide the center and then either raise
 * ActionClicked or send ActionClickedMessage, depending on AreEventsEnabled. Manager stays null
 * until SetUserId runs, so before that the toast methods do nothing and the query methods return 0
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.ListManipulationMessages;

namespace SelroLor.Wpf
{
    /// <summary>
    /// Action Center.
    /// </summary>
    public class ActionCenter
    {
        public bool AreQuickActionsExpanded { get; set; } = true;
        public bool IsNotificationCenterVisible { get; set; } = true;
        /// <summary>
        /// Quick actions are kept unique by Tag: AddQuickActionButton refuses a second item with an
        /// existing tag. Lookups use SingleOrDefault, which throws if the list ever holds two items
        /// with the same tag.
        /// </summary>
        public IList<QuickAction> QuickActions { get; } = new List<QuickAction>();
        /// <summary>
        /// Receives the arguments of whatever was clicked: a toast's Launch or a quick action's
        /// ActionArgs.
        /// </summary>
        public delegate void ActionClickedEventHandler(string launchArgs);
        public event ActionClickedEventHandler ActionClicked = null;

        /// <summary>
        /// The logger is created first so the trace calls below can use it; if creation fails
        /// Logger stays null and the null-conditional trace calls are skipped.
        /// </summary>
        protected ActionCenter()
        {
            CreateLogger();
            Logger?.Trace($"ctor BEGIN");
            AreEventsEnabled = true;
            IsNotificationCenterVisible = true;

            TestOnlyShallCloseOnLostFocus = true;
            TestOnlyShallUseSingleInstance = true;

            Logger?.Trace($"ctor END");
        }

        /// <summary>
        /// A null or blank id is ignored, leaving Id null, and that null is then what every message
        /// from this instance and the manager lookup in SetUserId carry.
        /// </summary>
        public ActionCenter(string id)
            : this()
        {
            Logger?.Trace($"ctor(id) BEGIN");
            if (!string.IsNullOrWhiteSpace(id))
            {
                Id = id;
            }
            Logger?.Trace($"ctor(id) END");
        }

        /// <summary>
        /// Empties the quick-action list without sending Removed messages and leaves notifications
        /// untouched. It iterates over a copy because RemoveQuickAction changes QuickActions, and
        /// changing a List while enumerating it throws.
        /// </summary>
        public void Deinit()
        {
            Logger?.Trace("Deinit BEGIN");

            var itemsToBeRemoved = new List<QuickAction>(QuickActions);

            foreach (var quickAction in itemsToBeRemoved)
            {
                RemoveQuickAction(quickAction, false);
            }

            Logger?.Trace("Deinit END");
        }

        // handles click from ViewModel, shall be raised only for Toast suitable to this ActionCenter!
        internal void NotificationClicked(ToastNotificationBasic toast, string collectionId)
        {
            // Order matters: the center is hidden first, the clicked toast is then removed from
            // its history (the default one for a blank collection id), and only then are listeners
            // told its Launch arguments.
            Logger?.Trace("NotificationClicked BEGIN");

            if (toast != null)
            {
                Logger.Trace($"NotificationClicked(ActionCenterId={Id}, LaunchArgs={toast.Launch}, Tag={toast.Tag}, Group={toast.Group}, Collection={collectionId})");

                SendHideActionCenterMessage();
                RemoveNotification(toast.Tag, toast.Group, collectionId);
                RaiseActionClickedEvent(toast.Launch);
            }
            else
            {
                Logger.Trace($"NotificationClicked(ActionCenterId={Id}, toast == null, Collection={collectionId})");
            }

            Logger?.Trace("NotificationClicked END");
        }

        // raised from ViewModel instance!
        internal void QuickActionClicked(QuickAction quickAction)
        {
            Logger?.Trace("QuickActionClicked BEGIN");

            if (quickAction != null)
            {
                Logger.Trace($"QuickActionClicked(ActionCenterId={Id}, ActionArgs={quickAction.ActionArgs})");

                // Only a value equal to true hides the center; otherwise the center stays open
                // while the click is still reported.
                if (quickAction.HideActionCenter == true)
                {
                    SendHideActionCenterMessage();
                }

                RaiseActionClickedEvent(quickAction.ActionArgs);
            }
            else
            {
                Logger.Trace($"QuickActionClicked(ActionCenterId={Id}, quickAction == null.)");
            }

            Logger?.Trace("QuickActionClicked END");
        }

        #region PROPS

        /// <summary>
        /// Chooses how clicks are reported: true raises ActionClicked directly, false sends
        /// ActionClickedMessage with Id instead. The constructor sets it to true.
        /// </summary>
        public bool AreEventsEnabled { get; set; }
        public string Id { get; set; }
        public string NotificationCenterCaption { get; set; }

        public bool TestOnlyShallUseSingleInstance { get; set; }
        public bool TestOnlyShallCloseOnLostFocus { get; set; }

        public ToastCenter ToastCenterHandler { get; set; }

        public string UserId { get; private set; }
        internal ToastNotificationManagerForUser Manager { get; private set; }

        /// <summary>
        /// Setting the same user again does nothing. A real change sends exactly one Updated
        /// notifications message after the new manager is in place.
        /// </summary>
        public void SetUserId(string userId)
        {
            if (UserId != userId)
            {
                // The old user's default history is cleared before Manager is replaced, because
                // afterwards the old manager is no longer reachable from here.
                Manager?.History?.Clear();
                UserId = userId;
                ToastNotificationManager.SetCurrentUserId(userId);
                Manager = ToastNotificationManager.GetDefault(Id);
                // send message
                NotificationsChangedMessage.Send(Id, ListItemAction.Updated);
            }
        }

        #endregion PROPS

        public void Show()
        {
            SendShowActionCenterMessage();
        }

        public void Hide()
        {
            SendHideActionCenterMessage();
        }

        /// <summary>
        /// Its hideActionCenter defaults to true, unlike the toggle variant where it defaults to
        /// false, so plain buttons close the center when clicked.
        /// </summary>
        public bool AddQuickActionButton(string tag, string actionArgs, string title, string icon = null, bool isEnabled = true, string status = null, bool hideActionCenter = true)
        {
            return AddQuickActionButton(new QuickAction() { ActionArgs = actionArgs, ActionCenterId = Id, HideActionCenter = hideActionCenter, Icon = icon, IsEnabled = isEnabled, Status = status, Tag = tag, Title = title });
        }
        /// <summary>
        /// Returns false for null or for a tag already present. On success it stamps this center's
        /// Id onto the item, turns a null IsEnabled into true, appends it and sends an Added
        /// message.
        /// </summary>
        public bool AddQuickActionButton(QuickAction quickAction)
        {
            if (quickAction == null)
            {
                return false;
            }
            else
            {
                var foundItem = QuickActions.SingleOrDefault(x => x.Tag == quickAction.Tag);
                if (foundItem == null)
                {
                    quickAction.ActionCenterId = Id;
                    quickAction.IsEnabled = quickAction.IsEnabled ?? true;
                    QuickActions.Add(quickAction);

                    QuickActionsChangedMessage.Send(Id, ListItemAction.Added, quickAction);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Goes through the same add path, so toggles share the tag namespace with plain buttons:
        /// adding a toggle tagged 'wifi' fails if a button tagged 'wifi' exists.
        /// </summary>
        public bool AddQuickActionToggleButton(string tag, string actionArgs, string title, string icon = null, bool isEnabled = true, bool isChecked = false, string status = null, bool hideActionCenter = false)
        {
            return AddQuickActionButton(new QuickToggleAction() { ActionArgs = actionArgs, ActionCenterId = Id, HideActionCenter = hideActionCenter, Icon = icon, IsEnabled = isEnabled, IsChecked = isChecked, Status = status, Tag = tag, Title = title });
        }


        /// <summary>
        /// Null arguments mean keep the current value, so no field can be set back to null here.
        /// For example, UpdateQuickActionButton('wifi', status: 'On') changes only Status and sends
        /// one Updated message. On a toggle it works too but leaves IsChecked unchanged.
        /// </summary>
        public bool UpdateQuickActionButton(string tag, string actionArgs = null, string icon = null, bool? isEnabled = null, string status = null, string title = null, bool? hideActionCenter = null)
        {
            var foundItem = QuickActions.SingleOrDefault(x => x.Tag == tag);

            if (foundItem != null)
            {
                foundItem.ActionArgs = actionArgs ?? foundItem.ActionArgs;
                foundItem.HideActionCenter = hideActionCenter ?? foundItem.HideActionCenter;
                foundItem.Icon = icon ?? foundItem.Icon;
                foundItem.IsEnabled = isEnabled ?? foundItem.IsEnabled;
                foundItem.Status = status ?? foundItem.Status;
                foundItem.Title = title ?? foundItem.Title;

                QuickActionsChangedMessage.Send(Id, ListItemAction.Updated, foundItem);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the tag is missing or the item is a plain QuickAction rather than a
        /// QuickToggleAction; in that case nothing is changed or sent.
        /// </summary>
        public bool UpdateQuickActionToggleButton(string tag, string actionArgs = null, string icon = null, bool? isEnabled = null, bool? isChecked = null, string status = null, string title = null, bool? hideActionCenter = null)
        {
            var foundItem = QuickActions.SingleOrDefault(x => x.Tag == tag);

            if (foundItem != null && foundItem is QuickToggleAction foundToggleItem)
            {
                foundToggleItem.ActionArgs = actionArgs ?? foundItem.ActionArgs;
                foundToggleItem.HideActionCenter = hideActionCenter ?? foundItem.HideActionCenter;
                foundToggleItem.Icon = icon ?? foundItem.Icon;
                foundToggleItem.IsEnabled = isEnabled ?? foundItem.IsEnabled;
                foundToggleItem.IsChecked = isChecked ?? foundToggleItem.IsChecked;
                foundToggleItem.Status = status ?? foundItem.Status;
                foundToggleItem.Title = title ?? foundItem.Title;

                QuickActionsChangedMessage.Send(Id, ListItemAction.Updated, foundItem);
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Blank tags are rejected before the lookup. A found item is removed with a Removed
        /// message that carries the item and its tag.
        /// </summary>
        public bool RemoveQuickAction(string tag)
        {
            if (string.IsNullOrWhiteSpace(tag))
            {
                return false;
            }
            else
            {
                var foundItem = QuickActions.SingleOrDefault(x => x.Tag == tag);

                if (foundItem != null)
                {
                    RemoveQuickAction(foundItem);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Deinit passes false so that clearing the whole list sends no per-item messages.
        /// </summary>
        private void RemoveQuickAction(QuickAction item, bool shallSendNotification = true)
        {
            QuickActions.Remove(item);

            if (shallSendNotification)
            {
                QuickActionsChangedMessage.Send(Id, ListItemAction.Removed, item, item.Tag);
            }
        }

        /// <summary>
        /// Does nothing until SetUserId has set Manager. The save call's returned task is not
        /// awaited, so this returns before the save finishes.
        /// </summary>
        public void CreateOrUpdateToastCollection(string collectionId, string displayName, string launchArgs)
        {
            Manager?.GetToastCollectionManager()
                .SaveToastCollectionAsync(new ToastCollection(collectionId, displayName, launchArgs, UserId, Id));
        }

        /// <summary>
        /// Each step is null-checked, so a missing manager, an unknown collection or a missing
        /// history all yield 0.
        /// </summary>
        public int GetToastCollectionHistoryCount(string collectionId)
        {
            return Manager?.GetToastCollectionManager().GetToastCollection(collectionId)?.History?.GetHistory()?.Count ?? 0;
        }

        public void RemoveCollection(string collectionId)
        {
            Manager?.GetToastCollectionManager().RemoveToastCollection(collectionId);
        }

        /// <summary>
        /// The toast goes to the manager's notifier on the calling thread. The ToastCenterHandler
        /// popup runs on the UI thread through DispatcherHelper: directly when already on it,
        /// otherwise queued.
        /// </summary>
        public void ShowNotification(ToastNotificationBasic toast, string collectionId = "")
        {
            Manager?.GetToastNotifierForToastCollectionId(collectionId)?.Show(toast);

            DispatcherHelper.CheckBeginInvokeOnUI(() => 
            { 
                    ToastCenterHandler?.ShowToast(toast, this, collectionId);
            });
        }

        public void HideNotification(string tag, string group = null, string collectionId = "")
        {
            ToastNotificationBasic foundItem = null;

            // The group is matched as given, so a null group finds the toasts stored without one.
            // A blank collection id searches the manager's default history rather than a
            // collection's.
            if (string.IsNullOrWhiteSpace(collectionId))
            {
                foundItem = Manager?.History.GetHistory().FirstOrDefault(x => x.Tag == tag && x.Group == group);
            }
            else
            {
                foundItem = Manager?.GetHistoryForToastCollectionId(collectionId)?.GetHistory()?.FirstOrDefault(x => x.Tag == tag && x.Group == group);
            }

            // Hiding nothing would send a Removed message with no item, which listeners read as
            // "clear everything".
            if (foundItem != null)
            {
                Manager?.GetToastNotifierForToastCollectionId(collectionId)?.Hide(foundItem);
            }
        }

        /// <summary>
        /// Returns null, not an empty sequence, when no user has been set.
        /// </summary>
        public IEnumerable<ToastCollection> GetToastCollections()
        {
            return Manager?.GetToastCollectionManager().FindAllToastCollections();
        }

        /// <summary>
        /// As in HideNotification, a blank collection id selects the manager's default history and
        /// any other id selects that collection's history; an unknown collection does nothing.
        /// </summary>
        public void RemoveNotification(string tag, string group = null, string collectionId = "")
        {
            if (string.IsNullOrWhiteSpace(collectionId))
            {
                Manager?.History.Remove(tag, group);
            }
            else
            {
                Manager?.GetHistoryForToastCollectionId(collectionId)?.Remove(tag, group);
            }
        }

        /// <summary>
        /// Removes every toast in the group from the same history choice as RemoveNotification.
        /// </summary>
        public void RemoveNotificationGroup(string group, string collectionId = "")
        {
            if (string.IsNullOrWhiteSpace(collectionId))
            {
                Manager?.History.RemoveGroup(group);
            }
            else
            {
                Manager?.GetHistoryForToastCollectionId(collectionId)?.RemoveGroup(group);
            }
        }

        /// <summary>
        /// A blank id clears the default history, the same one SetUserId clears when the user
        /// changes.
        /// </summary>
        public void RemoveAllNotificationsFromCollection(string collectionId)
        {
            if (string.IsNullOrWhiteSpace(collectionId))
            {
                Manager?.History.Clear();
            }
            else
            {
                Manager?.GetHistoryForToastCollectionId(collectionId)?.Clear();
            }
        }


        /// <summary>
        /// Show and Hide only send a visibility message keyed by Id; whatever listens for
        /// ChangeViewVisibilityMessage with this Id does the actual showing or hiding.
        /// </summary>
        private void SendShowActionCenterMessage()
        {
            Logger?.Trace("SendShowActionCenterMessage BEGIN");

            ChangeViewVisibilityMessage.Send(Id, true);

            Logger?.Trace("SendShowActionCenterMessage END");
        }

        private void SendHideActionCenterMessage()
        {
            Logger?.Trace("SendHideActionCenterMessage BEGIN");

            ChangeViewVisibilityMessage.Send(Id, false);

            Logger?.Trace("SendHideActionCenterMessage END");
        }

        /// <summary>
        /// Protected so derived centers report clicks through the same switch. With events enabled,
        /// the event fires only if someone subscribed. With events disabled, the arguments go out
        /// as ActionClickedMessage even when handlers are attached.
        /// </summary>
        protected void RaiseActionClickedEvent(string launchArgs)
        {
            System.Diagnostics.Debug.WriteLine($"RaiseActionClickedEvent(): AreEventsEnabled = {AreEventsEnabled}");

            if (AreEventsEnabled)
            {
                ActionClicked?.Invoke(launchArgs);
            }
            else
            {
                ActionClickedMessage.Send(Id, launchArgs);
            }
        }

        #region LOGOVANIE
        private Logger Logger { get; set; }

        /// <summary>
        /// Any exception while getting the logger is swallowed, so construction never fails because
        /// of logging, and Logger then stays null.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("ActionCenter.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }

        #endregion LOGOVANIE
    }
}
