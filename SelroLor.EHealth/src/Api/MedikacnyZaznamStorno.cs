/*
 * Holds CasStorna, DovodStorna and Stornoval for MedikacnyZaznamHlavicka.Storno.
 */
using System;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamStorno {
        public DateTime CasStorna { get; set; }
        public string DovodStorna { get; set; }
        public ZdravotnickyPracovnikOdbornehoUtvaru Stornoval { get; set; }
    }
}
