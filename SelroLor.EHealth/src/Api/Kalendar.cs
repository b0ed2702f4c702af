/*
 * Data model of a booking calendar. It holds identifiers, the owning workplace entity, type and
 * name, an optional validity range, fee and referral settings, its time intervals, and who changed
 * it last and when.
 */
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class Kalendar
    {
        public bool PotvrditObjednavkuAutomaticky { get; set; }

        public int IdKalendara { get; set; }

        public string ExterneId { get; set; }

        public JruzEntity? IdOupzs { get; set; }

        public TypKalendara TypKalendara { get; set; }

        public string Nazov { get; set; }

        public DateTime? PlatnostKalendaraOd { get; set; }

        public DateTime? PlatnostKalendaraDo { get; set; }

        /// <summary>
        /// The fee is kept as a string, so no numeric parsing or validation happens here.
        /// </summary>
        public string Poplatok { get; set; }

        public bool JePotrebnyVymennyListok { get; set; }

        public string Poznamka { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until a list is assigned.
        /// </summary>
        public IList<CasovyInterval> ZoznamCasovychIntervalov { get; set; }

        public JruzEntity? IdZmenil { get; set; }

        public DateTime Zmenene { get; set; }

        public string Zmenil { get; set; }

    }
}
