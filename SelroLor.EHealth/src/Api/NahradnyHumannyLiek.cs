/*
 * Held by Liek, it combines three JruzCodingSchemeEntry codes, a list of SilaLieku and an
 * OdporucaniaPreVydajLiekov that refers to RegistrovanyLiek values.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class NahradnyHumannyLiek {
        public JruzCodingSchemeEntry AtcSkupina { get; set; }
        public JruzCodingSchemeEntry CestaPodania { get; set; }
        public JruzCodingSchemeEntry LiekovaForma { get; set; }
        public OdporucaniaPreVydajLiekov OdporucaniaPreVydajLiekov { get; set; }
        public IList<SilaLieku> SilaLieku { get; set; }
    }
}
