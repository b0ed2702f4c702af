/*
 * PacientskySumarOsobnaAnamneza subclass that keeps all three fields, including DatumVzniku, as
 * plain strings, so no date parsing happens here.
 */
namespace SelroLor.EHealth.Api {
    public class ZdravotneObmedzenie : PacientskySumarOsobnaAnamneza {
        public string DatumVzniku { get; set; }

        public string PopisObmedzenia { get; set; }

        public string StupenInvalidity { get; set; }

    }
}
