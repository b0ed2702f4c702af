/*
 * One OdporucanyLiek and a list of ZakazaneLieky, both RegistrovanyLiek, held by
 * NahradnyHumannyLiek.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class OdporucaniaPreVydajLiekov {
        public RegistrovanyLiek OdporucanyLiek { get; set; }
        public IList<RegistrovanyLiek> ZakazaneLieky { get; set; }
    }
}
