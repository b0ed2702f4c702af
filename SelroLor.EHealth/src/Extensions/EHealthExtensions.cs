/*
 * Builds eHealth identifier (II) and coded value (CV) objects from the program's JRUZ entities,
 * external ids and coding scheme entries. Each II takes the source's Value as extension and wraps
 * its Oid in an OID root. Each CV takes the code value, the scheme OID, the version as text, the
 * display name and, in most converters, the scheme name. Generic overloads create a chosen
 * subclass of II or CV through its parameterless constructor. Separate methods target the
 * Vysetrenia and PacientskySumar schemas, which have their own II, CV and OID types.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Extensions
{
	internal static class EHealthExtensions
	{
		/// <summary>
		/// A null entity gives null. Otherwise jruzEntity.Value unwraps the nullable, and the
		/// entity's own Value becomes the extension. T lets callers get a schema-specific subclass
		/// of II filled the same way.
		/// </summary>
		public static T ToEhealthII<T>(this JruzEntity? jruzEntity) where T : II, new()
		{
			if (jruzEntity == null)
				return null;

			var result = new T();
			result.extension = jruzEntity.Value.Value;
			result.root = new OID { oid = jruzEntity.Value.Oid };
			return result;
		}

		public static II ToEhealthII(this JruzEntity? jruzEntity)
		{
			if (jruzEntity == null)
				return null;

			return new II { extension = jruzEntity.Value.Value, root = new OID { oid = jruzEntity.Value.Oid } };
		}

		/// <summary>
		/// The non-nullable overload has no null case and always returns a new II.
		/// </summary>
		public static II ToEhealthII(this JruzEntity jruzEntity)
		{
			return new II { extension = jruzEntity.Value, root = new OID { oid = jruzEntity.Oid } };
		}

		public static II ToEhealthII(this JruzExtId jruzExtId)
		{
			return new II { extension = jruzExtId.Value, root = new OID { oid = jruzExtId.Oid } };
		}
		
		public static CV ToEhealthCV(this JruzCodingSchemeEntry jruzExtId)
		{
			// The scheme version is sent as text through ToString.
			return new CV { codeValue = jruzExtId.Value, codingScheme = new OID { oid = jruzExtId.Oid }, codingSchemeVersion = jruzExtId.Version.ToString(), displayName = jruzExtId.DisplayName, codingSchemeName = jruzExtId.SchemeName };
		}

		public static T ToEhealthII<T>(this JruzEntity jruzEntity) where T : II, new()
		{
			var result = new T();
			result.extension = jruzEntity.Value;
			result.root = new OID { oid = jruzEntity.Oid };
			return result;
		}

		public static T ToEhealthII<T>(this JruzExtId jruzExtId) where T : II, new()
		{
			var result = new T();
			result.extension = jruzExtId.Value;
			result.root = new OID { oid = jruzExtId.Oid };
			return result;
		}

		public static T ToEhealthCV<T>(this JruzCodingSchemeEntry jruzExtId) where T : CV, new()
		{
			var result = new T();
			result.codeValue = jruzExtId.Value;
			result.codingScheme = new OID { oid = jruzExtId.Oid };
			result.codingSchemeVersion = jruzExtId.Version.ToString();
			result.displayName = jruzExtId.DisplayName;
			result.codingSchemeName = jruzExtId.SchemeName;
			return result;
		}

		#region Metody špecifické pre eHealth modul - Vysetrenia

		public static Xsd.Vysetrenia.II ToEHealthVysetreniaII(this JruzEntity jruzEntity)
		{
			return new Xsd.Vysetrenia.II { extension = jruzEntity.Value, root = new Xsd.Vysetrenia.OID { oid = jruzEntity.Oid } };
		}

		/// <summary>
		/// Builds the Vysetrenia IdPrjZS type with the same extension and root mapping as the
		/// Vysetrenia II.
		/// </summary>
		public static Xsd.Vysetrenia.IdPrjZS ToEHealthVysetreniaIdPrjZs(this JruzEntity jruzEntity)
		{
			return new Xsd.Vysetrenia.IdPrjZS { extension = jruzEntity.Value, root = new Xsd.Vysetrenia.OID { oid = jruzEntity.Oid } };
		}

		public static Xsd.Vysetrenia.II ToEHealthVysetreniaII(this JruzExtId jruzExtId)
		{
			return new Xsd.Vysetrenia.II { extension = jruzExtId.Value, root = new Xsd.Vysetrenia.OID { oid = jruzExtId.Oid } };
		}


		/// <summary>
		/// Unlike the other CV converters here, this Vysetrenia one leaves codingSchemeName unset.
		/// </summary>
		public static Xsd.Vysetrenia.CV ToEHealthVysetreniaCV(this JruzCodingSchemeEntry jruzExtId)
		{
			return new Xsd.Vysetrenia.CV { codeValue = jruzExtId.Value, codingScheme = new Xsd.Vysetrenia.OID { oid = jruzExtId.Oid }, codingSchemeVersion = jruzExtId.Version.ToString(), displayName = jruzExtId.DisplayName };
		}

		#endregion Metody špecifické pre eHealth mdul - Vysetrenia

		#region Metody špecifické pre eHealth modul - PacientskySumar

		public static Xsd.PacientskySumar.II ToEHealthPacientskySumarII(this JruzEntity jruzEntity)
		{
			return new Xsd.PacientskySumar.II { extension = jruzEntity.Value, root = new Xsd.PacientskySumar.OID { oid = jruzEntity.Oid } };
		}

		public static Xsd.PacientskySumar.II ToEHealthPacientskySumarII(this JruzExtId jruzExtId)
		{
			return new Xsd.PacientskySumar.II { extension = jruzExtId.Value, root = new Xsd.PacientskySumar.OID { oid = jruzExtId.Oid } };
		}

		public static Xsd.PacientskySumar.CV ToEHealthPacientskySumarCV(this JruzCodingSchemeEntry jruzCv)
		{
			return new Xsd.PacientskySumar.CV { codeValue = jruzCv.Value, codingScheme = new Xsd.PacientskySumar.OID { oid = jruzCv.Oid }, codingSchemeVersion = jruzCv.Version.ToString(), displayName = jruzCv.DisplayName, codingSchemeName = jruzCv.SchemeName };
		}

		/// <summary>
		/// Fills an IdPolozkaCiselnika with the same five fields as ToEHealthPacientskySumarCV.
		/// </summary>
		public static Xsd.PacientskySumar.IdPolozkaCiselnika ToEHealthPacientskySumarIdPolozkaCiselnika(this JruzCodingSchemeEntry jruzExtId)
		{
			return new Xsd.PacientskySumar.IdPolozkaCiselnika { codeValue = jruzExtId.Value, codingScheme = new Xsd.PacientskySumar.OID { oid = jruzExtId.Oid }, codingSchemeVersion = jruzExtId.Version.ToString(), displayName = jruzExtId.DisplayName, codingSchemeName = jruzExtId.SchemeName };
		}

		#endregion Metody špecifické pre eHealth mdul - PacientskySumar
	}
}
