/*
 * Holds a nullable CasPresne DateTime next to two text fields; used by CasDavkovania.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class TypCasovehoUdaju
    {
        public DateTime? CasPresne { get; set; }

        public string CasPriblizne { get; set; }

        public string CasUdalost { get; set; }
    }
}
