/*
 * Carries the patient's identity, insurance, body measures and contact data as plain public
 * fields; the constructor copies every argument unchanged, with no checks or defaults.
 */
using System;

namespace ziadanky
{
    /// <summary>
    /// The patient from the pacient element of the init XML. cudzi and samoplatca are 0/1 flags,
    /// vyska is in cm and vaha in kg.
    /// </summary>
    public class SPacient
    {
        public string identifikacia;
        public string rodnecislo;
        public string priezvisko;
        public string meno;
        public string pohlavie;
        /// <summary>
        /// f_ziadanka.Vypln sends cudzi_cislo as idc only when this is 1; any other value leaves
        /// idc empty.
        /// </summary>
        public int cudzi;
        public string cudzi_stat;
        public string cudzi_cislo;
        /// <summary>
        /// A new request copies this into samoplpaci, so a value of 1 starts the self-payer patient
        /// box ticked.
        /// </summary>
        public int samoplatca;
        public DateTime datnar;
        public string poistovna;
        /// <summary>
        /// A value above 0 prefills the "Výška v cm" clinical item when no stored value exists; 0
        /// leaves it empty.
        /// </summary>
        public int vyska;
        /// <summary>
        /// A value above 0 likewise prefills "Hmotnosť v kg"; 0 leaves it empty.
        /// </summary>
        public int vaha;
        public string mobil;
        public string email;
        public string mesto;
        public string adresa;
        public string psc;

        public SPacient(string pidentifikacia, string prodnecislo, string ppriezvisko, string pmeno, string ppohlavie, int pcudzi, string pcudzi_stat, string pcudzi_cislo, int psamoplatca, DateTime pdatnar, string ppoistovna, int pvyska, int pvaha, string pmobil, string pemail, string pmesto, string padresa, string ppsc)
        {
            identifikacia = pidentifikacia;
            rodnecislo = prodnecislo;
            priezvisko = ppriezvisko;
            meno = pmeno;
            pohlavie = ppohlavie;
            cudzi = pcudzi;
            cudzi_stat = pcudzi_stat;
            cudzi_cislo = pcudzi_cislo;
            samoplatca = psamoplatca;
            datnar = pdatnar;
            poistovna = ppoistovna;
            vyska = pvyska;
            vaha = pvaha;
            mobil = pmobil;
            email = pemail;
            mesto = pmesto;
            adresa = padresa;
            psc = ppsc;
        }
    }
}
