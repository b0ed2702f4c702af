// Stand-in for CSLA .NET's editable and read-only child lists (BusinessListBase, ReadOnlyListBase), written for this project.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Csla.Core;

namespace Csla
{
    /// <summary>
    /// Editable list of child objects C. Removed items go to DeletedList and are deleted when the
    /// parent saves its children; item changes and additions/removals are raised as ChildChanged.
    /// </summary>
    [Serializable]
    public abstract class BusinessListBase<T, C> : ObservableCollection<C>, IEditableChild, IParent
        where T : BusinessListBase<T, C>
        where C : Core.BusinessBase
    {
        private bool _isChild;
        private int _loadListModeCount;
        private IParent _parent;

        [field: NonSerialized]
        public event EventHandler<ChildChangedEventArgs> ChildChanged;

        /// <summary>
        /// Removed items that still exist in the store.
        /// </summary>
        protected List<C> DeletedList { get; } = new List<C>();

        /// <summary>
        /// While not disposed of, adding and removing raise no change notification.
        /// </summary>
        protected IDisposable LoadListMode => new LoadListModeScope(this);

        private sealed class LoadListModeScope : IDisposable
        {
            private BusinessListBase<T, C> _owner;

            public LoadListModeScope(BusinessListBase<T, C> owner)
            {
                _owner = owner;
                _owner._loadListModeCount++;
            }

            public void Dispose()
            {
                if (_owner == null) return;
                _owner._loadListModeCount--;
                _owner = null;
            }
        }

        public bool IsChild => _isChild;
        public bool IsNew => false;
        public bool IsDeleted => false;
        public bool IsSelfDirty => DeletedList.Count > 0;
        public bool IsDirty => DeletedList.Count > 0 || this.Any(c => c.IsDirty);
        public bool IsSelfValid => true;
        public bool IsValid => this.All(c => c.IsValid);
        public bool IsBusy => this.Any(c => c.IsBusy);
        public bool IsSavable => IsDirty && IsValid && !IsBusy;

        protected IParent Parent => _parent;

        /// <summary>
        /// This stub makes every inserted item a child itself, whereas CSLA throws an
        /// InvalidOperationException when the inserted item is not already marked as a child.
        /// </summary>
        protected override void InsertItem(int index, C item)
        {
            ((IEditableChild)item).MarkAsChildInternal();
            ((IEditableChild)item).SetParent(this);
            item.PropertyChanged += Item_PropertyChanged;
            ((INotifyChildChanged)item).ChildChanged += Item_ChildChanged;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            item.PropertyChanged -= Item_PropertyChanged;
            ((INotifyChildChanged)item).ChildChanged -= Item_ChildChanged;
            ((IEditableChild)item).MarkDeletedInternal();
            DeletedList.Add(item);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(Count - 1);
            }
            base.ClearItems();
        }

        protected override void SetItem(int index, C item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_loadListModeCount > 0) return;
            base.OnCollectionChanged(e);
            OnChildChanged(new ChildChangedEventArgs(this, null, e));
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnChildChanged(new ChildChangedEventArgs(sender, e, null));
        }

        private void Item_ChildChanged(object sender, ChildChangedEventArgs e)
        {
            OnChildChanged(e);
        }

        protected virtual void OnChildChanged(ChildChangedEventArgs e)
        {
            ChildChanged?.Invoke(this, e);
        }

        void IEditableChild.SetParent(IParent parent) => _parent = parent;

        void IParent.RemoveChild(object child) => Remove((C)child);
        void IEditableChild.MarkAsChildInternal() => _isChild = true;
        void IEditableChild.MarkNewInternal() { }
        void IEditableChild.MarkOldInternal() { }
        void IEditableChild.MarkDeletedInternal() { }

        /// <summary>
        /// Saves the children: deletes DeletedList items, then inserts new and updates changed
        /// items, each with the given parameters.
        /// </summary>
        void IEditableChild.UpdateChildInternal(object[] parameters)
        {
            foreach (var child in DeletedList.ToList())
            {
                DataPortal.UpdateChildInternal(child, parameters);
            }
            DeletedList.Clear();
            foreach (var child in this.ToList())
            {
                if (child.IsDirty)
                {
                    DataPortal.UpdateChildInternal(child, parameters);
                }
            }
        }
    }

    /// <summary>
    /// Read-only list of C. Adding and removing are refused while IsReadOnly, except in
    /// LoadListMode.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyListBase<T, C> : ObservableCollection<C>
        where T : ReadOnlyListBase<T, C>
    {
        private int _loadListModeCount;

        public bool IsReadOnly { get; protected set; } = true;

        protected IDisposable LoadListMode => new LoadListModeScope(this);

        private sealed class LoadListModeScope : IDisposable
        {
            private ReadOnlyListBase<T, C> _owner;

            public LoadListModeScope(ReadOnlyListBase<T, C> owner)
            {
                _owner = owner;
                _owner._loadListModeCount++;
            }

            public void Dispose()
            {
                if (_owner == null) return;
                if (--_owner._loadListModeCount == 0)
                {
                    _owner.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
                _owner = null;
            }
        }

        private void CheckWritable()
        {
            // Removing, clearing and replacing all throw with the insert message in this stub,
            // whereas CSLA gives each of these refusals its own message.
            if (IsReadOnly && _loadListModeCount == 0) throw new NotSupportedException(Csla.Properties.Resources.InsertInvalidException);
        }

        protected override void InsertItem(int index, C item)
        {
            CheckWritable();
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            CheckWritable();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            CheckWritable();
            base.ClearItems();
        }

        protected override void SetItem(int index, C item)
        {
            CheckWritable();
            base.SetItem(index, item);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_loadListModeCount > 0) return;
            base.OnCollectionChanged(e);
        }
    }
}
