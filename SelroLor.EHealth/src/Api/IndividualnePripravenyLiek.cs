/*
 * LiecebnyProstriedok subclass joining IdentifikacneUdajeIpl with a list of ZlozkaIpl components.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class IndividualnePripravenyLiek : LiecebnyProstriedok {
        public IdentifikacneUdajeIpl IdentifikacneUdajte { get; set; }
        public IList<ZlozkaIpl> Zlozky { get; set; }
    }
}
