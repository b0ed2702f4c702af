using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Abúzus v rámci socialnej anamnézy
	/// </summary>
	public class Abuzus : PacientskySumarSocialnaAnamnezaAbuzy {
		/// <summary>
		/// Kind of abuse as a non-nullable code list entry.
		/// </summary>
		[CanBeNull]
		public JruzCodingSchemeEntry TypAbuz { get; set; }

		[CanBeNull]
		public string Poznamka { get; set; }

		[CanBeNull]
		public Mnozstvo Mnozstvo { get; set; }

		/// <summary>
		/// Od do pri odberu liekov v ramci danej socialnej skupiny, ak nie je
		/// uvedene je to bežné
		/// </summary>
		[CanBeNull]
		public Obdobie Obdobie { get; set; }
	}
}
