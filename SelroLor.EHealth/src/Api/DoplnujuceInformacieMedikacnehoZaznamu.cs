/*
 * Settable sub-objects plus a nullable flag, so null for OverenieZnalostnymSystemom stays distinct
 * from false.
 */
namespace SelroLor.EHealth.Api {
    public class DoplnujuceInformacieMedikacnehoZaznamu {
        public bool? OverenieZnalostnymSystemom { get; set; }
        public PovodMedikacnehoZaznamu PovodMedikacnehoZaznamu { get; set; }
        public VynutenieZapisuMedikacnehoZaznamu VynutenieZapisu { get; set; }
    }
}
