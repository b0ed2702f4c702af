/*
 * A health record that confirms temporary incapacity for work. It carries the issue and change
 * dates, diagnosis and reason, the start and optional end, where the person stays, phone, expected
 * duration, allowed outings and insurance exceptions.
 */
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class PotvrdenieDocasnejPraceneschopnosti : HealthRecord
    {
        // Identifikacne cislo povodneho zaznamu, ktory je tymto pozadovanou aktualizaciou 'opraveny'
        public JruzExtId? IdPovodnehoZaznamu { get; set; }

        // Identifikacne cislo (externe AIS) tohoto aktualizovaneho zaznamu
        public JruzExtId? IdAktualizovanehoZaznamu { get; set; }

        public DateTime DatumVystavenia { get; set; }

        public DateTime DatumZmeny { get; set; }

        public DpnDiagnoza Diagnoza { get; set; }

        public DovodPracovnejNeschopnosti DovodPracovnejNeschopnosti { get; set; }

        public bool? LiecbaVCudzine { get; set; }

        /// <summary>
        /// A non-nullable start date, while SchopnyPraceOd below is nullable, so the end can be
        /// missing but the start cannot.
        /// </summary>
        public DateTime NeschopnyPraceOd { get; set; }

        public PobytVCasePraceneschopnosti PobytVCasePraceneschopnosti { get; set; }
        /// <summary>
        /// Internal string companion to PobytVCasePraceneschopnosti, hidden from library callers;
        /// nothing in this class links the two.
        /// </summary>
        internal string PobytVCasePraceneschopnostiSdsEnvelope { get; set; }

        public string Poznamka { get; set; }

        public DateTime? SchopnyPraceOd { get; set; }

        public ZmenaStavuZaznamu ZmenaStavuZaznamu { get; set; }

        public Telefon Telefon { get; set; }
        /// <summary>
        /// The same internal string-envelope pattern as for the stay, applied here to the phone.
        /// </summary>
        internal string TelefonSdsEnvelope { get; set; }

        public TrvaniePraceneschopnosti TrvaniePraceneschopnosti { get; set; }

        public Vychadzky Vychadzky { get; set; }

        /// <summary>
        /// Has no initializer, so it is null unless exceptions are supplied.
        /// </summary>
        public IList<VynimkaZPoistenia> VynimkyZPoistenia { get; set; }
    }
}
