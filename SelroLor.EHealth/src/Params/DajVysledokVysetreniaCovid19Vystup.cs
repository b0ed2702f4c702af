/*
 * JSON result of a COVID-19 examination lookup: the pass, a state string and a Covid19Result list,
 * each read by its fixed key.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class DajVysledokVysetreniaCovid19Vystup : CovidResponseParamsBase
    {
        [JsonProperty("vCovid19Pass")]
        public string Covid19Pass { get; set; }

        [JsonProperty("vState")]
        public string State { get; set; }

        [JsonProperty("Results")]
        public IList<Covid19Result> Results { get; set; }
    }
}
