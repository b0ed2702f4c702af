/*
 * Keeps one patient's contact-list entry: profile fields plus the latest message, an unread count
 * and display strings derived from them. The constructor and both update methods recompute the
 * same labels (a time or date for the last delivery, its preview text and the unread badge), so
 * each path leaves the labels in step with the data. lokalnePrecitane and the 1900 sentinel decide
 * how Update resets the count. The comparer treats entries with the same id as duplicates.
 */
namespace LekarOnlineRest.Model
{
    
    using System;
    using System.Collections.Generic;
    public class PacientAPoslednaSprava : PropertyChangedNotifier
    {
        public SpravaInfo poslednaSprava { get; set; }
        public int id { get; set; }
        public string rodnec { get; set; }
        public string email { get; set; }
        public string titul { get; set; }
        public string meno { get; set; }
        public string priezvisko { get; set; }
        public string mesto { get; set; }
        public string ulica { get; set; }
        public string psc { get; set; }
        public string mobil { get; set; }
        public DateTime vytvorene { get; set; }

        public int _neprecitanych;
        public int neprecitanych { get => _neprecitanych; set { SetProperty(ref _neprecitanych, value); } }
        private string _popisokDatumPoslednejKomunikacie;
        private string _neprecitanychString;
        private string _popisokoslednejKomunikacie;
        private DateTime _lokalnePrecitane;

        public string popisokDatumPoslednejKomunikacie
        {
            get => _popisokDatumPoslednejKomunikacie;
            set
            {
                SetProperty(ref _popisokDatumPoslednejKomunikacie, value);
            }
        }

        public string neprecitanychString
        {
            get => _neprecitanychString; set
            {
                SetProperty(ref _neprecitanychString, value);
            }
        } //workaround, ktorý zabezpečí zobrazenie správnej hodnoty v prehľade neprečítaných správ 

        public string popisokPoslednejKomunikacie
        {
            get => _popisokoslednejKomunikacie; set
            {
                SetProperty(ref _popisokoslednejKomunikacie, value);
            }
        }

        public DateTime lokalnePrecitane
        {
            get => _lokalnePrecitane; set
            { 
                SetProperty(ref _lokalnePrecitane, value); 
            }
        }

        /// <summary>
        /// Konštruktor nastavujúci potrebné premenné
        /// </summary>
        /// <param name="id">id pacienta</param>
        /// <param name="meno">meno</param>
        /// <param name="email">email</param>
        /// <param name="poslednaSprava">info o poslednej správe</param>
        public PacientAPoslednaSprava(int id, String meno, String priezvisko, String email, string rodnec, String titul, string mesto, string ulica, string psc, string mobil, DateTime vytvorene, int neprecitanych, SpravaInfo poslednaSprava)
        {
            this.id = id;
            this.meno = meno;
            this.priezvisko = priezvisko;
            this.email = email;
            this.rodnec = rodnec;
            this.titul = titul;
            this.mesto = mesto;
            this.ulica = ulica;
            this.psc = psc;
            this.mobil = mobil;
            this.vytvorene = vytvorene;

            this.poslednaSprava = poslednaSprava;
            this.neprecitanych = neprecitanych;
            // Replacing a null message with an empty SpravaInfo keeps poslednaSprava non-null,
            // which Update relies on when it reads kontakt.poslednaSprava.dorucenie.
            if (this.poslednaSprava == null)
            {
                this.poslednaSprava = new SpravaInfo(null, null, false);
            }

            // A delivery on today's date shows as hour and minutes, e.g. 9:05; any other date
            // shows as day.month.year without leading zeros. A null delivery fails the equality
            // test and yields a null label.
            popisokDatumPoslednejKomunikacie = this.poslednaSprava?.dorucenie?.Date == DateTime.Now.Date ? this.poslednaSprava?.dorucenie?.ToString("H:mm") : this.poslednaSprava?.dorucenie?.ToString("d.M.yyyy");
            // The preview falls back to an empty string when nahlad is null.
            popisokPoslednejKomunikacie = this.poslednaSprava == null ? "" : this.poslednaSprava.nahlad == null ? "" : this.poslednaSprava.nahlad;


            // The badge is the count as text, e.g. 3 becomes "3"; zero is blanked below.
            neprecitanychString = this.neprecitanych.ToString();
            if (this.neprecitanych == 0) //podmienka nutná pre zabezpečenie neponúknutia možnosti označenia správy za neprečítanú
            {
                neprecitanychString = "";
            }

            lokalnePrecitane = new DateTime(1900, 1, 1); //nastaviť defaultnú hodnotu ak nie je nastavený

        }

        /// <summary>
        /// Starts empty, so callers can add messages without a null check.
        /// </summary>
        public List<Sprava> Spravy { get; set; } = new List<Sprava>();

