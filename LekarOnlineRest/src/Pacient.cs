using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Model pre prijem udajov o pacientovi.
    /// </summary>
    public class Pacient
    {
        /// <summary>
        /// ID pacienta.
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// Meno pacienta.
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// Rodné číslo pacienta.
        /// </summary>
        public string rodnec { get; set; }

        /// <summary>
        /// Email pacienta.
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// Titul pacienta.
        /// </summary>
        public string titul { get; set; }

        /// <summary>
        /// Krstné meno pacienta.
        /// </summary>
        public string meno { get; set; }

        /// <summary>
        /// Priezvisko pacienta.
        /// </summary>
        public string priezvisko { get; set; }

        /// <summary>
        /// Mesto pacienta.
        /// </summary>
        public string mesto { get; set; }

        /// <summary>
        /// Ulica pacienta.
        /// </summary>
        public string ulica { get; set; }

        /// <summary>
        /// PSC pacienta.
        /// </summary>
        public string psc { get; set; }

        /// <summary>
        /// Telefónny kontakt pacienta.
        /// </summary>
        public string mobil { get; set; }

        /// <summary>
        /// Dátum vytvorenia účtu.
        /// </summary>
        public DateTime? vytvorene { get; set; }
    }
}
