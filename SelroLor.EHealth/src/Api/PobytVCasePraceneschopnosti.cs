/*
 * Where the person stays during incapacity for work: floor, flat number, note, address, and the
 * date from which this applies.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class PobytVCasePraceneschopnosti
    {
        public string Poschodie { get; set; }

        public string CisloBytu { get; set; }

        public string Poznamka { get; set; }

        public PobytVCasePraceneschopnostiAdresa Adresa { get; set; }

        public DateTime? DatumPlatnostiOd { get; set; }
    }
}
