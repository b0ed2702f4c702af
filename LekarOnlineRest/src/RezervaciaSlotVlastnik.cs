using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentujuci parametre pre zaregistrovanie pacienta pod urcity slot na kalendari.
    /// </summary>
    public class RezervaciaSlotVlastnik
    {
        /// <summary>
        /// ID slotu.
        /// </summary>
        public int idSlot { get; set; }

        /// <summary>
        /// ID účelu vyšetrenia.
        /// </summary>
        public int? idDovodVysetrenia { get; set; }

        /// <summary>
        /// ID kalendara.
        /// </summary>
        public int? idKalendar { get; set; }

        /// <summary>
        /// Dátum a čas od.
        /// </summary>
        public DateTime? zaciatok { get; set; }

        /// <summary>
        /// Dátum a čas do.
        /// </summary>
        public DateTime? koniec { get; set; }

        /// <summary>
        /// Poradovníkové číslo
        /// </summary>
        public int poradie { get; set; }
        /// <summary>
        /// Identifikátor, či je potrebné kvôli návšteve generovať slot na kalendári, ak ešte neexistuje.
        /// </summary>
        public bool generovatSlot { get; set; }

        /// <summary>
        /// ID pacienta.
        /// </summary>
        public int? idPacient { get; set; }

        /// <summary>
        /// ID neregistrovaného pacienta.
        /// </summary>
        public string idNeregistrovanyExt { get; set; }
    }
}
