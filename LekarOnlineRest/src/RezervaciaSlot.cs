using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentuje stav rezervacie na nastavenom kalendari.
    /// </summary>
    public class RezervaciaSlot
    {
        /// <summary>
        /// ID rezervacie.
        /// </summary>
        public int idRezervacia { get; set; }

        /// <summary>
        /// Id Slotu.
        /// </summary>
        public int idSlot { get; set; }

        /// <summary>
        /// Id Kalendara.
        /// </summary>
        public int? idKalendar { get; set; }

        /// <summary>
        /// Id pacienta
        /// </summary>
        public int? idPacient { get; set; }

        /// <summary>
        /// Id neregistrovaneho pacienta
        /// </summary>
        public string idNeregistrovanyExt { get; set; }
        
        /// <summary>
        /// Id lekara, ktory rezervaciu vytvoril
        /// </summary>
        public int? idVytvorilLekar { get; set; }

        /// <summary>
        /// Id lekara, ktory rezervaciu zrusil
        /// </summary>
        public int? idZrusilLekar { get; set; }

        /// <summary>
        /// Muze byt null
        /// </summary>
        public int? idDovodVysetrenia { get; set; }
        /// <summary>
        /// Identifikator, či Pacient vytvoril rezerváciu.
        /// </summary>
        public bool vytvorilPacient { get; set; }

        /// <summary>
        /// Identifikator, či Pacient zrušil rezerváciu.
        /// </summary>
        public bool? zrusilPacient { get; set; }

        /// <summary>
        /// Poradovníkové číslo
        /// </summary>
        public int? poradie { get; set; }
        /// <summary>
        /// Dátum a čas pridania
        /// </summary>
        public DateTime pridane { get; set; }

        /// <summary>
        /// Dátum a čas úpravy
        /// </summary>
        public DateTime upravene { get; set; }

        /// <summary>
        /// Dátum a čas schválenia
        /// </summary>
        public DateTime? schvalene { get; set; }

        /// <summary>
        /// Dátum a čas zrušenia autorom alebo pacientom
        /// </summary>
        public DateTime? zrusene { get; set; }

        /// <summary>
        /// Dátum a čas, kedy bol pacient vyšetrený
        /// </summary>
        public DateTime? vysetrene { get; set; }

        /// <summary>
        /// Dátum a čas od
        /// </summary>
        public DateTime zaciatok { get; set; }

        /// <summary>
        /// Dátum a čas do
        /// </summary>
        public DateTime koniec { get; set; }

        /// <summary>
        /// Názov slotu
        /// </summary>
        public string nazov { get; set; }

        /// <summary>
        /// Popis
        /// </summary>
        public string popis { get; set; }

        /// <summary>
        /// Ulica
        /// </summary>
        public string ulica { get; set; }

        /// <summary>
        /// Číslo
        /// </summary>
        public string cislo { get; set; }

        /// <summary>
        /// PSČ
        /// </summary>
        public string psc { get; set; }

        /// <summary>
        /// Mesto
        /// </summary>
        public string mesto { get; set; }

        /// <summary>
        /// Celá adresa
        /// </summary>
        public string adresa { get; set; }
        
        /// <summary>
        /// Id vlastníka kalendára
        /// </summary>
        public int idVlastnik { get; set; }

        /// <summary>
        /// Meno doktora (krstne meno a priezvisko)
        /// </summary>
        public string vlastnikMeno { get; set; }

        /// <summary>
        /// Krstné meno doktora
        /// </summary>
        public string vlastnikKrstneMeno { get; set; }

        /// <summary>
        /// Priezvisko doktora
        /// </summary>
        public string vlastnikPriezvisko { get; set; }

        /// <summary>
        /// Titul doktora
        /// </summary>
        public string vlastnikTitul { get; set; }

        /// <summary>
        /// Kód lekára
        /// </summary>
        public string kodLekara { get; set; }

        /// <summary>
        /// Odbornosť lekára
        /// </summary>
        public string odbornost { get; set; }

        /// <summary>
        /// Kód PZS
        /// </summary>
        public string kodpzs { get; set; }

        /// <summary>
        /// Účel vyšetrenia
        /// </summary>
        public string dovodVysetrenia { get; set; }

        /// <summary>
        /// Farba účelu vyšetrenia
        /// </summary>
        public string dovodVysetreniaFarba { get; set; }

        /// <summary>
        /// Detail pacienta
        /// </summary>
        public Pacient pacient { get; set; }

        /// <summary>
        /// Dátum, do ktorého je povolené zrušiť rezerváciu pacientom
        /// </summary>
        public DateTime? mozneZrusitPacientomDo { get; set; }
    }
}
