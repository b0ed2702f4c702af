// Stand-in for CSLA .NET's managed-property storage shared by BusinessBase and ReadOnlyBase, written for this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Csla.Core
{
    /// <summary>
    /// Keeps the values of registered properties of one object and hands child objects their
    /// parent.
    /// </summary>
    [Serializable]
    public class FieldDataManager
    {
        private readonly ManagedObjectBase _owner;
        private Dictionary<string, object> _values = new Dictionary<string, object>();

        internal FieldDataManager(ManagedObjectBase owner)
        {
            _owner = owner;
        }

        internal bool TryGetValue(string name, out object value) => _values.TryGetValue(name, out value);

        internal void SetValue(IPropertyInfo propertyInfo, object value)
        {
            _values.TryGetValue(propertyInfo.Name, out var old);
            _values[propertyInfo.Name] = value;
            if (!ReferenceEquals(old, value))
            {
                if (old is IEditableChild oldChild) _owner.UnhookChild(oldChild);
                if (value is IEditableChild newChild) _owner.HookChild(newChild);
            }
        }

        internal IEnumerable<object> Values => _values.Values;

        internal Dictionary<string, object> Snapshot() => new Dictionary<string, object>(_values);

        internal void Restore(Dictionary<string, object> values) => _values = values;

        /// <summary>
        /// Saves every editable child (object or list) through the child data portal, handing it
        /// the parameters (e.g. the parent or its id).
        /// </summary>
        public void UpdateChildren(params object[] parameters)
        {
            foreach (var value in new List<object>(_values.Values))
            {
                if (value is IEditableChild child)
                {
                    child.UpdateChildInternal(parameters ?? new object[] { null });
                }
            }
        }
    }

    /// <summary>
    /// Registration of managed properties per type.
    /// </summary>
    public static class PropertyInfoManager
    {
        internal static string GetName(LambdaExpression expression)
        {
            var body = expression.Body;
            if (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }
            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }
            throw new ArgumentException("The expression must name a property.", nameof(expression));
        }
    }

    /// <summary>
    /// Common part of business and read-only objects: managed property values and change
    /// notification.
    /// </summary>
    [Serializable]
    public abstract class ManagedObjectBase : INotifyPropertyChanged, IParent
    {
        private FieldDataManager _fieldManager;

        protected FieldDataManager FieldManager => _fieldManager ?? (_fieldManager = new FieldDataManager(this));

        /// <summary>A child held in a property is replaced by setting the property, not removed.</summary>
        void IParent.RemoveChild(object child) => throw new NotSupportedException();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(IPropertyInfo propertyInfo)
        {
            OnPropertyChanged(propertyInfo.Name);
        }

        /// <summary>
        /// Tells bindings that any property may have changed.
        /// </summary>
        protected virtual void OnUnknownPropertyChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        internal virtual void HookChild(IEditableChild child)
        {
        }

        internal virtual void UnhookChild(IEditableChild child)
        {
        }

        internal virtual void LoadPropertyFromRule(IPropertyInfo property, object value)
        {
            LoadProperty(property, value);
        }

        internal object ReadPropertyValue(IPropertyInfo propertyInfo)
        {
            if ((propertyInfo.RelationshipType & RelationshipTypes.PrivateField) != 0)
            {
                // The value lives in the class's own field: read it through the property getter.
                var property = GetType().GetProperty(propertyInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                return property != null ? property.GetValue(this) : propertyInfo.DefaultValue;
            }
            return FieldManager.TryGetValue(propertyInfo.Name, out var value) ? value : propertyInfo.DefaultValue;
        }

        internal void LoadPropertyValue(IPropertyInfo propertyInfo, object value)
        {
            if ((propertyInfo.RelationshipType & RelationshipTypes.PrivateField) != 0)
            {
                var property = GetType().GetProperty(propertyInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var field = FindBackingField(propertyInfo.Name);
                if (field != null)
                {
                    field.SetValue(this, value);
                    return;
                }
                property?.SetValue(this, value);
                return;
            }
            FieldManager.SetValue(propertyInfo, value);
        }

        private FieldInfo FindBackingField(string propertyName)
        {
            var name = "_" + char.ToLowerInvariant(propertyName[0]) + propertyName.Substring(1);
            for (var type = GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null) return field;
            }
            return null;
        }

        protected P GetProperty<P>(PropertyInfo<P> propertyInfo)
        {
            return ReadProperty(propertyInfo);
        }

        protected P GetProperty<P>(PropertyInfo<P> propertyInfo, P field)
        {
            return field;
        }

        protected P ReadProperty<P>(PropertyInfo<P> propertyInfo)
        {
            var value = ReadPropertyValue(propertyInfo);
            return value == null ? default(P) : (P)value;
        }

        protected object ReadProperty(IPropertyInfo propertyInfo)
        {
            return ReadPropertyValue(propertyInfo);
        }

        /// <summary>
        /// Sets the value without rules, dirty marking or notification. Does not go through the
        /// overridable LoadProperty(IPropertyInfo, object).
        /// </summary>
        protected void LoadProperty<P>(PropertyInfo<P> propertyInfo, P newValue)
        {
            LoadPropertyValue(propertyInfo, newValue);
        }

        protected virtual void LoadProperty(IPropertyInfo propertyInfo, object newValue)
        {
            LoadPropertyValue(propertyInfo, newValue);
        }
    }
}
