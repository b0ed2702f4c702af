// Stand-in for CSLA .NET's editable business object (Csla.Core.BusinessBase and Csla.BusinessBase<T>), written for this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Csla.Rules;

namespace Csla.Core
{
    /// <summary>
    /// Editable object: managed properties, rules run on change, new/dirty/deleted/child state,
    /// simple edit levels (BeginEdit/CancelEdit/ApplyEdit of its own values) and saving through
    /// the data portal.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase : ManagedObjectBase, IEditableChild, IDataErrorInfo
    {
        private bool _isNew = true;
        private bool _isDirty = true;
        private bool _isDeleted;
        private bool _isChild;
        private bool _isBusy;
        private int _bypassCount;
        private IParent _parent;
        private BusinessRules _businessRules;
        private readonly Stack<UndoState> _undo = new Stack<UndoState>();

        protected BusinessBase()
        {
            _businessRules = new BusinessRules(this);
            _businessRules.Initialize(AddBusinessRules);
        }

        [field: NonSerialized]
        public event EventHandler<ChildChangedEventArgs> ChildChanged;

        protected BusinessRules BusinessRules => _businessRules;

        protected virtual void AddBusinessRules()
        {
        }

        [Browsable(false)]
        public BrokenRulesCollection BrokenRulesCollection => _businessRules.GetBrokenRules();

        #region status

        [Browsable(false)] public bool IsNew => _isNew;
        [Browsable(false)] public bool IsDeleted => _isDeleted;
        [Browsable(false)] public bool IsChild => _isChild;
        [Browsable(false)] public bool IsSelfDirty => _isDirty;
        [Browsable(false)] public virtual bool IsDirty => _isDirty || Children.Any(c => c.IsDirty);
        [Browsable(false)] public bool IsSelfValid => _businessRules.IsValid;
        [Browsable(false)] public virtual bool IsValid => IsSelfValid && Children.All(c => c.IsValid);
        [Browsable(false)] public virtual bool IsBusy => _isBusy || Children.Any(c => c.IsBusy);
        [Browsable(false)] public virtual bool IsSavable => IsDirty && IsValid && !IsBusy;

        /// <summary>
        /// Number of BeginEdit calls not yet applied or cancelled.
        /// </summary>
        [Browsable(false)] public int EditLevel => _undo.Count;

        /// <summary>
        /// The parent object or list; null for a root object.
        /// </summary>
        [Browsable(false)] public IParent Parent => _parent;

        private IEnumerable<ITrackStatus> Children => FieldManager.Values.OfType<IEditableChild>();

        protected void MarkNew()
        {
            _isNew = true;
            _isDeleted = false;
            MarkDirty();
        }

        protected void MarkOld()
        {
            _isNew = false;
            MarkClean();
        }

        private void MarkDeleted()
        {
            _isDeleted = true;
            MarkDirty();
        }

        private void MarkAsChild()
        {
            _isChild = true;
        }

        protected void MarkDirty()
        {
            MarkDirty(false);
        }

        /// <summary>
        /// Marks the object changed; unless suppressEvent, tells bindings that any property may
        /// have changed.
        /// </summary>
        protected void MarkDirty(bool suppressEvent)
        {
            _isDirty = true;
            if (!suppressEvent) OnUnknownPropertyChanged();
        }

        protected void MarkClean()
        {
            _isDirty = false;
        }

        protected void MarkBusy()
        {
            if (_isBusy) throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeMarkedBusy);
            _isBusy = true;
            OnPropertyChanged(nameof(IsBusy));
        }

        protected void MarkIdle()
        {
            _isBusy = false;
            OnPropertyChanged(nameof(IsBusy));
        }

        internal void MarkDirtyInternal() => _isDirty = true;

        #endregion

        #region properties

        /// <summary>
        /// While disposed of not yet, SetProperty only stores values: no rules, no dirty marking,
        /// no notification.
        /// </summary>
        protected IDisposable BypassPropertyChecks => new BypassScope(this);

