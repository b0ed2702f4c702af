/*
 * One element of ZdravotnePoistenie.PlatiteliaZp: a text id, a Platnost and an optional type code.
 */
namespace SelroLor.EHealth.Api {
    public class PlatitelZp {
        public string IdPlatitela { get; set; }

        public Platnost Platnost { get; set; }

        public JruzCodingSchemeEntry? TypPlatitela { get; set; }
    }
}
