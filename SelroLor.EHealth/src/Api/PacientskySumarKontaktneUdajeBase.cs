/*
 * Abstract base for patient-summary contact records; derived types inherit both record ids, a note
 * and the contact information.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public abstract class PacientskySumarKontaktneUdajeBase
    {
        /// <summary>
        /// Virtual, so a derived record can override how its external id is read or stored.
        /// </summary>
        public virtual JruzExtId ExtIdZaznamu { get; set; }
        public long? IdZaznamu { get; set; }
        // nastavuje eHealth
        public DateTime? DatumZaznamenania { get; internal set; }
        // nastavuje eHealth
        public JruzEntity? Autor { get; internal set; }
        // nastavuje eHealth
        public bool? LenNaCitanie { get; internal set; }
        public string Poznamka { get; set; }

        public KontaktneInformacie KontaktneInformacie { get; set; }
    }
}
