/*
 * Tests the in-memory toast store behind the action center through the static
 * ToastNotificationManager. Managers are looked up by user id and action-center id. Notifiers made
 * from a manager write into the default history or into one collection's history, and each change
 * is announced on the MvvmLight default messenger. The constructor subscribes to both message
 * types and keeps only those whose ActionCenterId matches a GUID made for this instance, and
 * Dispose unregisters. Since xUnit builds a new instance for each test, and the tests use
 * different user ids, each test sees only its own state and messages, even though the store is
 * static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.ListManipulationMessages;
using Xunit;

namespace SelroLor.Wpf.Tests
{
    /// <summary>
    /// The in-memory toast store behind the action center (job 1): managers per user and center,
    /// collections, histories, and the messages the views listen to.
    /// </summary>
    public class ToastStoreTests : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without hyphens. A fresh id for each instance keeps the
        /// static store's managers and messages apart between tests.
        /// </summary>
        private readonly string _centerId = "ac-" + Guid.NewGuid().ToString("N");
        private readonly List<NotificationsChangedMessage> _notifications = new List<NotificationsChangedMessage>();
        private readonly List<ToastCollectionsChangedMessage> _collections = new List<ToastCollectionsChangedMessage>();

        public ToastStoreTests()
        {
            Messenger.Default.Register<NotificationsChangedMessage>(this, m => { if (m.ActionCenterId == _centerId) _notifications.Add(m); });
            Messenger.Default.Register<ToastCollectionsChangedMessage>(this, m => { if (m.ActionCenterId == _centerId) _collections.Add(m); });
        }

        public void Dispose()
        {
            Messenger.Default.Unregister(this);
        }

        /// <summary>
        /// Description is derived from the tag, so every toast built here has distinct text.
        /// </summary>
        private static ToastNotificationBasic Toast(string tag, string group = null, string title = null)
        {
            return new ToastNotificationBasic { Tag = tag, Group = group, Title = title, Description = "text " + tag };
        }

        [Fact]
        public void ShowingToastsForAUserStoresThemInTheDefaultHistoryAndAnnouncesThem()
        {
            // After SetCurrentUserId, GetDefault and CreateToastNotifier act for that user. The
            // assertion at GetForUser("user-a") below confirms it is the same manager.
            ToastNotificationManager.SetCurrentUserId("user-a");
            var manager = ToastNotificationManager.GetDefault(_centerId);

            ToastNotificationManager.CreateToastNotifier(_centerId).Show(Toast("t1", title: "First"));
            // An empty collection id addresses the default history. The same tag with a null group
            // replaces the stored toast, so one entry remains with the latest title, and the
            // second Show is announced as Updated.
            manager.GetToastNotifierForToastCollectionId("").Show(Toast("t1", title: "Again"));

            var stored = Assert.Single(manager.History.GetHistory());
            Assert.Equal("Again", stored.Title);
            Assert.Same(manager, ToastNotificationManager.GetForUser("user-a", _centerId));
            Assert.NotSame(manager, ToastNotificationManager.GetForUser("user-b", _centerId));
            Assert.Equal(new[] { ListItemAction.Added, ListItemAction.Updated }, _notifications.Select(m => m.Action).ToArray());
            // Messages for the default history carry an empty string as CollectionId, not null.
            Assert.All(_notifications, m => Assert.Equal(string.Empty, m.CollectionId));
        }

        [Fact]
        public void UpdatingAToastKeepsTextNotGivenButAlwaysTakesTheTimes()
        {
            var manager = ToastNotificationManager.GetForUser("upd", _centerId);
            var first = Toast("t", "g", "Title");
            manager.CreateToastNotifier().Show(first);

            // The update sets no Title but does set Description and ExpirationTime.
            var update = new ToastNotificationBasic { Tag = "t", Group = "g", Description = "new", ExpirationTime = new DateTime(2030, 1, 1) };
            manager.CreateToastNotifier().Show(update);

            var stored = Assert.Single(manager.History.GetHistory());
            // The stored object is still the first instance, updated in place. Its missing Title
            // is kept, while the given text and the expiration time replace the old values.
            Assert.Same(first, stored);
            Assert.Equal("Title", stored.Title);
            Assert.Equal("new", stored.Description);
            Assert.Equal(new DateTime(2030, 1, 1), stored.ExpirationTime);
        }

        [Fact]
        public void ToastsAreKeyedByTagAndGroupAndRemovedPerTagGroupOrCollection()
        {
            var manager = ToastNotificationManager.GetForUser("keys", _centerId);
            var notifier = manager.CreateToastNotifier();
            // The key is tag plus group, so (t, null), (t, g1), (u, g1) and (v, g2) are four
            // separate toasts.
            notifier.Show(Toast("t"));
            notifier.Show(Toast("t", "g1"));
            notifier.Show(Toast("u", "g1"));
            notifier.Show(Toast("v", "g2"));
            Assert.Equal(4, manager.History.GetHistory().Count);
            // Earlier Added messages are cleared, so the assertions below count only removals.
            _notifications.Clear();

            // A null group finds only the toast stored without a group (HideNotification relies on it).
            manager.History.Remove("t", null);
            Assert.DoesNotContain(manager.History.GetHistory(), x => x.Tag == "t" && x.Group == null);
            Assert.Contains(manager.History.GetHistory(), x => x.Tag == "t" && x.Group == "g1");
            var removed = Assert.Single(_notifications);
            Assert.Equal(ListItemAction.Removed, removed.Action);
            Assert.Equal("t", removed.Item.Tag);

            // RemoveGroup drops both g1 toasts but sends a single message that names the group and
            // carries no item.
            manager.History.RemoveGroup("g1");
            Assert.Equal(new[] { "v" }, manager.History.GetHistory().Select(x => x.Tag));
            Assert.Equal("g1", _notifications.Last().Group);
            Assert.Null(_notifications.Last().Item);

            manager.History.Clear();
            Assert.Empty(manager.History.GetHistory());
            // A clear says so by a Removed message with neither item nor group.
            Assert.Null(_notifications.Last().Item);
            Assert.Null(_notifications.Last().Group);
        }

        [Fact]
        public void HidingAStoredToastAnnouncesThatToastOnly()
        {
            var manager = ToastNotificationManager.GetForUser("hide", _centerId);
            var toast = Toast("t");
            manager.CreateToastNotifier().Show(toast);
            _notifications.Clear();

            var found = manager.History.GetHistory().FirstOrDefault(x => x.Tag == "t" && x.Group == null);
            // A null collection id also resolves to the default history, just as the empty string
            // did above. Hide removes the toast and announces that same instance.
            manager.GetToastNotifierForToastCollectionId(null).Hide(found);

            Assert.Empty(manager.History.GetHistory());
            Assert.Same(toast, Assert.Single(_notifications).Item);
        }

        [Fact]
        public void CollectionsHaveTheirOwnHistoriesAndAreAddedUpdatedAndRemoved()
        {
            var manager = ToastNotificationManager.GetForUser("coll", _centerId);
            var collections = manager.GetToastCollectionManager();

            // ToastCollection takes an id, a display name, launch arguments, a user id and a
            // center id. Saving the same id a second time updates the display name and launch
            // arguments instead of adding a second collection.
            collections.SaveToastCollectionAsync(new ToastCollection("lab", "Laboratórium", "open-lab", "coll", _centerId));
            collections.SaveToastCollectionAsync(new ToastCollection("lab", "Lab", "open-lab2", "coll", _centerId));
            // The collection's notifier writes into that collection's own history, so the default
            // history stays empty.
            manager.GetToastNotifierForToastCollectionId("lab").Show(Toast("r1"));

            var lab = Assert.Single(collections.FindAllToastCollections());
            Assert.Equal("Lab", lab.DisplayName);
            Assert.Equal("open-lab2", lab.LaunchArgs);
            Assert.Single(manager.GetHistoryForToastCollectionId("lab").GetHistory());
            Assert.Empty(manager.History.GetHistory());
            // The static lookup by collection, user and center returns the same history object
            // that the collection holds.
            Assert.Same(lab.History, ToastNotificationManager.GetToastNotificationHistoryForCollectionId("lab", "coll", _centerId));
            // An unknown collection id gives a null notifier rather than falling back to the
            // default history.
            Assert.Null(manager.GetToastNotifierForToastCollectionId("unknown"));
            Assert.Equal("lab", _notifications.Last().CollectionId);

            // Removing the collection empties its history and sends Removed, which completes the
            // sequence Added, Updated, Removed.
            collections.RemoveToastCollection("lab");

            Assert.Empty(collections.FindAllToastCollections());
            Assert.Empty(lab.History.GetHistory());
            Assert.Equal(new[] { ListItemAction.Added, ListItemAction.Updated, ListItemAction.Removed }, _collections.Select(m => m.Action).ToArray());
            Assert.Equal("lab", _collections.Last().Id);
        }
    }
}