        public DateTime? PoslednyRefreshSprav { get; set; } = new DateTime(1900, 1, 1);

        public bool vlastnyPacient { get; set; }

        /// <summary>
        /// Takes the count and the latest delivery from an unread summary; a null summary throws at
        /// the first line. The rebuilt SpravaInfo is always marked as sent by the patient.
        /// </summary>
        public void UpdateZNeprecitanePrehlad(NeprecitanePrehlad neprecitanePrehlad, bool nastavenieSynchroNeprecitane) 
        {
            this.neprecitanych = neprecitanePrehlad.neprecitanych;
            this.poslednaSprava = new SpravaInfo(neprecitanePrehlad.poslednaDorucenie, neprecitanePrehlad.poslednaNahlad, true);

            //aktualizácia view modelu vo view
            popisokDatumPoslednejKomunikacie = this.poslednaSprava?.dorucenie?.Date == DateTime.Now.Date ? this.poslednaSprava?.dorucenie?.ToString("H:mm") : this.poslednaSprava?.dorucenie?.ToString("d.M.yyyy");
            popisokPoslednejKomunikacie = this.poslednaSprava == null ? "" : this.poslednaSprava.nahlad == null ? "" : this.poslednaSprava.nahlad;

            // With the flag off, the badge shows "N" instead of a number, e.g. 4 unread gives "N";
            // zero still ends up blank.
            if (nastavenieSynchroNeprecitane)
            {
                neprecitanychString = this.neprecitanych.ToString();
            } 
            else
            {
                neprecitanychString = "N";
            }

            if (neprecitanych == 0)
            {
                neprecitanychString = "";
            } else
            {
                // Only a non-zero count moves lokalnePrecitane to the summary's last delivery; a
                // null delivery leaves it unchanged.
                lokalnePrecitane = neprecitanePrehlad.poslednaDorucenie.HasValue ? (DateTime)neprecitanePrehlad.poslednaDorucenie : lokalnePrecitane;
            }

            

        } //aktualizuje objekt v zozname v prípade zmien počtu neprečítaných a poslednej správy

        /// <summary>
        /// Refreshes this entry from another one; kontakt.poslednaSprava must be non-null, which
        /// the constructor ensures unless the property is reassigned later.
        /// </summary>
        public void Update(PacientAPoslednaSprava kontakt)
        {
            
            // Lifted comparison: if the local read time is later than the new delivery, e.g. read
            // at 10:00 and delivered at 9:00, the count drops to 0. A null delivery makes the test
            // false.
            if (lokalnePrecitane > kontakt.poslednaSprava.dorucenie)
            {
                neprecitanych = 0;
            } else
            {
                // Otherwise a real read time past the sentinel, e.g. read at 10:00 and delivered
                // at 11:00, sets the count to 1; while the sentinel is still in place, the count
                // stays as it was.
                if (lokalnePrecitane > new DateTime(1900, 1, 1))
                {
                    neprecitanych = 1;
                }
               
            }



            // The copy is always marked as sent by the patient, whatever kontakt's own flag says.
            poslednaSprava = new SpravaInfo(kontakt.poslednaSprava.dorucenie, kontakt.poslednaSprava.nahlad, true); 

            //aktualizácia view modelu vo view
            popisokDatumPoslednejKomunikacie = poslednaSprava?.dorucenie?.Date == DateTime.Now.Date ? poslednaSprava?.dorucenie?.ToString("H:mm") : poslednaSprava?.dorucenie?.ToString("d.M.yyyy");
            popisokPoslednejKomunikacie = poslednaSprava == null ? "" : poslednaSprava.nahlad == null ? "" : poslednaSprava.nahlad;

            neprecitanychString = "N"; //takýto prístup zaručí synchronizáciu v prípade zobrazenia kontaktov pred load-nutím správ
            if (neprecitanych == 0)
            {
                neprecitanychString = "";
            }


        } //aktualizuje objekt v zozname v prípade zmien počtu neprečítaných a poslednej správy
    } //koniec tiredy

    //overenie aby sa zobrazoval v zozname pacientov iba prvý unikátny záznam na základe id
    public class PacientAPoslednaSpravaComparer : IEqualityComparer<PacientAPoslednaSprava>
    {
        /// <summary>
        /// Entries are equal when their ids match, whatever their other fields hold; null arguments
        /// throw.
        /// </summary>
        public bool Equals(PacientAPoslednaSprava p1, PacientAPoslednaSprava p2)
        {
            return p1.id == p2.id; //kontrola duplicity na základe ID
        }

        /// <summary>
        /// Hashing only the id keeps hash codes consistent with Equals, so Distinct, for example,
        /// keeps the first entry for each id.
        /// </summary>
        public int GetHashCode(PacientAPoslednaSprava p)
        {
            return p.id.GetHashCode();
        }
    }
}
