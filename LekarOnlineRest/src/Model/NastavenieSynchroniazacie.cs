using System;

namespace LekarOnlineRest.Model
{
	/// <summary>
    /// info o poslednej zmene správ
    /// </summary>
    public class SpravyInfo
    {
        private DateTime? _poslednaZmena;
        public DateTime?  poslednaZmena
        {
            get { return _poslednaZmena; }
            set { _poslednaZmena = value ?? new DateTime(1900, 1, 1); } //workaround pretože na API je spravená kontrola na basne 0000-00-00 00:00:00 a detekuje to ne neplatný dátum a dovtedy vždy zobrazí čerstvé kontakty a aj keď príde aktualizácia správ nemá to dosah na zoznam kontaktov (osobitne aplikácia pacient)
        } //časť logiky presunutá do API - nie je nutné max času invalidity syncho (24 hod)
        public SpravyInfo() : this(null)
        {
        }
        public SpravyInfo(DateTime? poslednaZmena)
        {
            // The setter already maps null to 1.1.1900, so this check has the same effect. Both
            // constructors end here, so the value is never null after construction.
            this.poslednaZmena = poslednaZmena == null ? new DateTime(1900, 1, 1) : poslednaZmena;
        }
    } 
    /// <summary>
    /// These auto-properties do not raise PropertyChanged themselves when set.
    /// </summary>
    public class SpravaInfo : PropertyChangedNotifier
    {
        public DateTime? dorucenie { get; set; }
        public string nahlad { get; set; }
        public bool odoslalPacient { get; set; }

        /// <summary>
        /// All constructors chain to the three-argument one. The defaults are a null dorucenie, a
        /// null nahlad and false.
        /// </summary>
        public SpravaInfo() : this(null)
        {
        }
        public SpravaInfo(DateTime? dorucenie) : this(dorucenie, null, false)
        {
        }
        public SpravaInfo(DateTime? dorucenie, string nahlad, bool odoslalPacien)
        {
            this.dorucenie = dorucenie;
            this.nahlad = nahlad;
            odoslalPacient = odoslalPacien;
        }
    } 
}
