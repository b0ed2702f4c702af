// Stand-in for Nito.Mvvm.CalculatedProperties' PropertyHelper, written for this project.
// Stored ("trigger") properties live in the helper; calculated properties record which stored or
// calculated properties they read while being evaluated, keep their value until one of those changes,
// and then raise PropertyChanged for themselves (and for what depends on them in turn).
// A stored value that is an INotifyCollectionChanged counts as changed when the collection changes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Nito.Mvvm.CalculatedProperties
{
    /// <summary>
    /// Holds the stored and calculated properties of one object and raises its PropertyChanged.
    /// </summary>
    public sealed class PropertyHelper
    {
        private static readonly object Sync = new object();

        [ThreadStatic]
        private static Stack<CalculatedProperty> _evaluating;

        private readonly Action<PropertyChangedEventArgs> _onPropertyChanged;
        private readonly Dictionary<string, PropertyBase> _properties = new Dictionary<string, PropertyBase>();

        /// <summary>
        /// Creates the helper for an object; <paramref name="onPropertyChanged"/> raises the object's PropertyChanged.
        /// </summary>
        public PropertyHelper(Action<PropertyChangedEventArgs> onPropertyChanged)
        {
            _onPropertyChanged = onPropertyChanged ?? throw new ArgumentNullException(nameof(onPropertyChanged));
        }

        /// <summary>
        /// Reads a stored property; the first read stores <paramref name="defaultValue"/>.
        /// </summary>
        public T Get<T>(T defaultValue = default(T), [CallerMemberName] string propertyName = null)
        {
            TriggerProperty property;
            lock (Sync)
            {
                property = GetOrAdd(propertyName, () => new TriggerProperty(this, propertyName, defaultValue));
                property.ReadBy(Current);
            }
            return property.Value is T value ? value : default(T);
        }

        /// <summary>
        /// Writes a stored property; raises PropertyChanged for it and for the calculated properties that read it, if the value differs.
        /// </summary>
        public void Set<T>(T value, [CallerMemberName] string propertyName = null)
        {
            var changed = new List<PropertyBase>();
            lock (Sync)
            {
                var property = GetOrAdd(propertyName, () => new TriggerProperty(this, propertyName, default(T)));
                if (property.HasValue && EqualityComparer<T>.Default.Equals(property.Value is T old ? old : default(T), value))
                    return;
                property.SetValue(value);
                changed.Add(property);
                property.InvalidateDependents(changed);
            }
            Raise(changed);
        }

        /// <summary>
        /// Reads a calculated property: evaluated on first read and again after something it read has changed.
        /// </summary>
        public T Calculated<T>(Func<T> calculateValue, [CallerMemberName] string propertyName = null)
        {
            CalculatedProperty property;
            lock (Sync)
            {
                property = GetOrAdd(propertyName, () => new CalculatedProperty(this, propertyName));
                property.ReadBy(Current);
                if (property.IsValid)
                    return property.Value is T cached ? cached : default(T);
                property.ClearSources();
                Evaluating.Push(property);
            }
            T value;
            try
            {
                value = calculateValue();
            }
            finally
            {
                lock (Sync)
                    Evaluating.Pop();
            }
            lock (Sync)
                property.SetValue(value);
            return value;
        }

        private static Stack<CalculatedProperty> Evaluating => _evaluating ?? (_evaluating = new Stack<CalculatedProperty>());

        private static CalculatedProperty Current => Evaluating.Count == 0 ? null : Evaluating.Peek();

        private TProperty GetOrAdd<TProperty>(string propertyName, Func<TProperty> create) where TProperty : PropertyBase
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            if (_properties.TryGetValue(propertyName, out var existing))
            {
                if (existing is TProperty typed)
                    return typed;
                throw new InvalidOperationException($"Property {propertyName} is used both as a stored and as a calculated property.");
            }
            var created = create();
            _properties.Add(propertyName, created);
            return created;
        }

        private static void Raise(List<PropertyBase> changed)
        {
            foreach (var property in changed)
                property.Owner._onPropertyChanged(new PropertyChangedEventArgs(property.Name));
        }

        private abstract class PropertyBase
        {
            private readonly HashSet<CalculatedProperty> _dependents = new HashSet<CalculatedProperty>();

            protected PropertyBase(PropertyHelper owner, string name)
            {
                Owner = owner;
                Name = name;
            }

            public PropertyHelper Owner { get; }
            public string Name { get; }
            public object Value { get; protected set; }

            public void ReadBy(CalculatedProperty reader)
            {
                if (reader == null || ReferenceEquals(reader, this))
                    return;
                _dependents.Add(reader);
                reader.Sources.Add(this);
            }

            public void RemoveDependent(CalculatedProperty dependent) => _dependents.Remove(dependent);

            /// <summary>
            /// Marks every calculated property that read this one (directly or not) as stale and lists it once in <paramref name="changed"/>.
            /// </summary>
            public void InvalidateDependents(List<PropertyBase> changed)
            {
                foreach (var dependent in new List<CalculatedProperty>(_dependents))
                {
                    if (changed.Contains(dependent))
                        continue;
                    dependent.Invalidate();
                    changed.Add(dependent);
                    dependent.InvalidateDependents(changed);
                }
            }
        }

        private sealed class TriggerProperty : PropertyBase
        {
            public TriggerProperty(PropertyHelper owner, string name, object initialValue) : base(owner, name)
            {
                SetValue(initialValue);
            }

            public bool HasValue { get; private set; }

            public void SetValue(object value)
            {
                if (Value is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= Collection_CollectionChanged;
                Value = value;
                HasValue = true;
                if (value is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += Collection_CollectionChanged;
            }

            private void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // The property still holds the same collection, so only what was calculated from it changes.
                var changed = new List<PropertyBase>();
                lock (Sync)
                    InvalidateDependents(changed);
                Raise(changed);
            }
        }

        private sealed class CalculatedProperty : PropertyBase
        {
            public CalculatedProperty(PropertyHelper owner, string name) : base(owner, name)
            {
            }

            public HashSet<PropertyBase> Sources { get; } = new HashSet<PropertyBase>();
            public bool IsValid { get; private set; }

            public void SetValue(object value)
            {
                Value = value;
                IsValid = true;
            }

            public void Invalidate()
            {
                IsValid = false;
            }

            public void ClearSources()
            {
                foreach (var source in Sources)
                    source.RemoveDependent(this);
                Sources.Clear();
            }
        }
    }
}
