/*
 * Pairs a coded diagnosis entry with an optional date from which it applies.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class DpnDiagnoza
    {
        public JruzCodingSchemeEntry Kod { get; set; }

        public DateTime? PlatnostOd { get; set; }
    }
}
