/*
 * Examination record over HealthRecord that adds only a draft flag.
 */
namespace SelroLor.EHealth.Api
{
    public class ZaznamOVysetreniBase : HealthRecord
    {
        public bool Draft { get; set; } // Návrh záznamu
    }
}
