using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Referencia na PacientSummary v subjektRegistra ( skratene udaje)
	/// </summary>
	public class PatientPersonalInfo {
		/// <summary>
		/// krstné meno pacienta
		/// </summary>
		[NotNull]
		public string KrstneMeno { get; set; }

		/// <summary>
		/// priezvisko pacienta
		/// </summary>
		[NotNull]
		public string Priezvisko { get; set; }

		/// <summary>
		///  rok narodenia pacienta
		/// </summary>
		[NotNull]
		public Int16 RokNarodenia { get; set; }

		/// <summary>
		/// email pacienta
		/// </summary>
		[CanBeNull]
		public string Email { get; set; }

		/// <summary>
		/// telefónne číslo pacienta
		/// </summary>
		[CanBeNull]
		public string TelefonneCislo { get; set; }
	}
}
