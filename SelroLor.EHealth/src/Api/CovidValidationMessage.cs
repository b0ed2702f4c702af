/*
 * A title and description pair bound to lowercase JSON keys through Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api
{
    public class CovidValidationMessage
    {
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }   
    }
}
