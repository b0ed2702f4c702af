/*
 * Holds a person's name in several forms: formatted and legal names as single strings, and given
 * names, surnames and birth surnames as ordered lists.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class MenoOsoby {
		[CanBeNull]
		public string FormattedName { get; set; }

		[CanBeNull]
		public string LegalName { get; set; }

		[CanBeNull]
		public IList<string> KrstneMeno { get; set; }

		[CanBeNull]
		public string PreferovaneKrstneMeno { get; set; }

		[CanBeNull]
		public string IneMeno { get; set; }

		[CanBeNull]
		public IList<string> Priezvisko { get; set; }

		[CanBeNull]
		public IList<string> RodnePriezvisko { get; set; }
	}
}
