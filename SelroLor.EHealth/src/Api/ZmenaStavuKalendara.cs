/*
 * Result of a calendar state change: the calendar's id and external id, and the orders that
 * collide with the change.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Výsledok zmeny stavu kalendára
    /// </summary>
    public class ZmenaStavuKalendara
    {
        public int IdKalendara { get; set; }

        public string ExterneId { get; set; }

        public IList<KolidujucaObjednavka> ZoznamKolidujucichObjednavok { get; set; }
    }
}
