/*
 * Data for a birth allowance: delivery date, birth order, and two optional yes/no answers that
 * stay null when unset.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class PotvrdeniePrePrispevokPriNarodeni
    {
        public DateTime DatumPorodu { get; set; }
        public int PoradiePorodu { get; set; }
        public bool? UkoncenieHospitalizacieBezSuhlasuPzs { get; set; }
        public bool? AbsolvovaniePrehliadok { get; set; }
    }
}
