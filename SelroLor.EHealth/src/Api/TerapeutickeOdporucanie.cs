/*
 * PacientskySumarOsobnaAnamneza subclass that adds only two free-text fields, Popis and Poznamka.
 */
namespace SelroLor.EHealth.Api {
    public class TerapeutickeOdporucanie : PacientskySumarOsobnaAnamneza {
        public string Popis { get; set; }

        public string Poznamka { get; set; }
    }
}
