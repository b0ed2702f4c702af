/*
 * Data model of an appointment order. It groups the patient's personal data, the order's number
 * and ids, its calendar, state, exam type and scheduled time. Audit fields record who confirmed,
 * changed or cancelled the order and when.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class Objednavka
    {
        public PatientPersonalInfo OsobneUdajePrZs { get; set; }

        public string CisloObjednavky { get; set; }

        public DateTime? DatumPotvrdenia { get; set; }

        /// <summary>
        /// A plain int, so an order that has not been given an id reads 0, unlike the nullable
        /// IdKalendara.
        /// </summary>
        public int IdObjednavky { get; set; }

        public int? IdKalendara { get; set; }

        public JruzCodingSchemeEntry? DovodZrusenia { get; set; }

        public JruzEntity? IdPrZs { get; set; }

        public JruzEntity? IdOupzs { get; set; }

        public JruzEntity? IdPotvrdil { get; set; }

        public StavObjednavky StavObjednavky { get; set; }

        public JruzCodingSchemeEntry? DruhVysetrenia { get; set; }

        public JruzEntity? IdZmenil { get; set; }

        public JruzEntity? IdZrusil { get; set; }

        public string Poznamka { get; set; }

        /// <summary>
        /// Nullable, so an order can exist before a time is booked for it.
        /// </summary>
        public DateTime? TerminObjednania { get; set; }

        /// <summary>
        /// Vyvolávací kód: identifikátor pre pacienta pri príchode do ordinácie
        /// </summary>
        public string VyvolavaciKod { get; set; }

        public DateTime? Zmenene { get; set; }

        public DateTime? Zrusene { get; set; }

        /// <summary>
        /// A bool that defaults to false, so no reminder is asked for unless the caller sets it.
        /// </summary>
        public bool ZaslatUpozornenieNaBliziaciSaTermin { get; set; }

        /// <summary>
        /// Typ termínu
        /// </summary>
        public TypCasovehoIntervalu TypIntervalu { get; set; }

        public string ExterneId { get; set; }
    }
}
