/*
 * A Vynutenie flag with its DovodVynuteniaZapisu text, held by
 * DoplnujuceInformacieMedikacnehoZaznamu.
 */
namespace SelroLor.EHealth.Api {
    public class VynutenieZapisuMedikacnehoZaznamu {
        public string DovodVynuteniaZapisu { get; set; }
        public bool Vynutenie { get; set; }
    }
}
