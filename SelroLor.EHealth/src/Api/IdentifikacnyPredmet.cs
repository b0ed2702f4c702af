/*
 * One element of PrijimatelZs.IdentifikacnePredmety: a number, an electronic flag, a Platnost, and
 * three nullable JRUZ values that stay null when absent.
 */
namespace SelroLor.EHealth.Api {
    public class IdentifikacnyPredmet {
        public string Cislo { get; set; }

        public JruzCodingSchemeEntry? KrajinaVydania { get; set; }

        public bool JeElektronicky { get; set; }

        public JruzEntity? Identifikator { get; set; }

        public Platnost Platnost { get; set; }

        public JruzCodingSchemeEntry? TypIdentifikacnehoPredmetu { get; set; }
    }
}
