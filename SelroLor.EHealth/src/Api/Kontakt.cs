using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Kontakt na pacienta
	/// </summary>
	public class Kontakt {
		/// <summary>
		/// Ci ma byt kontakt zverejneny lekarom
		/// </summary>
		[CanBeNull]
		public bool? PublikovanyKontakt { get; set; }
		/// <summary>
		/// Hodnota kontaktného údaju
		/// </summary>
		[CanBeNull]
		public string Hodnota { get; set; }
		/// <summary>
		/// Typ kontaktu
		/// </summary>
		[CanBeNull]
		public TypKontaktu TypKontaktu { get; set; }
	}
}
