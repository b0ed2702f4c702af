/*
 * Adds to HealthRecord an archetype name and id that each summary section must supply.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	public abstract class PacientskySumar : HealthRecord {
		internal abstract string ArchetypeName { get; }

		internal abstract string ArchetypeId { get; }

		[CanBeNull]
		public ZmenaStavuZaznamu ZmenaStavuZaznamu { get; internal set; }
	}
}
