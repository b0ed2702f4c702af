/*
 * Stores the toasts shown in one collection of one action center. Each change goes out as a
 * NotificationsChangedMessage carrying that action center and the collection Id. A toast is
 * identified by its Tag and Group together: AddOrUpdate merges into a stored match or appends a
 * new toast. The removal methods differ in how much they drop and how many messages they send.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
	using SelroLor.Wpf.ListManipulationMessages;
	using SelroLor.Wpf.ActionPointStuff.ViewModel;
	using System.Collections.Generic;
	using System.Linq;

	public class ToastNotificationHistory
	{
		#region Fields

		private List<ToastNotificationBasic> _items = new List<ToastNotificationBasic>();

		#endregion


		#region Constructors

		public ToastNotificationHistory(string actionCenterId, string collectionId)
		{
			ActionCenterId = actionCenterId;
			CollectionId = collectionId;
		}

		#endregion


		#region Properties

		public string ActionCenterId { get; set; }

		public string CollectionId { get; set; }

		#endregion


		#region Methods

		/// <summary>
		/// A toast with an existing Tag and Group updates the stored instance, so the passed object
		/// is not stored. Null text and image fields keep their old values, while the times, Priority
		/// and SuppressPopup are always overwritten.
		/// </summary>
		internal void AddOrUpdate(ToastNotificationBasic toast)
		{
			// Tag and Group are compared with string equality, so null matches only null. For
			// example, a toast with Tag "a" and no group updates a stored one with Tag "a" and no
			// group, but not one with Tag "a" in group "g". Because unmatched toasts are appended,
			// at most one stored toast matches.
			var existing = _items.SingleOrDefault(x => x.Tag == toast.Tag && x.Group == toast.Group);

			if(existing == null)
			{
				_items.Add(toast);

				NotificationsChangedMessage.Send(
					actionCenterId: ActionCenterId, 
					action: ListItemAction.Added, 
					item: toast, 
					collectionId: CollectionId);
			}
			else
			{
				existing.Attribution = toast.Attribution ?? existing.Attribution;
				existing.Description = toast.Description ?? existing.Description;
				existing.Image = toast.Image ?? existing.Image;
				existing.HeroImageUri = toast.HeroImageUri ?? existing.HeroImageUri;
				existing.Priority = toast.Priority;
				existing.DisplayTime = toast.DisplayTime;
				existing.ExpirationTime = toast.ExpirationTime;
				existing.Launch = toast.Launch ?? existing.Launch;
				existing.SuppressPopup = toast.SuppressPopup;
				existing.Title = toast.Title ?? existing.Title;

				NotificationsChangedMessage.Send(
					actionCenterId: ActionCenterId, 
					action: ListItemAction.Updated, 
					item: existing, 
					collectionId: CollectionId);
			}
		}

		public void RemoveGroup(string group)
		{
			// The matches are copied with ToList first, because removing from the list while
			// enumerating the Where query would make the enumeration throw.
			var items = _items.Where(x => x.Group == group).ToList();

			foreach(var item in items)
			{
				_items.Remove(item);
			}

			// Sends one Removed message that names the group and carries no item, even when
			// nothing matched.
			NotificationsChangedMessage.Send(
				actionCenterId: ActionCenterId, 
				action: ListItemAction.Removed,
				group: group, 
				collectionId: CollectionId);
		}

		/// <summary>
		/// Unlike RemoveGroup, this sends one Removed message per removed toast, each carrying its
		/// item, and sends nothing when no toast matches. The default group of null matches only
		/// toasts without a group.
		/// </summary>
		public void Remove(string tag, string group = null)
		{
			var items = _items.Where(x => x.Tag == tag && x.Group == group).ToList();

			foreach (var item in items)
			{
				_items.Remove(item);

				NotificationsChangedMessage.Send(
					actionCenterId: ActionCenterId, 
					action: ListItemAction.Removed,
					item: item,
					collectionId: CollectionId);
			}
		}

		/// <summary>
		/// ToastNotificationBasic does not override Equals, so List.Remove removes only this exact
		/// instance. A different object with the same Tag and Group stays in the list. Called by
		/// ToastNotifier.Hide.
		/// </summary>
		public void Remove(ToastNotificationBasic toast)
		{
			_items.Remove(toast);

			NotificationsChangedMessage.Send(
				actionCenterId: ActionCenterId, 
				action: ListItemAction.Removed, 
				item: toast, 
				collectionId: CollectionId);
		}

		public void Clear()
		{
			// A Removed message with neither item nor group stands for the whole history.
			// ToastCollectionManager calls this when it drops collections.
			_items.Clear();

			NotificationsChangedMessage.Send(
				actionCenterId: ActionCenterId, 
				action: ListItemAction.Removed, 
				collectionId: CollectionId);
		}

		/// <summary>
		/// Returns the live list as read-only, so callers see later changes.
		/// </summary>
		public IReadOnlyList<ToastNotificationBasic> GetHistory() => _items;

		#endregion
	}
}
