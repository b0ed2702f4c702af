/*
 * Records an adverse reaction as a warnings record, inheriting its archetype name and id from
 * PacientskySumarVarovania; IdOckovaciehoZaznamu has an internal setter, so only this assembly
 * sets it.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class NeziaducaReakcia : PacientskySumarVarovania {
		[CanBeNull]
		public Alergen Alergen { get; set; }

		[CanBeNull]
		public System.DateTime? DatumSpozorovania { get; set; }

		[CanBeNull]
		public JruzExtId? IdOckovaciehoZaznamu { get; internal set; }

		[CanBeNull]
		public string Poznamka { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? PrejavNeziaducejReakcie { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypReakcie { get; set; }
	}
}
