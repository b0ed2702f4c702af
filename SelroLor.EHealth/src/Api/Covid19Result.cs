/*
 * Maps a COVID-19 screening result from JSON with Newtonsoft.Json. Every JSON key carries a "v"
 * prefix, and the JsonProperty attributes bind those keys to unprefixed C# names.
 */
using Newtonsoft.Json;
using System;

namespace SelroLor.EHealth.Api
{
    public class Covid19Result
    {
        [JsonProperty("vMicrobiologyScreeningType")]
        public string MicrobiologyScreeningType { get; set; }
        
        /// <summary>
        /// Nullable, so a missing or null JSON value stays null and does not become
        /// DateTime.MinValue; the same holds for ScreeningEndedAt.
        /// </summary>
        [JsonProperty("vSpecimenReceivedAt")]
        public DateTime? SpecimenReceivedAt { get; set; }

        [JsonProperty("vScreeningEndedAt")]
        public DateTime? ScreeningEndedAt { get; set; }

        // Vysledok testovania
        [JsonProperty("vScreeningFinalResult")]
        public string ScreeningFinalResult { get; set; }

        // CIN poskytovatela ktory testoval
        [JsonProperty("vTestedByCareProviderCin")]
        public string TestedByCareProviderCin { get; set; }

        // Kod poskytovatela
        [JsonProperty("vTestedByCareProviderCode")]
        public string TestedByCareProviderCode { get; set; }

        // Nazov poskytovatela
        [JsonProperty("vTestedByCareProviderName")]
        public string TestedByCareProviderName { get; set; }
    }
}