        private sealed class BypassScope : IDisposable
        {
            private BusinessBase _owner;

            public BypassScope(BusinessBase owner)
            {
                _owner = owner;
                _owner._bypassCount++;
            }

            public void Dispose()
            {
                if (_owner == null) return;
                _owner._bypassCount--;
                _owner = null;
            }
        }

        protected void SetProperty<P>(PropertyInfo<P> propertyInfo, P newValue)
        {
            if (_bypassCount > 0)
            {
                LoadPropertyValue(propertyInfo, newValue);
                return;
            }
            // Unlike CSLA, this stub does no write-authorization check before storing the value,
            // so a property is never refused with a security exception.
            var oldValue = ReadProperty(propertyInfo);
            if (Equals(oldValue, newValue)) return;
            LoadPropertyValue(propertyInfo, newValue);
            PropertyHasChanged(propertyInfo);
        }

        protected void SetProperty<P>(PropertyInfo<P> propertyInfo, ref P field, P newValue)
        {
            if (_bypassCount > 0)
            {
                field = newValue;
                return;
            }
            // As in the other overload, no write-authorization check runs here, whereas CSLA
            // refuses a write the rules do not allow.
            if (Equals(field, newValue)) return;
            field = newValue;
            PropertyHasChanged(propertyInfo);
        }

        /// <summary>
        /// Marks the object dirty, runs the property's rules and raises PropertyChanged for every
        /// property the rules affected.
        /// </summary>
        protected virtual void PropertyHasChanged(IPropertyInfo property)
        {
            MarkDirty(true);
            var affected = _businessRules.CheckRules(property);
            foreach (var name in affected)
            {
                OnPropertyChanged(name);
            }
        }

        /// <summary>
        /// Runs the rules of one property and raises PropertyChanged for what they affected.
        /// </summary>
        protected void CheckPropertyRules(IPropertyInfo property)
        {
            foreach (var name in _businessRules.CheckRules(property))
            {
                OnPropertyChanged(name);
            }
        }

        #endregion

        #region children

        internal override void HookChild(IEditableChild child)
        {
            child.SetParent(this);
            child.ChildChanged -= Child_ChildChanged;
            child.ChildChanged += Child_ChildChanged;
            if (child is INotifyPropertyChanged npc)
            {
                npc.PropertyChanged -= Child_PropertyChanged;
                npc.PropertyChanged += Child_PropertyChanged;
            }
        }

        internal override void UnhookChild(IEditableChild child)
        {
            child.ChildChanged -= Child_ChildChanged;
            if (child is INotifyPropertyChanged npc) npc.PropertyChanged -= Child_PropertyChanged;
        }

