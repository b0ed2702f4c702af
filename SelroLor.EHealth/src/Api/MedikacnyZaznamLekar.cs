/*
 * One OrdinujuciLekar plus a list of VykonavajuciZdravotnickiPracovnici, both of type
 * ZdravotnickyPracovnikOdbornehoUtvaru.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamLekar {
        public ZdravotnickyPracovnikOdbornehoUtvaru OrdinujuciLekar { get; set; }
        public IList<ZdravotnickyPracovnikOdbornehoUtvaru> VykonavajuciZdravotnickiPracovnici { get; set; }
    }
}
