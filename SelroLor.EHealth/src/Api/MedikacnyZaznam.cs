/*
 * HealthRecord subclass composed of a MedikacnyZaznamHlavicka and a MedikacnyZaznamTelo.
 */
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznam : HealthRecord {
        public MedikacnyZaznamHlavicka Hlavicka { get; set; }
        public MedikacnyZaznamTelo Telo { get; set; }
    }
}
