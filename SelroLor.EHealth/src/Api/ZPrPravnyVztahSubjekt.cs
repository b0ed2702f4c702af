/*
 * Describes a legal relationship with a subject: its IdSubjektu, coded relationship type and
 * ZaradenieDoEvidPoctu, a workload, its VykonavanaPraca list and a Platnost range.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Newtonsoft.Json;

// ReSharper disable IdentifierTypo

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class ZPrPravnyVztahSubjekt {
		[CanBeNull]
		public IdSubjektu Id { get; set; }

		/// <summary>
		/// A non-nullable decimal, so it reads 0 when never set.
		/// </summary>
		[CanBeNull]
		public decimal PracovnyUvazok { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypPravnehoVztahu { get; set; }

		[CanBeNull]
		public IList<VykonavanaPraca> VykonavanePrace { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? ZaradenieDoEvidPoctu { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }
	}
}
