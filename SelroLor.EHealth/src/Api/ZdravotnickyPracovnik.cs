/*
 * Aggregates what is held about one health professional: the IdZPr JruzEntity, international
 * identifier, chamber registration, competences, codes, relationships with subjects and with
 * OUPZS, identification items, personal data, titles and licence ids. Every part is an optional
 * reference or list starting null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZdravotnickyPracovnik {
		[CanBeNull]
		public JruzEntity? IdZPr { get; set; }

		[CanBeNull]
		public IdSubjektu MedzinarodnyIdentifikator { get; set; }

		[CanBeNull]
		public ZPrRegistraciaVKomore RegistraciaVKomore { get; set; }

		[CanBeNull]
		public IList<ZPrOdbornaSposobilost> OdborneSposobilotsti { get; set; }

		[CanBeNull]
		public IList<ZPrKod> KodyZPr { get; set; }

		[CanBeNull]
		public IList<ZPrPravnyVztahSubjekt> VztahySoSubjektami { get; set; }

		[CanBeNull]
		public IList<ZPrZmluvnyVztahOupzsZp> VztahySOupzs { get; set; }

		[CanBeNull]
		public IList<IdentifikacnyPredmet> IdentifikacnePredmety { get; set; }

		[CanBeNull]
		public OsobneUdaje OsobneUdaje { get; set; }

		[CanBeNull]
		public ZPrTituly Tituly { get; set; }

		[CanBeNull]
		public IList<JruzEntity> IdLicencii { get; set; }
	}
}
