/*
 * PacientskySumarOsobnaAnamneza subclass with dose, performed and cancelled parts.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class OckovaciZaznam : PacientskySumarOsobnaAnamneza {
        /// <summary>
        /// new hides an inherited DruhyOckovani, so code holding a base-type reference reads the
        /// base member instead of this list.
        /// </summary>
        public new IList<JruzCodingSchemeEntry> DruhyOckovani { get; set; }
        public OckovaciaDavka OckovaciaDavka { get; set; }
        public string Poznamka { get; set; }
        /// <summary>
        /// Starts as an empty list, so reactions can be added without a null check.
        /// </summary>
        public IList<ReakciaNaOckovanie> ReakcieNaOckovanie { get; set; } = new List<ReakciaNaOckovanie>();
        public JruzCodingSchemeEntry TypOckovania { get; set; }
        public VykonaneOckovanie VykonaneOckovanie { get; set; }
        public ZruseneOckovanie ZruseneOckovanie { get; set; }
    }
}
