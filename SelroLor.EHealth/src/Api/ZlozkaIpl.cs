/*
 * One element of IndividualnePripravenyLiek.Zlozky: an optional FarmaceutickaSurovina code, a
 * Mnozstvo, text and a ZamernePrekrocenie flag.
 */
namespace SelroLor.EHealth.Api {
    public class ZlozkaIpl {
        public JruzCodingSchemeEntry? FarmaceutickaSurovina { get; set; }
        public Mnozstvo MnozstvoZlozky { get; set; }
        public string PopisZlozky { get; set; }
        public bool ZamernePrekrocenie { get; set; }
    }
}
