/*
 * One element of MedikacnyZaznamLiecebnyProstriedok.Davkovania: a CasDavkovania list, several
 * Mnozstvo values, counts, text and a TypDavkovania. There is no logic, so callers must check any
 * ranges.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class DavkovaciaSchema {
        public bool AdManusMedici { get; set; }
        public IList<CasDavkovania> CasyDavkovania { get; set; }
        public Mnozstvo CasovyRozostupDavok { get; set; }
        public Mnozstvo DavkaMnozstvaDo { get; set; }
        public Mnozstvo DavkaMnozstvaOd { get; set; }
        public Mnozstvo DlzkaUzitia { get; set; }
        public int DlzkaUzivania { get; set; }
        public string DoplnokDavkovania { get; set; }
        public Mnozstvo ObdobieDavkovania { get; set; }
        /// <summary>
        /// The only nullable count, so a missing value stays distinct from zero, unlike
        /// DlzkaUzivania and Poradie.
        /// </summary>
        public int? PocetOpakovaniDavky { get; set; }
        public int Poradie { get; set; }
        public string Popis { get; set; }
        public TypDavkovania TypDavkovania { get; set; }
    }
}
