using System.Collections.Generic;
using Newtonsoft.Json;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Base parameters for the Covid services. JSON names carry a "v" prefix. EhrSystem is internal
    /// but still serialized, because JsonProperty includes non-public members.
    /// </summary>
    public class CovidRequestParamsBase : RequestParamsBase
    {
        /// <summary>
        /// Identifikácia EHR záznamu (EHR ID) ktorý bol na aplikáciu pridený cez službu CovidAddNew. Jednotlivé verzie EHR záznamu budú mať rovnaké EHR ID a štvorice [code, codeSystem] musia byť rovnaké. Môže sa zmeniť len hodnota.
        /// </summary>
        [JsonProperty("vEHRSystem")]
        internal string EhrSystem { get; set; }

        /// <summary>
        /// NullFlavor - personalNumber obsahuje národnú identifikačnú JRÚZ "Identifikátor poistenca" (SK_BIRTH_NUM_PATIENT). Ak vzdelávaciu inštitúciu generuje EHIC ID, musí byť personal number povinne vyplnený.
        /// </summary>
        [JsonProperty("vPersonalNumber")]
        public string PersonalNumber { get; set; }

        /// <summary>
        /// Universálne Personal ID prijímateľa zdravotnej starostlivosti. Zvyčajne bude zhodné s personalNumber, ale môže byť aj EHIC ID.
        /// </summary>
        [JsonProperty("vPersonalID")]
        public string PersonalId { get; set; }
    }

    /// <summary>
    /// The lists are not initialized, so each one stays null until something assigns it.
    /// </summary>
    public class CovidResponseParamsBase : ResponseParamsBase
    {
        public IList<CovidValidationMessage> Warnings { get; set; }

        public IList<CovidValidationMessage> Errors { get; set; }

        public IList<CovidValidationMessage> Info { get; set; }
    }
}
