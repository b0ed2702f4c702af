/*
 * Request to cancel one patient-summary entry: its external id, a reason text, the cancellation
 * type and the patient entity.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    public class ZrusZapisZPacientskehoSumaruVstup : EHealthRequestParamsBase
    {
        // jedinečný identifikátor záznamu určeného na zrušenie
        public JruzExtId IdRusenehoZaznamu { get; set; }

        public string DovodPreZrusenieZaznamu { get; set; }
        public TypZruseniaZaznamu TypZrusenia { get; set; }
     
        public JruzEntity IdPrZs { get; set; }
        
        /// <summary>
        /// Internal property, so only code inside the library can set it.
        /// </summary>
        internal HealthRecord HealthRecord { get; set; }
    }
}
