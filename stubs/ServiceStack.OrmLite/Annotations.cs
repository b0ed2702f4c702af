// A stand-in for the ServiceStack.DataAnnotations attributes, written for this project: they describe how a class
// maps to a table for the OrmLite stand-in in this assembly.
using System;

namespace ServiceStack.DataAnnotations
{
    /// <summary>Table or column name used instead of the class or property name.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field)]
    public class AliasAttribute : Attribute
    {
        public AliasAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }

    /// <summary>The column is the table's primary key.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PrimaryKeyAttribute : Attribute { }

    /// <summary>The database generates the column's value on insert.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AutoIncrementAttribute : Attribute { }

    /// <summary>Maximum length of a text column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class StringLengthAttribute : Attribute
    {
        public StringLengthAttribute(int maximumLength) { MaximumLength = maximumLength; }
        public StringLengthAttribute(int minimumLength, int maximumLength) { MinimumLength = minimumLength; MaximumLength = maximumLength; }
        public int MinimumLength { get; set; }
        public int MaximumLength { get; set; }
    }

    /// <summary>Free text describing the class or column.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description) { Description = description; }
        public string Description { get; set; }
    }

    /// <summary>The column is NOT NULL.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RequiredAttribute : Attribute { }

    /// <summary>DEFAULT value of the column in CREATE TABLE.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DefaultAttribute : Attribute
    {
        public DefaultAttribute(int intValue) { IntValue = intValue; DefaultType = typeof(int); DefaultValue = intValue.ToString(); }
        public DefaultAttribute(double doubleValue) { DoubleValue = doubleValue; DefaultType = typeof(double); DefaultValue = doubleValue.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public DefaultAttribute(string defaultValue) { DefaultType = typeof(string); DefaultValue = defaultValue; }
        public DefaultAttribute(Type defaultType, string defaultValue) { DefaultType = defaultType; DefaultValue = defaultValue; }
        public int IntValue { get; set; }
        public double DoubleValue { get; set; }
        public Type DefaultType { get; set; }
        public string DefaultValue { get; set; }
    }

    /// <summary>The property has no column: it is neither read nor written.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class IgnoreAttribute : Attribute { }
}
