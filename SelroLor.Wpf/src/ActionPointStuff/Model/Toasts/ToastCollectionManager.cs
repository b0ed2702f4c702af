/*
 * Keeps the in-memory list of toast collections for one user and action center, and broadcasts
 * each change as a ToastCollectionsChangedMessage. Removing clears each affected collection's
 * history before dropping it from the list, so history listeners also get a Removed message.
 */
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ListManipulationMessages;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public class ToastCollectionManager
	{
		#region Fields

		private IList<ToastCollection> _items = new List<ToastCollection>();

		#endregion


		#region Constructors

		public ToastCollectionManager(string userId, string actionCenterId)
		{
			ActionCenterId = actionCenterId;
			UserId = userId;
		}

		#endregion


		#region Properties

		public string ActionCenterId { get; private set; }

		public string UserId { get; private set; }

		#endregion


		#region Methods

		/// <summary>
		/// Matches by Id. A new Id appends the passed object and sends Added with it. A known Id
		/// copies only DisplayName and LaunchArgs onto the stored collection and sends Updated with
		/// the stored one, so the passed object's history is not kept. A null collection returns
		/// without sending anything.
		/// </summary>
		public void SaveToastCollectionAsync(ToastCollection collection)
		{
			if(collection == null)
			{ 
				return;
			}

			var existing = GetToastCollection(collection.Id);

			if(existing == null)
			{
				_items.Add(collection);

				ToastCollectionsChangedMessage.Send(
					actionCenterId: ActionCenterId,
					action: ListItemAction.Added,
					item: collection);
			}
			else
			{
				existing.DisplayName = collection.DisplayName;
				existing.LaunchArgs = collection.LaunchArgs;

				ToastCollectionsChangedMessage.Send(
					actionCenterId: ActionCenterId, 
					action: ListItemAction.Updated, 
					item: existing);
			}
		}

		/// <summary>
		/// Returns the live list, not a copy, so later saves and removals show through.
		/// </summary>
		public IEnumerable<ToastCollection> FindAllToastCollections() => _items;

		public ToastCollection GetToastCollection(string collectionId)
		{
			// Returns null when no Id matches. SaveToastCollectionAsync never appends a second
			// collection with an Id already present, so at most one match exists.
			return _items.SingleOrDefault(x => x.Id == collectionId);
		}

		public void RemoveToastCollection(string collectionId)
		{
			var collection = GetToastCollection(collectionId);

			collection.History.Clear();

			_items.Remove(collection);

			ToastCollectionsChangedMessage.Send(actionCenterId: ActionCenterId, action: ListItemAction.Removed, id: collectionId);
		}

		public void RemoveAllToastCollections()
		{
			// Each history is cleared first, so one Removed message per collection goes out before
			// the single one for all collections.
			foreach (var item in _items)
			{
				item.History.Clear();
			}

			_items.Clear();

			// A Removed message with neither Item nor Id stands for the removal of every
			// collection.
			ToastCollectionsChangedMessage.Send(actionCenterId: ActionCenterId, action: ListItemAction.Removed);
		}

		#endregion
	}
}
