using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using JruzExtId = SelroLor.EHealth.Api.JruzExtId;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Shared parameters for cancelling a record. The cancelled record and the original record are
    /// given as separate identifiers. HealthRecord is internal, so callers outside the assembly
    /// cannot set it.
    /// </summary>
    public class StornoZaznamuBase : EHealthRequestParamsBase
    {
        /// <summary> Identifikátor poskytovateľa zdravotnej starostlivosti </summary>
        public JruzEntity IdPrZs { get; set; }
        /// <summary> Identifikátor záznamu, ktorý stornujeme. </summary>
        public JruzExtId IdStornovanehoZaznamu { get; set; }
        /// <summary> Identifikátor pôvodného záznamu </summary>
        public JruzExtId IdPovodnehoZaznamu { get; set; }
        /// <summary> Dôvod prečo sa má záznam stornovať </summary>
        public string DovodPreStornovanieZaznamu { get; set; }
        /// <summary> Zdravotná dokumentácia </summary>
        internal HealthRecord HealthRecord { get; set; }
    }
}
