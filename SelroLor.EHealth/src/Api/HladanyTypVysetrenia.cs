using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Parametre pre vyhladanie typu vysetrenia
	/// </summary>
	public class HladanyTypVysetrenia {
		/// <summary>
		/// Priznak , ci odbornost je vysetreniam prislusna(true) alebo
		///  vysetrenie konkretneho odboru(false)
		/// </summary>
		[NotNull]
		public bool OdborneVysetrenie { get; set; }

		/// <summary>
		/// Priznak , ce objednaný typ zrovnaži po príchode pacienta aj prevzatie
		/// lekárskej prepúšťacie správy
		/// </summary>
		[NotNull]
		public bool LekarskaPrepustaciaSprava { get; set; }

		/// <summary>
		/// Priznak , ce objednaný typ zrovnaži aj prevzatie výsledkov
		/// zobrazovacíeho vyšetrenia na PrZs
		/// </summary>
		[NotNull]
		public bool ZobrazovacieVysetrenie { get; set; }
	}
}
