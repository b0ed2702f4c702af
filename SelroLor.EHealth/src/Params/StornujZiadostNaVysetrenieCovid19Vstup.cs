/*
 * JSON request built on CovidRequestParamsBase. It identifies a COVID-19 examination by pass and
 * birth date, together with the ordering professional and provider codes and a closure reason.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Converters;
using System;

namespace SelroLor.EHealth.Params
{
    public class StornujZiadostNaVysetrenieCovid19Vstup : CovidRequestParamsBase
    {
        [JsonProperty("vOrderingHealthProfessionalCode")]
        public string OrderingHealthProfessionalCode { get; set; }

        [JsonProperty("vOrderingCareProviderCode")]
        public string OrderingCareProviderCode { get; set; }

        [JsonProperty("vCovid19Pass")]
        public string Covid19Pass { get; set; }

        /// <summary>
        /// This is nullable, unlike the update input's DateOfBirth under the same key.
        /// </summary>
        [JsonProperty("dDateOfBirth")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Dôvod zamietnutia
        /// Text v rozsahu 2 -1000 znakov.
        /// </summary>
        [JsonProperty("vClosureReason")]
        public string ClosureReason { get; set; }
    }
}
