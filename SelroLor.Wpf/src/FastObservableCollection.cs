using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace SelroLor.Wpf
{
    /// <summary>
    /// ObservableCollection whose change notifications can be held back while many items change,
    /// then sent as one Reset.
    /// </summary>
    public class FastObservableCollection<T> : ObservableCollection<T>
    {
        private bool _isSuspended;
        private bool _hasPendingChanges;

        public FastObservableCollection()
        {
        }

        public FastObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Stops notifications until <see cref="ResumeCollectionChangeNotification"/> or <see cref="NotifyChanges"/>.
        /// </summary>
        public void SuspendCollectionChangeNotification()
        {
            _isSuspended = true;
        }

        /// <summary>
        /// Turns notifications back on; if anything changed meanwhile, sends one Reset.
        /// </summary>
        public void ResumeCollectionChangeNotification()
        {
            _isSuspended = false;
            if (_hasPendingChanges)
                NotifyChanges();
        }

        /// <summary>
        /// Turns notifications back on and sends one Reset, so views read the whole collection again.
        /// </summary>
        public void NotifyChanges()
        {
            _isSuspended = false;
            _hasPendingChanges = false;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Adds the items with one notification (or none while suspended).
        /// </summary>
        public void AddItems(IEnumerable<T> items)
        {
            ChangeItems(items, Add);
        }

        /// <summary>
        /// Removes the items with one notification (or none while suspended).
        /// </summary>
        public void RemoveItems(IEnumerable<T> items)
        {
            ChangeItems(items, item => Remove(item));
        }

        private void ChangeItems(IEnumerable<T> items, System.Action<T> change)
        {
            var wasSuspended = _isSuspended;
            _isSuspended = true;
            foreach (var item in items.ToList())
                change(item);
            if (wasSuspended)
                return;
            if (_hasPendingChanges)
                NotifyChanges();
            else
                _isSuspended = false;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_isSuspended)
            {
                _hasPendingChanges = true;
                return;
            }
            base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_isSuspended)
                return;
            base.OnPropertyChanged(e);
        }
    }
}
