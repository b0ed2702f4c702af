/*
 * Held by VykonaneOckovanie: a Mnozstvo, a JruzEntity for OckovaciaLatka, and text for Poznamka
 * and Sarza.
 */
namespace SelroLor.EHealth.Api {
    public class Vakcina {
        public Mnozstvo Mnozstvo { get; set; }
        public JruzEntity OckovaciaLatka { get; set; }
        public string Poznamka { get; set; }
        public string Sarza { get; set; }
    }
}
