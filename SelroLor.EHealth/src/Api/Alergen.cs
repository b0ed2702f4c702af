namespace SelroLor.EHealth.Api {
    /// <summary>
    /// An allergen, given by its type and its code.
    /// </summary>
    public class Alergen {
        /// <summary>
        /// Kod typu alergénu - Č. 101186 v JRUZ
        /// </summary>
        public AlergenTyp Typ { get; set; }

        /// <summary>
        /// Identifikátor v číselníku Kód alergénu - Č. 101185 v JRUZ
        /// </summary>
        public JruzCodingSchemeEntry Identifikator { get; set; }
    }
}
