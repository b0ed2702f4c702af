/*
 * A total Mnozstvo plus a nullable package count that can be fractional because it is a double.
 */
namespace SelroLor.EHealth.Api {
    public class LiecebnyProstriedokUdajeOMnozstve {
        public Mnozstvo CelkoveMnozstvo { get; set; }
        public double? PocetBaleni { get; set; }
    }
}
