using System;
using System.Collections.Generic;

namespace LekarOnlineRest.Model
{
	public class LekarSpravaViewModel
	{
		public int id { get; set; }
		public string meno { get; set; }
        public string odbornost { get; set; }
        public bool hasUnreadMessages { get; set; }
        public bool konzultacie { get; set; }
		public List<Sprava> spravy { get; set; }
	}
    /// <summary>
    /// Per-patient unread summary. Its display strings are built by the same rules as
    /// PacientAPoslednaSprava.
    /// </summary>
    public class NeprecitanePrehlad : PropertyChangedNotifier
    {
        public int _neprecitanych;

        public int pacientId { get; set; }
        public string meno { get; set; }
        public string priezvisko { get; set; }
        public string email { get; set; }
        public string rodneCislo { get; set; }
        public int neprecitanych { get => _neprecitanych; set { SetProperty(ref _neprecitanych, value); } }
        private DateTime? _poslednaDorucenie;
        private string _poslednaNahlad;
        private string _popisokDatumPoslednejKomunikacie;
        private string _neprecitanychString;

        public DateTime? poslednaDorucenie
        { get => _poslednaDorucenie; set { SetProperty(ref _poslednaDorucenie, value); } }
        public string poslednaNahlad { get => _poslednaNahlad; set { SetProperty(ref _poslednaNahlad, value); } }
        public string popisokDatumPoslednejKomunikacie
        {
            get => _popisokDatumPoslednejKomunikacie;
            set
            {
                SetProperty(ref _popisokDatumPoslednejKomunikacie, value);
            }
        }

        public string neprecitanychString { get => _neprecitanychString;
            set { SetProperty(ref _neprecitanychString, value); } } //workaround, ktorý zabezpečí zobrazenie správnej hodnoty v prehľade neprečítaných správ na základe kontroly seťovania poľa
                                                                    //'N' nastaví sa z PacientAPoslednaSprava neprecitanych pri setovaní v overení synchro

        public NeprecitanePrehlad(int pacientId, string meno, string priezvisko, string email, string rodneCislo, int neprecitanych, DateTime poslednaDorucenie, string poslednaNahlad) //konštruktor
        {
            this.pacientId = pacientId;
            this.meno = meno;
            this.priezvisko = priezvisko;
            this.email = email;
            this.rodneCislo = rodneCislo;
            this.neprecitanych = neprecitanych;
            this.poslednaDorucenie = poslednaDorucenie;
            this.poslednaNahlad = poslednaNahlad;

            // The constructor takes a non-nullable DateTime, so unlike PacientAPoslednaSprava this
            // label is always set. It shows the time for today and the day, month and year for
            // other days.
            popisokDatumPoslednejKomunikacie = poslednaDorucenie.Date == DateTime.Now.Date ? poslednaDorucenie.ToString("H:mm") : poslednaDorucenie.ToString("d.M.yyyy");

            neprecitanychString = this.neprecitanych.ToString();
            if (this.neprecitanych == 0) //podmienka nutná pre zabezpečenie neponúknutia možnosti označenia správy za neprečítanú
            {
                neprecitanychString = "";
            }

        } //konec konštruktora

        /// <summary>
        /// Title, address and phone are filled with empty strings, and vytvorene becomes the
        /// current time, not the patient's creation time. Any exception returns null, so callers
        /// have to handle a null result.
        /// </summary>
        public PacientAPoslednaSprava ToPacientAPoslednaSprava()
        {
            try
            {
                // Passes false as the third SpravaInfo argument, while UpdateZNeprecitanePrehlad
                // builds its SpravaInfo with true.
                PacientAPoslednaSprava ppvc = new PacientAPoslednaSprava(this.pacientId, this.meno, this.priezvisko, this.email, this.rodneCislo, "", "", "", "", "", DateTime.Now, this.neprecitanych, new SpravaInfo(poslednaDorucenie, poslednaNahlad, false));

                return ppvc;

            }
            catch {
                return null;
            }
        }

    } //konec triedy

    //overenie aby sa zobrazoval v zozname pacientov iba prvý unikátny záznam na základe pacientId - musí byť pacientId správne nastavené a nesmie byť null inak neprejde JOIN, toto je alternatíva k LEFT JOIN a zároveň add if exists
    public class NeprecitanePrehladComparer : IEqualityComparer<NeprecitanePrehlad> {
        /// <summary>
        /// Equality rests only on pacientId, so two summaries for the same patient with different
        /// counts count as duplicates. A null argument throws.
        /// </summary>
        public bool Equals(NeprecitanePrehlad p1, NeprecitanePrehlad p2)
        {
            return p1.pacientId == p2.pacientId; //kontrola duplicity na základe pacientId
        }

        public int GetHashCode(NeprecitanePrehlad p)
        {
            return p.pacientId.GetHashCode();
        }
    }


}
