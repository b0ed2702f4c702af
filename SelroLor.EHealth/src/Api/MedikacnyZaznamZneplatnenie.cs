/*
 * Same shape as MedikacnyZaznamStorno (a DateTime, text and a worker), used by
 * MedikacnyZaznamHlavicka.Zneplatnenie.
 */
using System;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamZneplatnenie {
        public DateTime CasZneplatnenia { get; set; }
        public string DovodZneplatnenia { get; set; }
        public ZdravotnickyPracovnikOdbornehoUtvaru Zneplatnil { get; set; }
    }
}
