/*
 * Models a vaccination reaction directly on HealthRecord, so it has no archetype; unlike
 * NeziaducaReakcia, its vaccination record id is publicly settable and its manifestation is a
 * PrejavNeziaducejReakcie object.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	public class ReakciaNaOckovanie : HealthRecord {
		[CanBeNull]
		public Alergen Alergen { get; set; }

		[CanBeNull]
		public System.DateTime? DatumSpozorovania { get; set; }

		[CanBeNull]
		public JruzExtId? IdOckovaciehoZaznamu { get; set; }

		[CanBeNull]
		public string Poznamka { get; set; }

		[CanBeNull]
		public PrejavNeziaducejReakcie PrejavNeziaducejReakcie { get; set; }

		[CanBeNull]
		public JruzCodingSchemeEntry? TypReakcie { get; set; }
	}
}
