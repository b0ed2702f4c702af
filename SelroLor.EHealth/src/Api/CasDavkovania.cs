/*
 * Settable container for an ordering number, a TypCasovehoUdaju and two Mnozstvo bounds, with no
 * logic.
 */
namespace SelroLor.EHealth.Api {
    public class CasDavkovania {
        public int Poradie { get; set; }
        public TypCasovehoUdaju TypCasovehoUdaju { get; set; }
        public Mnozstvo VelkostDavkyDo { get; set; }
        public Mnozstvo VelkostDavkyOd { get; set; }
    }
}
