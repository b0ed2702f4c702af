/*
 * PacientskySumarZaznamZdravotnehoProblemu subclass; DatumACasVzniku is text, and
 * PocetZaznamovKDiagnoze can only be assigned within this assembly.
 */
namespace SelroLor.EHealth.Api {
    public class ZdravotnyProblem : PacientskySumarZaznamZdravotnehoProblemu {
        public bool? Biohazard { get; set; }

        public string DatumACasVzniku { get; set; }

        public Diagnoza Diagnoza { get; set; }

        public int? PocetZaznamovKDiagnoze { get; internal set; }
    }
}
