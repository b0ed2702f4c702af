/*
 * Two Mnozstvo values forming one element of NahradnyHumannyLiek.SilaLieku.
 */
namespace SelroLor.EHealth.Api {
    public class SilaLieku {
        public Mnozstvo JednotkovaDavka { get; set; }
        public Mnozstvo SilaDavky { get; set; }
    }
}
