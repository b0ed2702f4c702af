/*
 * Wraps one free-text SpravaLekara for MedikacnyZaznamLiecebnyProstriedok.DoplnujuceInformacie.
 */
namespace SelroLor.EHealth.Api {
    public class LiecebnyProstriedokDoplnujuceInformacie {
        public string SpravaLekara { get; set; }
    }
}
