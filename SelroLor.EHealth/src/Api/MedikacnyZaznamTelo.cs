/*
 * Single-property wrapper that places a MedikacnyZaznamLiecebnyProstriedok under
 * MedikacnyZaznam.Telo.
 */
namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamTelo {
        public MedikacnyZaznamLiecebnyProstriedok LiecebnyProstriedok { get; set; }
    }
}
