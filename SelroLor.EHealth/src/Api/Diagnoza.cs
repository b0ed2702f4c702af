/*
 * Pairs a JruzCodingSchemeEntry code with free text; used by MedikacnyZaznamLiecebnyProstriedok
 * and ZdravotnyProblem.
 */
namespace SelroLor.EHealth.Api {
    public class Diagnoza {
        public JruzCodingSchemeEntry Kod { get; set; }
        public string Upresnenie { get; set; }
    }
}
