/*
 * Data for IndividualnePripravenyLiek; only the JruzEntity id is nullable, and the rest are text.
 */
namespace SelroLor.EHealth.Api {
    public class IdentifikacneUdajeIpl {
        public JruzEntity? IdMagistraliterPripravku { get; set; }
        public string KodLieku { get; set; }
        public string NazovIpl { get; set; }
        public string PopisIpl { get; set; }
    }
}
