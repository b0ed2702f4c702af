/*
 * Both linked ids are nullable JruzExtId values, while IdMedikacnehoZaznamu can only be assigned
 * within this assembly.
 */
namespace SelroLor.EHealth.Api {
    public class IdentifikacneUdajeMedikacnehoZaznamu {
        public JruzExtId? IdDispenzacnehoZaznamu { get; set; }
        public JruzExtId? IdElektronickehoReceptu { get; set; }
        public JruzExtId IdMedikacnehoZaznamu { get; internal set; }
    }
}
