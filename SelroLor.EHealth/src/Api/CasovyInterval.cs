using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class CasovyInterval
    {
        /// <summary>
        /// Nullable, so an interval not yet stored in a calendar can leave both identifiers unset.
        /// </summary>
        public int? IdKalendara { get; set; }

        public int? IdIntervalu { get; set; }

        public DenVTyzdni DenVTyzdni { get; set; }

        public TypCasovehoIntervalu TypIntervalu { get; set; }

        /// <summary>
        /// Slot length and the per-slot order limit are plain ints with no check here; zero or
        /// negative values are not rejected in this class.
        /// </summary>
        public int DlzkaCasovehoSlotu { get; set; }

        public int MaxObjednavokNaCasovySlot { get; set; }

        public string Poznamka { get; set; }

        public IList<JruzCodingSchemeEntry> DruhVysetrenia { get; set; }

        // interne poskytovany cas musi byt vo formate HH:mm
        public string CasOd { get; set; }

        // interne poskytovany cas musi byt vo formate HH:mm
        public string CasDo { get; set; }
    }
}
