/*
 * Holds a phone number both as one formatted string and as separate country, national, area,
 * subscriber and extension parts, plus a coded type; nothing keeps these forms in sync.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class TelefonneCislo {
		[CanBeNull]
		public JruzCodingSchemeEntry? TypCisla { get; set; }

		[CanBeNull]
		public string FormattedNumber { get; set; }

		[CanBeNull]
		public string InternationalCountryCode { get; set; }

		[CanBeNull]
		public string NationalNumber { get; set; }

		[CanBeNull]
		public string AreaCityCode { get; set; }

		[CanBeNull]
		public string SubscriberNumber { get; set; }

		[CanBeNull]
		public string Extension { get; set; }
	}
}
