// A stand-in for OrmLite's model metadata, written for this project: how a class maps to a table, read from the
// ServiceStack.DataAnnotations attributes of this assembly.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ServiceStack.DataAnnotations;

namespace ServiceStack.OrmLite
{
    /// <summary>One mapped property.</summary>
    public class FieldDefinition
    {
        public string Name { get; set; }

        /// <summary>Alias or property name (before the dialect's naming strategy).</summary>
        public string FieldName { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        public Type FieldType { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool AutoIncrement { get; set; }

        public bool IsNullable { get; set; }

        public int? FieldLength { get; set; }

        public string DefaultValue { get; set; }

        public object GetValue(object instance) => PropertyInfo.GetValue(instance);

        public void SetValue(object instance, object value) => PropertyInfo.SetValue(instance, value);
    }

    /// <summary>The table of a class: name and mapped properties ([Ignore] left out).</summary>
    public class ModelDefinition
    {
        private static readonly ConcurrentDictionary<Type, ModelDefinition> Cache = new ConcurrentDictionary<Type, ModelDefinition>();

        public string Name { get; set; }

        public string ModelName { get; set; }

        public Type ModelType { get; set; }

        public List<FieldDefinition> FieldDefinitions { get; set; }

        public FieldDefinition PrimaryKey => FieldDefinitions.FirstOrDefault(x => x.IsPrimaryKey);

        public FieldDefinition GetFieldDefinition(string propertyName) =>
            FieldDefinitions.FirstOrDefault(x => x.Name == propertyName)
            ?? FieldDefinitions.FirstOrDefault(x => string.Equals(x.Name, propertyName, StringComparison.OrdinalIgnoreCase));

        public static ModelDefinition For(Type type) => Cache.GetOrAdd(type, Build);

        private static ModelDefinition Build(Type type)
        {
            var fields = new List<FieldDefinition>();
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0) continue;
                if (property.GetCustomAttribute<IgnoreAttribute>() != null) continue;

                var underlying = Nullable.GetUnderlyingType(property.PropertyType);
                var stringLength = property.GetCustomAttribute<StringLengthAttribute>();
                var defaultAttribute = property.GetCustomAttribute<DefaultAttribute>();
                fields.Add(new FieldDefinition
                {
                    Name = property.Name,
                    FieldName = property.GetCustomAttribute<AliasAttribute>()?.Name ?? property.Name,
                    PropertyInfo = property,
                    FieldType = property.PropertyType,
                    IsPrimaryKey = property.GetCustomAttribute<PrimaryKeyAttribute>() != null,
                    AutoIncrement = property.GetCustomAttribute<AutoIncrementAttribute>() != null,
                    IsNullable = property.GetCustomAttribute<RequiredAttribute>() == null
                                 && (!property.PropertyType.IsValueType || underlying != null),
                    FieldLength = stringLength?.MaximumLength,
                    DefaultValue = defaultAttribute?.DefaultValue,
                });
            }

            // Without [PrimaryKey] the property named Id is the key, else the first one.
            if (fields.Count > 0 && !fields.Any(x => x.IsPrimaryKey))
            {
                (fields.FirstOrDefault(x => x.Name == "Id") ?? fields[0]).IsPrimaryKey = true;
            }

            foreach (var field in fields.Where(x => x.IsPrimaryKey)) field.IsNullable = false;

            return new ModelDefinition
            {
                ModelType = type,
                ModelName = type.Name,
                Name = type.GetCustomAttribute<AliasAttribute>()?.Name ?? type.Name,
                FieldDefinitions = fields,
            };
        }
    }
}
