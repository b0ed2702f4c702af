/*
 * Reached through MedikacnyZaznamHlavicka.AdministrativneUdaje, it bundles the
 * DoplnujuceInformacie, IdentifikacneUdaje and Lekar objects.
 */
namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamAdministrativneUdaje {
        public DoplnujuceInformacieMedikacnehoZaznamu DoplnujuceInformacie { get; set; }
        public IdentifikacneUdajeMedikacnehoZaznamu IdentifikacneUdaje { get; set; }
        public MedikacnyZaznamLekar Lekar { get; set; }
    }
}
