/*
 * Generic JSON envelope read with Newtonsoft: validation message lists for warnings, errors and
 * info, a payload typed to a CovidResponseParamsBase subtype, and counters from warning_count,
 * error_count and payload_count, kept apart from the lists' lengths.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Service.Covid
{
    public class CovidResponse<T> where T : CovidResponseParamsBase
	{
        [JsonProperty("warnings")]
        public IList<CovidValidationMessage> Warnings { get; set; }

        [JsonProperty("errors")]
        public IList<CovidValidationMessage> Errors { get; set; }

        [JsonProperty("info")]
        public IList<CovidValidationMessage> Info { get; set; }

        [JsonProperty("payload")]
        public T Payload { get; set; }

        [JsonProperty("warning_count")]
        public int WarningCount { get; set; }

        [JsonProperty("error_count")]
        public int ErrorCount { get; set; }

        [JsonProperty("payload_count")]
        public int PaylodCount { get; set; }
    }
}
