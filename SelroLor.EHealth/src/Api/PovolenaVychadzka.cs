/*
 * One allowed outing window from CasOd to CasDo, with an optional date from which it applies.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class PovolenaVychadzka
    {
        public DateTime CasDo { get; set; }

        public DateTime CasOd { get; set; }
        
        public DateTime? DatumOd { get; set; }
    }
}
