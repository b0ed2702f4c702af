/*
 * Held by PrijimatelZs, it holds text codes, a Platnost, nullable JRUZ references and three lists.
 * The lists start as null, and the nullable structs stay null rather than taking a default when
 * absent.
 */
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class ZdravotnePoistenie {
        public JruzCodingSchemeEntry? DovodUkonceniaZdravotnehoPoistenia { get; set; }

        public DateTime? DatumRegistracie { get; set; }

        public IList<string> IdentifikatoryPoistencaZdravotnejPoistovne { get; set; }

        public JruzEntity? IdentifikatorPobockyZp { get; set; }

        public string KodZdravotnejPoistovne { get; set; }

        public string NazovZdravotnejPoistovne { get; set; }

        public IList<JruzEntity> EuropskePreukazyZp { get; set; }

        public IList<PlatitelZp> PlatiteliaZp { get; set; }

        public JruzEntity? PreukazZp { get; set; }

        public Platnost Platnost { get; set; }

        public JruzCodingSchemeEntry? TypZdravotnehoPoistenia { get; set; }

        /// <summary>
        /// Three-state: null means the value was not given, which is distinct from false.
        /// </summary>
        public bool? UhradenePoistne { get; set; }
    }
}
