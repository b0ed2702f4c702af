/*
 * Mirrors an action center's quick actions as button view models for a pinned panel. The
 * constructor loads ActionCenter.QuickActions and subscribes to QuickActionsChangedMessage. Each
 * message adds, updates or removes entries in a plain list keyed by Tag, then raises VisiblePinned
 * and CanExpandCollapse. Toggle actions get QuickActionToggleButtonViewModel and other actions get
 * QuickActionButtonViewModel. VisiblePinned is rebuilt from the list on each read: every entry
 * when expanded, the first four when collapsed.
 */
using SelroLor.Wpf.ActionPointStuff.ListManipulationMessages;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ListManipulationMessages;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
	public class QuickActionCenterViewModel : ViewModelBase
	{
		public ActionCenter ActionCenter { get; }

		bool _isExpanded = true;
		/// <summary>
		/// The source list, in insertion order. The add methods reject a known Tag, so each Tag
		/// appears at most once.
		/// </summary>
		IList<QuickActionViewModel> _quickActions = new List<QuickActionViewModel>();
		/// <summary>
		/// Holds only the last result built by VisiblePinned.
		/// </summary>
		ObservableCollection<QuickActionViewModel> _visiblePinned = new ObservableCollection<QuickActionViewModel>();

		[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public QuickActionCenterViewModel(ActionCenter actionCenter)
		{
			ActionCenter = actionCenter;
			MessengerInstance.Register<QuickActionsChangedMessage>(this, QuickActionsChangedMessageReceived);
			PopulateQuickActions();
		}

		private void PopulateQuickActions()
		{
			// Uses the same toggle-or-plain split as the Added message.
			foreach(var quickAction in ActionCenter.QuickActions)
			{
				if (quickAction is QuickToggleAction quickToggleAction)
				{
					AddQuickActionToggleButton(quickToggleAction);
				}
				else
				{
					AddQuickActionButton(quickAction);
				}
			}
		}

		private void QuickActionsChangedMessageReceived(QuickActionsChangedMessage message)
		{
			// Messages for other action center ids are ignored.
			if (message.ActionCenterId != ActionCenter.Id)
				return;

			switch (message.Action)
			{
				case ListItemAction.Added:
					if (message.Item is QuickToggleAction quickToggleAction)
					{
						AddQuickActionToggleButton(quickToggleAction);
					}
					else
					{
						AddQuickActionButton(message.Item);
					}
					break;
				case ListItemAction.Removed:
					// Removal needs only the tag.
					RemoveQuickAction(message.Tag);
					break;
				case ListItemAction.Updated:
					if (message.Item is QuickToggleAction quickToggleAction1)
					{
						UpdateQuickActionToggleButton(quickToggleAction1);
					}
					else
					{
						UpdateQuickActionButton(message.Item);
					}
					break;
			}

			// The shown buttons are built from the list on each read, so views read them again.
			RaisePropertyChanged(nameof(VisiblePinned));
			RaisePropertyChanged(nameof(CanExpandCollapse));
		}

		public void Deinit()
		{
			MessengerInstance.Unregister<QuickActionsChangedMessage>(this, QuickActionsChangedMessageReceived);
		}

		/// <summary>
		/// Returns false for null or for a Tag already present, so a repeated Added message leaves
		/// the existing button unchanged. The click callback passes the captured action to
		/// ActionCenter.QuickActionClicked.
		/// </summary>
		internal bool AddQuickActionButton(QuickAction quickAction)
		{
			if (quickAction == null)
			{
				return false;
			}

			var existingQuickAction = _quickActions.SingleOrDefault(x => x.QuickActionTag == quickAction.Tag);

			if (existingQuickAction is null)
			{
				_quickActions.Add(new QuickActionButtonViewModel(quickAction)
				{
					ActionClicked = _ =>
					{
						ActionCenter.QuickActionClicked(quickAction);
					}
				});
				return true;
			}

			return false;
		}

		internal bool AddQuickActionToggleButton(QuickToggleAction quickAction)
		{
			if (quickAction == null)
			{
				return false;
			}

			var existingQuickAction = _quickActions.SingleOrDefault(x => x.QuickActionTag == quickAction.Tag);

			if (existingQuickAction is null)
			{
				_quickActions.Add(new QuickActionToggleButtonViewModel(quickAction)
				{
					ActionClicked = _ =>
					{
						ActionCenter.QuickActionClicked(quickAction);
					}
				});
				return true;
			}

			return false;
		}

		internal bool UpdateQuickActionButton(QuickAction quickAction)
		{
			if (quickAction == null)
			{
				return false;
			}

			var existingQuickAction = _quickActions.SingleOrDefault(x => x.QuickActionTag == quickAction.Tag);

			if (existingQuickAction != null)
			{
				// Merges a partial update: each null field of the incoming action takes the
				// existing value, then the incoming object replaces the old one. For example, an
				// update that carries only Tag and Title "B" keeps the old Icon and Status and
				// shows "B". Set fields always win, so this path can never clear a field back to
				// null.
				quickAction.ActionArgs ??= existingQuickAction.QuickAction.ActionArgs;
				quickAction.ActionCenterId ??= existingQuickAction.QuickAction.ActionCenterId;
				quickAction.Icon ??= existingQuickAction.QuickAction.Icon;
				quickAction.IsEnabled ??= existingQuickAction.QuickAction.IsEnabled;
				quickAction.HideActionCenter ??= existingQuickAction.QuickAction.HideActionCenter;
				quickAction.Status ??= existingQuickAction.QuickAction.Status;
				quickAction.Title ??= existingQuickAction.QuickAction.Title;
				existingQuickAction.QuickAction = quickAction;
				return true;
			}

			return false;
		}

		internal bool UpdateQuickActionToggleButton(QuickToggleAction quickAction)
		{
			if (quickAction == null)
			{
				return false;
			}

			// Same merge as UpdateQuickActionButton, plus IsChecked; the found entry is cast to
			// the toggle view model.
			var existingQuickActionTmp = _quickActions.SingleOrDefault(x => x.QuickActionTag == quickAction.Tag);
			var existingQuickAction = (QuickActionToggleButtonViewModel)existingQuickActionTmp;

			if (existingQuickAction != null)
			{
				quickAction.ActionArgs ??= existingQuickAction.QuickAction.ActionArgs;
				quickAction.ActionCenterId ??= existingQuickAction.QuickAction.ActionCenterId;
				quickAction.Icon ??= existingQuickAction.QuickAction.Icon;
				quickAction.IsEnabled ??= existingQuickAction.QuickAction.IsEnabled;
				quickAction.IsChecked ??= ((QuickToggleAction)existingQuickAction.QuickAction).IsChecked;
				quickAction.HideActionCenter ??= existingQuickAction.QuickAction.HideActionCenter;
				quickAction.Status ??= existingQuickAction.QuickAction.Status;
				quickAction.Title ??= existingQuickAction.QuickAction.Title;
				existingQuickAction.QuickAction = quickAction;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Changes IsEnabled on the stored action in place and raises nothing itself. Returns false
		/// for a blank or unknown tag.
		/// </summary>
		internal bool SetQuickActionButtonEnabled(string tag, bool isEnabled)
		{
			if (string.IsNullOrWhiteSpace(tag))
			{
				return false;
			}

			var existingQuickAction = _quickActions.SingleOrDefault(x => x.QuickActionTag == tag);

			if (existingQuickAction != null)
			{
				existingQuickAction.QuickAction.IsEnabled = isEnabled;
				return true;
			}

			return false;
		}

		internal bool RemoveQuickAction(string tag)
		{
			// Returns false for a blank or unknown tag.
			if (string.IsNullOrWhiteSpace(tag))
			{
				return false;
			}

			var existingQuickAction = _quickActions.SingleOrDefault(x => x.QuickActionTag == tag);

			if (existingQuickAction != null)
			{
				// The list is not observable; the message handler raises the change of
				// VisiblePinned afterwards.
				_quickActions.Remove(existingQuickAction);
				return true;
			}

			return false;
		}

		public ObservableCollection<QuickActionViewModel> VisiblePinned
		{
			get
			{
				// With six entries collapsed, the last two are hidden. Each read returns a new
				// collection, so bound views must read again after a change, which is why changes
				// raise this property.
				if (IsExpanded)
					_visiblePinned = new ObservableCollection<QuickActionViewModel>(_quickActions);
				else
					_visiblePinned = new ObservableCollection<QuickActionViewModel>(_quickActions.Take(4));
				return _visiblePinned;
			}
		}

		public bool IsExpanded
		{
			get
			{
				return _isExpanded;
			}
			set
			{
				// Set returns true only when the value really changes, so VisiblePinned is raised
				// only then.
				if (Set(() => IsExpanded, ref _isExpanded, value))
				{
					RaisePropertyChanged(nameof(VisiblePinned));
				}
			}
		}

		/// <summary>
		/// True only when collapsing hides something, that is, when there are more than four
		/// entries.
		/// </summary>
		public bool CanExpandCollapse => _quickActions.Count > 4;
	}
}
