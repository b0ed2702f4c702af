/*
 * LiecebnyProstriedok subclass holding a NahradnyHumannyLiek and a RegistrovanyLiek side by side.
 */
namespace SelroLor.EHealth.Api {
    public class Liek : LiecebnyProstriedok {
        public NahradnyHumannyLiek NahradnyHumannyLiek { get; set; }
        public RegistrovanyLiek RegistrovanyLiek { get; set; }
    }
}
