// Stand-in for CSLA .NET's managed property metadata (IPropertyInfo, PropertyInfo<T>, RelationshipTypes), written for this project.
using System;

namespace Csla.Core
{
    /// <summary>
    /// Metadata of a registered (managed) property.
    /// </summary>
    public interface IPropertyInfo
    {
        string Name { get; }
        string FriendlyName { get; }
        Type Type { get; }
        object DefaultValue { get; }
        RelationshipTypes RelationshipType { get; }
    }
}

namespace Csla
{
    /// <summary>
    /// How a registered property keeps its value.
    /// </summary>
    [Flags]
    public enum RelationshipTypes
    {
        None = 0,
        /// <summary>The value lives in a private field of the class, not in the field manager.</summary>
        PrivateField = 4
    }

    /// <summary>
    /// Metadata of a registered property of type T. Strings default to an empty string, other
    /// types to default(T).
    /// </summary>
    [Serializable]
    public class PropertyInfo<T> : Core.IPropertyInfo
    {
        private readonly string _friendlyName;

        public PropertyInfo(string name, string friendlyName = null, RelationshipTypes relationship = RelationshipTypes.None)
        {
            Name = name;
            _friendlyName = friendlyName;
            RelationshipType = relationship;
            DefaultValue = typeof(T) == typeof(string) ? (T)(object)string.Empty : default(T);
        }

        public string Name { get; }
        public string FriendlyName => string.IsNullOrEmpty(_friendlyName) ? Name : _friendlyName;
        public Type Type => typeof(T);
        public T DefaultValue { get; }
        object Core.IPropertyInfo.DefaultValue => DefaultValue;
        public RelationshipTypes RelationshipType { get; }

        public override string ToString() => Name;
    }
}