        private void Child_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A list reports its items through ChildChanged; only a child object's own
            // property changes come here.
            if (sender is BusinessBase)
            {
                RaiseChildChanged(new ChildChangedEventArgs(sender, e, null));
            }
        }

        private void Child_ChildChanged(object sender, ChildChangedEventArgs e)
        {
            RaiseChildChanged(e);
        }

        internal void RaiseChildChanged(ChildChangedEventArgs e)
        {
            OnChildChanged(e);
        }

        /// <summary>
        /// A child (or an item of a child list) changed; raises ChildChanged to this object's
        /// parent.
        /// </summary>
        protected virtual void OnChildChanged(ChildChangedEventArgs e)
        {
            ChildChanged?.Invoke(this, e);
        }

        void IEditableChild.SetParent(IParent parent) => _parent = parent;
        void IEditableChild.MarkAsChildInternal() => MarkAsChild();
        void IEditableChild.MarkNewInternal() => MarkNew();
        void IEditableChild.MarkOldInternal() => MarkOld();
        void IEditableChild.MarkDeletedInternal() => MarkDeleted();

        void IEditableChild.UpdateChildInternal(object[] parameters)
        {
            DataPortal.UpdateChildInternal(this, parameters);
        }

        internal void SetStateAfterInsertOrUpdate() => MarkOld();
        internal void SetStateAfterDelete() => MarkNew();
        internal void SetNewForPortal() => MarkNew();
        internal void SetOldForPortal() => MarkOld();

        #endregion

        #region edit levels

        private sealed class UndoState
        {
            public Dictionary<string, object> Values;
            public bool IsNew, IsDirty, IsDeleted;
            public List<BrokenRule> BrokenRules;
        }

        public void BeginEdit()
        {
            _undo.Push(new UndoState { Values = FieldManager.Snapshot(), IsNew = _isNew, IsDirty = _isDirty, IsDeleted = _isDeleted, BrokenRules = _businessRules.Snapshot() });
        }

        public void CancelEdit()
        {
            if (_undo.Count == 0) return;
            var state = _undo.Pop();
            FieldManager.Restore(state.Values);
            _isNew = state.IsNew;
            _isDirty = state.IsDirty;
            _isDeleted = state.IsDeleted;
            _businessRules.Restore(state.BrokenRules);
            OnUnknownPropertyChanged();
        }

        public void ApplyEdit()
        {
            if (_undo.Count > 0) _undo.Pop();
        }

        #endregion

        #region saving

        [field: NonSerialized]
        public event EventHandler<SavedEventArgs> Saved;

        protected virtual void OnSaved(object newObject, Exception e, object userState)
        {
            Saved?.Invoke(this, new SavedEventArgs(newObject, e, userState));
        }

        #endregion

        #region IDataErrorInfo

        string IDataErrorInfo.Error =>
            string.Join(Environment.NewLine, BrokenRulesCollection.Where(r => r.Severity == RuleSeverity.Error).Select(r => r.Description));

        string IDataErrorInfo.this[string columnName] =>
            BrokenRulesCollection.Where(r => r.Property == columnName && r.Severity == RuleSeverity.Error).Select(r => r.Description).FirstOrDefault() ?? string.Empty;

        #endregion
    }
}

namespace Csla
{
    /// <summary>
    /// Saved event data: the object the save returned.
    /// </summary>
    public class SavedEventArgs : EventArgs
    {
        public SavedEventArgs(object newObject, Exception error, object userState)
        {
            NewObject = newObject;
            Error = error;
            UserState = userState;
        }

        public object NewObject { get; }
        public Exception Error { get; }
        public object UserState { get; }
    }

    /// <summary>
    /// Editable business object of type T.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase<T> : Core.BusinessBase, Core.ISavable
        where T : BusinessBase<T>
    {
        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression));

        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression, string friendlyName)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression), friendlyName);

        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression, RelationshipTypes relationship)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression), null, relationship);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName)
            => new PropertyInfo<P>(propertyName);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName, string friendlyName)
            => new PropertyInfo<P>(propertyName, friendlyName);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName, RelationshipTypes relationship)
            => new PropertyInfo<P>(propertyName, null, relationship);

        /// <summary>
        /// Saves the object: insert when new, update when old, delete when marked deleted.
        /// Returns the saved object.
        /// </summary>
        public virtual Task<T> SaveAsync()
        {
            return SaveAsync(false, null, false);
        }

        protected virtual async Task<T> SaveAsync(bool forceUpdate, object userState, bool isSync)
        {
            if (forceUpdate && IsNew)
            {
                MarkOld();
                MarkDirty(true);
            }
            T result;
            if (IsChild) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveChildException);
            if (EditLevel > 0) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveEditingException);
            if (!IsValid && !IsDeleted) throw new ValidationException(Csla.Properties.Resources.NoSaveInvalidException);
            if (IsBusy) throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeSaved);
            if (IsDirty)
            {
                result = isSync ? DataPortal.Update((T)this) : await DataPortal.UpdateAsync((T)this);
            }
            else
            {
                result = (T)this;
            }
            OnSaved(result, null, userState);
            return result;
        }

        protected void OnSaved(T newObject, Exception e, object userState)
        {
            base.OnSaved(newObject, e, userState);
        }

        async Task<object> Core.ISavable.SaveAsync() => await SaveAsync();
    }
}
