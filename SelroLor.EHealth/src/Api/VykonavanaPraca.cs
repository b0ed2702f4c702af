/*
 * Describes one work entry listed in ZPrPravnyVztahSubjekt: coded occupation, specialty, place,
 * function and PoskytovanieZSvOdbore, the IdOupzs it belongs to, a Platnost range and a nullable
 * decimal CleneniePracovnehoUvazku.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

// ReSharper disable IdentifierTypo

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class VykonavanaPraca {
		[CanBeNull]
		public JruzCodingSchemeEntry? Povolanie { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? ZdravotnickaOdbornost { get; set; }

		[CanBeNull]
		public JruzEntity? IdOupzs { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? MiestoVykonu { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? PoskytovanieZSvOdbore { get; set; }

		[CanBeNull]
		public decimal? CleneniePracovnehoUvazku { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? Funkcia { get; set; }
	}
}
