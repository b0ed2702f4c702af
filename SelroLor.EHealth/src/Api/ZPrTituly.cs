/*
 * Keeps three independent, optional lists of coded titles: TitulPredMenomZPr, TitulZaMenomZPr and
 * ProfTitulZPrPodlaOs, each starting null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZPrTituly {
		[CanBeNull]
		public IList<JruzCodingSchemeEntry> TitulZaMenomZPr { get; set; }

		[CanBeNull]
		public IList<JruzCodingSchemeEntry> ProfTitulZPrPodlaOs { get; set; }

		[CanBeNull]
		public IList<JruzCodingSchemeEntry> TitulPredMenomZPr { get; set; }
	}
}
