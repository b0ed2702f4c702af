/*
 * Links IdZp and IdOupzs JruzEntity values with a decimal LekarskeMiesto and a Platnost suspension
 * range.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class ZPrZmluvnyVztahOupzsZp {
		[CanBeNull]
		public JruzEntity? IdZp { get; set; }

		[CanBeNull]
		public JruzEntity? IdOupzs { get; set; }

		[CanBeNull]
		public decimal? LekarskeMiesto { get; set; }

		[CanBeNull]
		public Platnost PozastaveniePlatnosti { get; set; }
	}
}
