/*
 * Links optional IdZPr and IdOupzs JruzEntity values with a coded specialization and a Platnost
 * validity range.
 */
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class PrZsZmluvnyLekar {
		[CanBeNull]
		public JruzEntity? IdZPr { get; set; }

		[CanBeNull]
		public JruzEntity? IdOupzs { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? IdSpecializacia { get; set; }

		[CanBeNull]
		public Platnost Platnost { get; set; }
	}
}
