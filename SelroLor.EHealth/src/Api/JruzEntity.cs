/*
 * Immutable identifier pairing an OID with a value and optional validity dates, serialized with
 * Json.NET. Both constructors keep JruzType and Oid paired through OidConstants, and the factory
 * methods validate the value before choosing a fixed OID. Equality, hashing and the operators all
 * compare the same five properties.
 */
using System;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// A value intended for cross-domain exchange e.g. “Primary
	/// Care Provider (PZS)” corresponding to the value of the
	/// classifier “02”.
	/// </summary>
	public struct JruzEntity : IEquatable<JruzEntity> {
		/// <summary>
		/// Looks Oid up from the type; the value is stored without validation.
		/// </summary>
		public JruzEntity ( JruzType jruzType, [NotNull] string value, DateTime? validFrom = default,
				DateTime? validTo = default ) {
			JruzType = jruzType;
			Value = value;
			Oid = OidConstants.GetOidFromJruzType ( jruzType );
			ValidFrom = validFrom;
			ValidTo = validTo;
		}

		/// <summary>
		/// Json.NET binds oid, value, validFrom and validTo here by name; a serialized jruzType has
		/// no setter to receive it, so JruzType is recomputed from the OID.
		/// </summary>
		[JsonConstructor]
		public JruzEntity ( [NotNull] string oid, [NotNull] string value, DateTime? validFrom = default,
				DateTime? validTo = default ) {
			JruzType = OidConstants.GetJruzTypeFromOid ( oid );
			Value = value;
			Oid = oid;
			ValidFrom = validFrom;
			ValidTo = validTo;
		}

		[JsonProperty ( "jruzType" )]
		public JruzType JruzType { get; }

		[JsonProperty ( "oid" )]
		public string Oid { get; }

		[JsonProperty ( "value" )]
		public string Value { get; }

		[JsonProperty ( "validFrom" )]
		public DateTime? ValidFrom { get; }

		[JsonProperty ( "validTo" )]
		public DateTime? ValidTo { get; }

		/// <summary>
		/// Rejects null, empty and whitespace-only values, e.g. "  " throws ArgumentException; only
		/// the factories call it.
		/// </summary>
		private static void CheckAndThrow ( [NotNull] string jruzValue ) {
			if ( string.IsNullOrWhiteSpace ( jruzValue ) )
				throw new ArgumentException ( "JruzValue nesmie byť null alebo prázdne.", nameof ( jruzValue ) );
		}

		/// <summary>
		/// Each factory validates, then uses the OID constructor, so JruzType comes from
		/// OidConstants and both dates stay null.
		/// </summary>
		public static JruzEntity Oupzs ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.70", jruzValue );
		}

		public static JruzEntity PrZs ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.100", jruzValue );
		}

		public static JruzEntity RcPrZs ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.110", jruzValue );
		}

		public static JruzEntity ZPr ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.90", jruzValue );
		}

		public static JruzEntity Pzs ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.80", jruzValue );
		}

		public static JruzEntity Zp ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.60", jruzValue );
		}

		public static JruzEntity Liek ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.50", jruzValue );
		}

		public static JruzEntity Dietetikum ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.30", jruzValue );
		}

		public static JruzEntity ZdravotnickaPomocka ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.10", jruzValue );
		}

		public static JruzEntity SocialnePositenie ( [NotNull] string jruzValue ) {
			CheckAndThrow ( jruzValue );

			return new JruzEntity ( "1.3.158.00165387.100.40.85", jruzValue );
		}

		/// <summary>
		/// Emits plain JSON of all five properties, which Parse reads back through its fallback
		/// branch.
		/// </summary>
		public override string ToString () {
			var jsonObject = JsonConvert.SerializeObject ( this );

			return jsonObject;
		}

		/// <summary>
		/// The input is first read as a JSON string literal to undo escaping, then deserialized as
		/// an entity; input that is not a valid string literal, such as plain JSON, is used as is.
		/// </summary>
		public static JruzEntity Parse ( [NotNull] string serializedJruzEntity ) {
			string jsonString;
			try {
				// Quoting lets Json.NET unescape {\"oid\":\"x\"} into {"oid":"x"}; unescaped inner
				// quotes end the literal early and raise JsonException.
				jsonString = JsonConvert.DeserializeObject < string > ( "\"" + serializedJruzEntity + "\"" );
			} catch ( JsonException ) {
				jsonString = serializedJruzEntity;
			}

			// Goes through the JsonConstructor; errors here reach the caller.
			var jruzObject = JsonConvert.DeserializeObject < JruzEntity > ( jsonString );

			return jruzObject;
		}

		/// <summary>
		/// Only a boxed JruzEntity can be equal; anything else gives false.
		/// </summary>
		public override bool Equals ( object obj ) {
			if ( obj != null && obj is JruzEntity other )
				return Equals ( other );

			return false;
		}

		/// <summary>
		/// Mixes the fields Equals compares, so equal entities hash equally; a null Oid or Value,
		/// as in default(JruzEntity), contributes 0.
		/// </summary>
		public override int GetHashCode () {
			var hashCode = (int) JruzType;
			hashCode = ( hashCode * 397 ) ^ ( Oid?.GetHashCode () ?? 0 );
			hashCode = ( hashCode * 397 ) ^ ( Value?.GetHashCode () ?? 0 );
			hashCode = ( hashCode * 397 ) ^ ValidFrom.GetHashCode ();
			hashCode = ( hashCode * 397 ) ^ ValidTo.GetHashCode ();

			return hashCode;
		}

		/// <summary>
		/// Strings compare ordinally; entities differing only in ValidTo are unequal.
		/// </summary>
		public bool Equals ( JruzEntity other ) {
			return JruzType == other.JruzType &&
					string.Equals ( Oid, other.Oid ) &&
					string.Equals ( Value, other.Value ) &&
					ValidFrom.Equals ( other.ValidFrom ) &&
					ValidTo.Equals ( other.ValidTo );
		}

		/// <summary>
		/// Both operators delegate to Equals, so they agree with it.
		/// </summary>
		public static bool operator == ( JruzEntity left, JruzEntity right ) {
			return left.Equals ( right );
		}

		public static bool operator != ( JruzEntity left, JruzEntity right ) {
			return !left.Equals ( right );
		}
	}
}
