/*
 * Keeps a WPF view model of one action center's notification list in step with the toast history
 * and its toast collections. The constructor builds the default group, loads every stored toast
 * and collection, and subscribes to two messenger messages whose handlers add, update or remove
 * ItemViewModel entries on the UI thread. Each entry points at a GroupViewModel from Collections,
 * found by collection id, with the default group as fallback. A dispatcher timer drops expired
 * entries and is enabled only while the list has items. The commands pass user removals to
 * ActionCenter and do not edit the list themselves.
 */
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.Fx.Mvvm;
using SelroLor.Wpf.ListManipulationMessages;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using NLog;
using Nito.Mvvm.CalculatedProperties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
	public class NotificationsViewModel : ViewModelBase
	{
		/// <summary>
		/// Order matters here. The logger and PropertyHelper must exist before anything logs or
		/// raises changes. DefaultCollection and the timer must be set before PopulateAllContent,
		/// because adding toasts falls back to the default group and switches the timer.
		/// </summary>
		public NotificationsViewModel(ActionCenter actionCenter)
		{
			ActionCenter = actionCenter;
			PropertyHelper = new PropertyHelper(RaisePropertyChanged);
			CreateLogger();

			// The default history sends its messages with the empty collection id, so the default
			// group carries that id.
			DefaultCollection = new GroupViewModel
			{
				ActionCenterId = actionCenter.Id,
				CollectionId = string.Empty,
				Title = "Všeobecné",
			};
			// Collections starts with only the default group, and PopulateToastCollections
			// rebuilds it in the same shape.
			Collections = new List<GroupViewModel> { DefaultCollection };

			// Expired notifications are removed once a minute while there are any.
			_cleanupTimer = new DispatcherTimer { Interval = TimeSpan.FromMinutes(1) };
			_cleanupTimer.Tick += CleanupTimer_Tick;

			// Every change to the list re-checks the timer and the badge count, whichever path
			// made the change.
			Notifications.CollectionChanged += Notifications_CollectionChanged;

			// Both handlers ignore messages for other action center ids, so several instances can
			// share the messenger.
			MessengerInstance.Register<ToastCollectionsChangedMessage>(this, ToastCollectionsChangedMessageReceived);
			MessengerInstance.Register<NotificationsChangedMessage>(this, NotificationsChangedMessageReceived);

			PopulateAllContent();
		}

		/// <summary>
		/// Stops listening for changes and stops the cleanup timer; call it once when the view goes
		/// away.
		/// </summary>
		public void Deinit()
		{
			// Unregister(this) drops every message registration of this instance at once.
			MessengerInstance.Unregister(this);
			_cleanupTimer.Stop();
			_cleanupTimer.Tick -= CleanupTimer_Tick;
			Notifications.CollectionChanged -= Notifications_CollectionChanged;
		}

		public ActionCenter ActionCenter { get; }
		/// <summary>
		/// A private, unbound list of groups keyed by CollectionId; each notification entry carries
		/// its own group in CollectionItem.
		/// </summary>
		private IList<GroupViewModel> Collections { get; set; }

		private GroupViewModel DefaultCollection { get; set; }

		public string Caption => PropertyHelper.Calculated(() => ActionCenter?.NotificationCenterCaption);
		public bool IsVisible => PropertyHelper.Calculated(() => ActionCenter?.IsNotificationCenterVisible ?? false);
		/// <summary>
		/// The argument to Get is the starting value. The constructor attaches its handler to the
		/// instance it reads at that time.
		/// </summary>
		public FastObservableCollection<ItemViewModel> Notifications
		{
			get => PropertyHelper.Get(new FastObservableCollection<ItemViewModel>());
			set => PropertyHelper.Set(value);
		}
		public int MaxBadgeNumber
		{
			get => PropertyHelper.Get(99);
			set => PropertyHelper.Set(value);
		}
		public string MaxBadgeNumberMark
		{
			get => PropertyHelper.Get("99");
			set => PropertyHelper.Set(value);
		}
		/// <summary>
		/// The badge value is capped at MaxBadgeNumber. With 150 entries and the default of 99 it
		/// yields 99; with 7 entries it yields 7.
		/// </summary>
		public int NotificationsCount => PropertyHelper.Calculated(() => Notifications.Count > MaxBadgeNumber ? MaxBadgeNumber : Notifications.Count);
		/// <summary>
		/// Guards the add in SendNewNotification.
		/// </summary>
		private readonly object locker = new object();

		private void ToastCollectionsChangedMessageReceived(ToastCollectionsChangedMessage message)
		{
			// CheckBeginInvokeOnUI runs the action at once when called on the UI thread and queues
			// it otherwise, so the changes happen on the dispatcher thread.
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				if (message.ActionCenterId != ActionCenter.Id)
					return;

				switch (message.Action)
				{
					// Added and Updated both create or update the group, so an update for an
					// unknown id creates that group.
					case ListItemAction.Added:
						if (message.Item != null)
						{
						CreateOrUpdateToastCollection(message.Item.Id, message.Item.DisplayName, message.Item.LaunchArgs);
						}
						break;
					case ListItemAction.Removed:
						// A blank id means every group is dropped, including the default one.
						if (string.IsNullOrWhiteSpace(message.Id))
						{
							RemoveAllCollections();
						}
						else
						{
							RemoveCollection(message.Id!);
						}
						break;
					case ListItemAction.Updated:
						if (message.Item != null)
						{
							CreateOrUpdateToastCollection(message.Item.Id, message.Item.DisplayName, message.Item.LaunchArgs);
						}
						break;
				}
			});
		}

		private void NotificationsChangedMessageReceived(NotificationsChangedMessage message)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				if (message.ActionCenterId != ActionCenter.Id)
					return;

				switch (message.Action)
				{
					case ListItemAction.Added:
						// AddOrUpdateNotification matches on Tag, Group and collection id, so a
						// repeated Added replaces the toast instead of adding a second entry.
						AddOrUpdateNotification(message.Item!, message.CollectionId);

						break;
					case ListItemAction.Removed:
						// The most specific field present sets the scope. An item removes by tag,
						// group and collection; otherwise a group removes that group; otherwise a
						// collection id clears that collection. With none of them set, nothing
						// happens.
						if (message.Item != null)
						{
							RemoveNotification(message.Item.Tag, message.Item.Group, message.CollectionId);
						}
						else if (message.Group != null)
						{
							RemoveNotificationGroup(message.Group, message.CollectionId);
						}
						else if (message.CollectionId != null)
						{
							RemoveAllNotificationsFromCollection(message.CollectionId);
						}
						break;
					case ListItemAction.Updated:
						// An Updated message without an item is a full refresh: the groups are
						// dropped and everything is reloaded from the manager.
						if (message.Item == null)
						{
							RemoveAllCollections();
							PopulateAllContent();
						}
						else
						{
							AddOrUpdateNotification(message.Item, message.CollectionId);
						}
						break;
				}
			});
		}

		/// <summary>
		/// Loads the default history first, then each collection with its own history; the ids come
		/// from the histories, so each toast lands in its group.
		/// </summary>
		private void PopulateAllContent()
		{
			var manager = ToastNotificationManager.GetDefault(ActionCenter.Id);
			PopulateNotifications(manager.History);
			PopulateToastCollections(manager);
		}

		private void PopulateNotifications(ToastNotificationHistory history)
		{
			var toastList = history.GetHistory();
			foreach (var toast in toastList)
			{
				AddOrUpdateNotification(toast, history.CollectionId);
			}
		}

		private void PopulateToastCollections(ToastNotificationManagerForUser manager)
		{
			var toastCollectionManager = manager.GetToastCollectionManager();
			var toastCollections = toastCollectionManager.FindAllToastCollections();
			// Resets to only the default group before re-adding, so a reload keeps no earlier
			// groups.
			Collections.Clear();
			Collections.Add(DefaultCollection);
			foreach (var toastCollection in toastCollections)
			{
				// The group must exist before its history is loaded; otherwise GetCollection would
				// put those toasts under the default group.
				CreateOrUpdateToastCollection(toastCollection.Id, toastCollection.DisplayName, toastCollection.LaunchArgs);
				PopulateNotifications(toastCollection.History);
			}
		}

		private void CleanupTimer_Tick(object sender, EventArgs e)
		{
			Logger.Trace("CleanupTimer_Tick BEGIN");

			// An empty list switches the timer off. Notifications_CollectionChanged and
			// AddOrUpdateNotification switch it on again when entries arrive.
			if (Notifications == null || Notifications.Count == 0)
			{
				Logger.Debug("CleanupTimer_Tick Ziadne notifikacie, vypinam _cleanupTimer.");
				_cleanupTimer.IsEnabled = false;
				return;
			}

			// Picks entries whose ExpirationTime is now or already past; ToList copies them before
			// removal. An entry that expires mid-minute goes at the next tick, up to a minute
			// later.
			var oldToasts = Notifications.Where(x => x.ExpirationTime <= DateTime.Now).ToList();

			if (oldToasts.Count != 0)
			{
				Logger.Debug($"{nameof(CleanupTimer_Tick)} Odstranuju sa polozky, pocet: {oldToasts.Count}.");
				Notifications.RemoveItems(oldToasts);
			}
			_cleanupTimer.IsEnabled = Notifications.Count != 0;

			Logger.Trace("CleanupTimer_Tick END");
		}

		private void Notifications_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Logger.Trace("Notifications_CollectionChanged BEGIN");
			_cleanupTimer.IsEnabled = Notifications.Count != 0;
			// Raised by hand so the capped badge count follows each add and remove.
			RaisePropertyChanged(nameof(NotificationsCount));
			Logger.Trace("Notifications_CollectionChanged END");
		}

		/// <summary>
		/// Does nothing and returns false for a blank id, because the blank id belongs to the
		/// default group. Otherwise it adds the group or refreshes its title and launch args, and
		/// returns true either way. SingleOrDefault throws if two groups already share the id.
		/// </summary>
		internal bool CreateOrUpdateToastCollection(string collectionId, string displayName, string launchArgs)
		{
			if (string.IsNullOrWhiteSpace(collectionId))
			{
				return false;
			}

			var collection = Collections.SingleOrDefault(x => x.CollectionId == collectionId);

			if (collection == null)
			{
				Collections.Add(new GroupViewModel
				{
					ActionCenterId = ActionCenter.Id,
					CollectionId = collectionId,
					LaunchArgs = launchArgs,
					Title = displayName
				});
			}
			else
			{
				collection.Title = displayName;
				collection.LaunchArgs = launchArgs;
			}
			return true;
		}

		internal void RemoveAllCollections()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				// Copied first because the loop removes from Collections.
				var collectionsForRemoval = Collections.Select(x => x).ToList();
				foreach (var collectionForRemova in collectionsForRemoval)
				{
					ActionCenter.RemoveAllNotificationsFromCollection(collectionForRemova.CollectionId);
					Collections.Remove(collectionForRemova);
				}
			});
		}

		internal void RemoveCollection(string collectionId)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				// remove all toasts
				ActionCenter.RemoveAllNotificationsFromCollection(collectionId);
				// remove collection
				var collection = Collections.SingleOrDefault(x => x.CollectionId == collectionId);
				if (collection != null)
				{
					Collections.Remove(collection);
				}
			});
		}

		/// <summary>
		/// Falls back to DefaultCollection for a blank or unknown id; for example,
		/// GetCollection("x") with no group "x" returns the default group. SingleOrDefault throws
		/// InvalidOperationException when two groups share the id, so the catch logs that and takes
		/// the first match.
		/// </summary>
		private GroupViewModel GetCollection(string collectionId)
		{
			GroupViewModel collection = null;
			try
			{
				if (!string.IsNullOrWhiteSpace(collectionId))
				{
					collection = Collections.SingleOrDefault(x => x.CollectionId == collectionId);
				}
			}
			catch (Exception e)
			{
				Logger.Warn(e, $"{nameof(GetCollection)} (Asi) najdena viac ako jedna ToastCollection s ID='{collectionId}', berieme prvu z nich.");
				collection = Collections.FirstOrDefault(x => x.CollectionId == collectionId);
			}

			if (collection == null)
			{
				collection = DefaultCollection;
			}

			return collection;
		}

		internal void AddOrUpdateNotification(ToastNotificationBasic toast, string collectionId)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Logger.Trace($"{nameof(AddOrUpdateNotification)} BEGIN");

				if (toast == null)
				{
					Logger.Warn($"{nameof(AddOrUpdateNotification)} toast == null");
					return;
				}

				Logger.Trace($"{nameof(AddOrUpdateNotification)} {toast.Tag} | {toast.Group} | {collectionId} | {toast.Description}");

				var collection = GetCollection(collectionId);
				var existingToast = FindNotificationItem(toast, collectionId);

				if (existingToast == null)
				{
					SendNewNotification(toast, collection);
				}
				else
				{
					Logger.Debug($"{nameof(AddOrUpdateNotification)} {toast.Tag} | {toast.Group} | Najdena, aktualizujeme.");
					// An existing entry keeps its group and its click callback; only its Toast is
					// replaced.
					existingToast.Toast = toast;
				}

				// Checked here as well, because replacing a Toast changes no collection and raises
				// no CollectionChanged.
				_cleanupTimer.IsEnabled = Notifications.Count != 0;

				Logger.Trace($"{nameof(AddOrUpdateNotification)} END");
			});
		}

		/// <summary>
		/// Entries are identified by Tag, Group and their group's CollectionId. If duplicates make
		/// SingleOrDefault throw, the first match is taken. If reading the list fails again, null
		/// is returned and the caller adds a new entry.
		/// </summary>
		private ItemViewModel FindNotificationItem(ToastNotificationBasic toast, string collectionId)
		{
			ItemViewModel existingToast;
			try
			{
				existingToast = Notifications.SingleOrDefault(x => x.Tag == toast.Tag && x.Group == toast.Group && x.CollectionItem?.CollectionId == collectionId);
			}
			catch (Exception e)
			{
				Logger.Error(e, $"{nameof(FindNotificationItem)} Chyba pri hladani ToastNotification s Tag='{toast.Tag}' a Group='{toast.Group}', skusime prvu z nich.");
				try
				{
					existingToast = Notifications.FirstOrDefault(x => x.Tag == toast.Tag && x.Group == toast.Group && x.CollectionItem?.CollectionId == collectionId);
				}
				catch (Exception ex2)
				{
					Logger.Error(ex2, $"{nameof(FindNotificationItem)} Chyba pristupu pri hladani ToastNotification s Tag='{toast.Tag}' a Group='{toast.Group}'.");
					existingToast = null;
				}
			}

			return existingToast;
		}

		private void SendNewNotification(ToastNotificationBasic toast, GroupViewModel collection)
		{
			Logger.Debug($"{nameof(SendNewNotification)} {toast.Tag} | {toast.Group} | Nenajdena, vytvarame novu.");

			lock (locker)
			{
				Logger.Debug($"{nameof(SendNewNotification)} {toast.Tag} | {toast.Group} | Pridavame jednu novu.");

				var notificationViewModel = new ItemViewModel
				{
					ActionClicked = _ =>
					{
						ActionCenter.NotificationClicked(toast, collection.CollectionId);
					},
					CollectionItem = collection,
					Toast = toast,
				};

				// Adding raises CollectionChanged, which enables the timer and refreshes the
				// badge.
				Notifications.Add(notificationViewModel);

				Logger.Debug($"{nameof(SendNewNotification)} {toast.Tag} | {toast.Group} | Notifications.Count = {Notifications.Count}");
			}
		}

		/// <summary>
		/// The defaults point at the default group. A call with only a tag removes entries with
		/// that tag, a null group and the empty collection id. Every match is removed, so
		/// duplicates go together.
		/// </summary>
		private void RemoveNotification(string tag, string group = null, string collectionId = "")
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				var notificationsForRemoval = Notifications.Where(x => x.Tag == tag && x.Group == group && x.CollectionItem.CollectionId == collectionId).ToList();
				RemoveNotifications(notificationsForRemoval);
			});
		}

		private void RemoveNotificationGroup(string group, string collectionId = "")
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				// Removes every tag in the group within the given collection.
				var notificationsForRemoval = Notifications.Where(x => x.Group == group && x.CollectionItem.CollectionId == collectionId).ToList();
				RemoveNotifications(notificationsForRemoval);
			});
		}			

		/// <summary>
		/// Needs no dispatch of its own, since RemoveNotifications dispatches.
		/// </summary>
		private void RemoveAllNotificationsFromCollection(string collectionId)
		{
			var notificationsForRemoval = Notifications.Where(x => x.CollectionItem.CollectionId == collectionId).ToList();
			RemoveNotifications(notificationsForRemoval);
		}

		/// <summary>
		/// Removes the given entries in one call, then switches the timer off if the list is now
		/// empty.
		/// </summary>
		private void RemoveNotifications(List<ItemViewModel> items)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Notifications.RemoveItems(items);
				_cleanupTimer.IsEnabled = Notifications.Count != 0;
			});
		}

		/// <summary>
		/// Each command is created on first read and cached in the fields under Attributes.
		/// </summary>
		public RelayCommand<ItemViewModel> RemoveNotificationCommand => _raiseRemoveNotificationCommand ?? (_raiseRemoveNotificationCommand = new RelayCommand<ItemViewModel>(RaiseRemoveNotification, CanRaiseRemoveNotification));
		public RelayCommand RemoveAllNotificationsCommand => _raiseRemoveAllNotificationsCommand ?? (_raiseRemoveAllNotificationsCommand = new RelayCommand(RaiseRemoveAllNotifications, CanRaiseRemoveAllNotifications));
		public RelayCommand<CollectionViewGroup> RemoveAllNotificationsFromCollectionCommand => _raiseRemoveAllNotificationsFromCollectionCommand ?? (_raiseRemoveAllNotificationsFromCollectionCommand = new RelayCommand<CollectionViewGroup>(RaiseRemoveAllNotificationsFromCollection, CanRaiseRemoveAllNotificationsFromCollection));

		private bool CanRaiseRemoveNotification(object notificationViewModel)
		{
			// Enabled only when a parameter is bound; default for object is null.
			return notificationViewModel != default;
		}

		private void RaiseRemoveNotification(object notificationViewModel)
		{
			if (notificationViewModel is ItemViewModel item)
			{
				// Goes through ActionCenter; Notifications itself is not changed here.
				ActionCenter.RemoveNotification(item.Tag, item.Group, item.CollectionItem?.CollectionId);
			}
		}

		private bool CanRaiseRemoveAllNotificationsFromCollection(object groupItem)
		{
			return true;
		}

		private void RaiseRemoveAllNotificationsFromCollection(object groupItem)
		{
			if (groupItem is CollectionViewGroup group)
			{
				if (group.ItemCount == 0)
				{
					return;
				}

				// The first item's CollectionId stands for the whole view group. An empty group
				// returns early because Items[0] would fail.
				var choosenNotification = group.Items[0] as ItemViewModel;
				ActionCenter.RemoveAllNotificationsFromCollection(choosenNotification.CollectionItem.CollectionId);
			}
		}

		private bool CanRaiseRemoveAllNotifications()
		{
			// Disabled while the list is empty.
			return Notifications.Count != 0;
		}

		private void RaiseRemoveAllNotifications()
		{
			// Clears the default collection, whose id is the empty string, first, then every
			// collection that ActionCenter reports.
			ActionCenter.RemoveAllNotificationsFromCollection(string.Empty);

			var toastCollections = ActionCenter.GetToastCollections();
			foreach (var toastCollection in toastCollections)
			{
				ActionCenter.RemoveAllNotificationsFromCollection(toastCollection.Id);
			}
		}

		#region Attributes

		private Nito.Mvvm.CalculatedProperties.PropertyHelper PropertyHelper { get; set; }
		private RelayCommand<ItemViewModel> _raiseRemoveNotificationCommand;
		private RelayCommand _raiseRemoveAllNotificationsCommand;
		private RelayCommand<CollectionViewGroup> _raiseRemoveAllNotificationsFromCollectionCommand;
		private readonly DispatcherTimer _cleanupTimer;

		#endregion


		/// <summary>
		/// Passed to PropertyHelper so calculated properties raise through the PropertyChanged
		/// handler of ViewModelBase.
		/// </summary>
		private void RaisePropertyChanged(PropertyChangedEventArgs args)
		{
			PropertyChangedHandler?.Invoke(this, args);
		}

		#region Logger		

		private Logger Logger { get; set; }

		/// <summary>
		/// If creating the logger throws, the failure is written only to debug output and Logger
		/// stays null.
		/// </summary>
		private void CreateLogger()
		{
			try
			{
				Logger = LogManager.GetCurrentClassLogger();
			}
			catch (Exception)
			{
				Debug.WriteLine("NotificationsViewModel.CreateLogger(): Chyba pri vytvarani loggera.");
			}
		}

		#endregion
	}
}
