/*
 * HealthRecord subclass wrapping a whole MedikacnyZaznam together with a
 * DovodPreZneplatnenieZaznamu text.
 */
namespace SelroLor.EHealth.Api {
    public class ZneplatnenieMedikacnehoZaznamu : HealthRecord {
        public string DovodPreZneplatnenieZaznamu { get; set; }
        public MedikacnyZaznam ZneplatnovanyMedikacnyZaznam { get; set; }
    }
}
