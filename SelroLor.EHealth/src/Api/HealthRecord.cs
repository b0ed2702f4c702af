using System;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Base of every stored record. Performer, sensitivity and state have internal setters, so only
	/// this assembly sets them; a new record starts with state Platny.
	/// </summary>
	public class HealthRecord {
		/// <summary>
		/// Datum a čas zapísania dátového záznamu do úložiska
		/// (informačného systému TS – nasledujúce metadáta sú povinné)
		/// </summary>
		[CanBeNull]
		public DateTime? DatumACasZapisuDoNzis { get; internal set; }

		/// <summary>
		/// Unikátny identifikátor záznamu v ramci eHealth
		/// </summary>
		[NotNull]
		public virtual JruzExtId Id { get; set; }

		/// <summary>
		/// Citlivost zaznamu AT1 Bežná citlivosť AT2 Citlivý obsah AT3 Uzavreté
		/// na pripomienkovanie AT4 Vysoko citlivose
		/// </summary>
		[CanBeNull]
		[JsonProperty]
		public virtual Citlivost Citlivost { get; internal set; }

		/// <summary>
		/// Zdravotnicky pracovnik, ktory zapisal dany record
		/// </summary>
		[CanBeNull]
		[JsonProperty]
		public virtual HealthProfessionalInformations Performer { get; internal set; }

		/// <summary>
		/// Stav zaznamu
		/// </summary>
		[CanBeNull]
		[JsonProperty]
		public virtual StavZaznamu StavZaznamu { get; internal set; } = StavZaznamu.Platny;
	}
}
