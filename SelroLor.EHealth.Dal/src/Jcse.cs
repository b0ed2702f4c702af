/*
 * Represents a coded value whose identity is the pair Oid and Value; the descriptive fields and
 * Version play no part in equality or hashing.
 */
using System;

namespace SelroLor.EHealth.Dal;

[Serializable]
public class Jcse : IEquatable<Jcse>
{
    public string? Oid { get; set; }
    public string? SchemeName { get; set; }
    public string? Value { get; set; }
    public string? DisplayName { get; set; }
    public string? Description { get; set; }
    public string? Abbreviation { get; set; }
    public int Version { get; set; }

    public override int GetHashCode()
    {
        unchecked
        {
            var hashCode = Oid != null ? Oid.GetHashCode() : 0;
            // Mixes in Value with factor 397 in unchecked arithmetic so overflow wraps; null parts
            // count as 0, so two all-null instances hash to 0 and compare equal.
            hashCode = (hashCode * 397) ^ (Value != null ? Value.GetHashCode() : 0);
            return hashCode;
        }
    }

    public bool Equals(Jcse? other) => 
        other is not null &&
        string.Equals(Oid, other.Oid) && 
        string.Equals(Value, other.Value);

    public override bool Equals(object? obj) => obj is Jcse other && Equals(other);
}
