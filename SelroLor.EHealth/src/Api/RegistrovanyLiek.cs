/*
 * Describes a registered medicine by JruzEntity id, name, SuklKod and name supplement; only
 * DoplnokNazvu lacks NotNull.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class RegistrovanyLiek {
		public string DoplnokNazvu { get; set; }

		[NotNull]
		public JruzEntity IdLieku { get; set; }

		[NotNull]
		public string Nazov { get; set; }

		[NotNull]
		public string SuklKod { get; set; }
	}
}
