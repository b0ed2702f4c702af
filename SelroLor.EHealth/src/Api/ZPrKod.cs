/*
 * Holds a Kod string with its coded specialty and two Platnost ranges: one for validity and one
 * for suspension.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZPrKod {
		[CanBeNull]
		public string Kod { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? ZdravotnickaOdbornost { get; set; }

		[CanBeNull]
		public Platnost PozastaveniePlatnosti { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }
	}
}
