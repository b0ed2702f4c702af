/*
 * Bundles five sub-objects of a MedikacnyZaznam. Storno can only be assigned within this assembly,
 * so outside code can read it but not set it, while Zneplatnenie stays publicly settable.
 */
namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamHlavicka {
        public MedikacnyZaznamAdministrativneUdaje AdministrativneUdaje { get; set; }
        public OdporucaniePriPreskripcnomObmedzeni OdporucaniePriPreskripcnomObmedzeni { get; set; }
        public MedikacnyZaznamPlatnost MedikacnyZaznamPlatnost { get; set; }
        public MedikacnyZaznamStorno Storno { get; internal set; }
        public MedikacnyZaznamZneplatnenie Zneplatnenie { get; set; }
    }
}
