/*
 * Holds a chamber registration: registration number as IdSubjektu, coded chamber and occupation,
 * coded reasons for ending or temporarily suspending it, and separate Platnost ranges for validity
 * and suspension.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZPrRegistraciaVKomore {
		[CanBeNull]
		public IdSubjektu RegistracneCislo { get; set; }

		[CanBeNull]
		public Platnost Pozastavenie { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Komora { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Povolanie { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? DovodUkonceniaRegistracie { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? DovodDocasnehoPozastaveniaRegistracie { get; set; }
	}
}
