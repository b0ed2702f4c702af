/*
 * A DatumOdporucania paired with an Odporucil worker, held by MedikacnyZaznamHlavicka.
 */
using System;

namespace SelroLor.EHealth.Api {
    public class OdporucaniePriPreskripcnomObmedzeni {
        public DateTime DatumOdporucania { get; set; }
        public ZdravotnickyPracovnikOdbornehoUtvaru Odporucil { get; set; }
    }
}
