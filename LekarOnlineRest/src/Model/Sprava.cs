/*
 * Holds one message with its patient and doctor details, body, attachments, optional Ziadost and
 * send, delivery and read times. Messages sort by send time through IComparable. Only the oznacene
 * flag goes through the base class's SetProperty; the other properties are plain auto-properties.
 * The constructor fills every field and builds popisok from the send time.
 */
using System;
using System.Collections.Generic;
using LekarOnlineRest.Extension;
namespace LekarOnlineRest.Model {
    public class Sprava: PropertyChangedNotifier, IComparable {
        public int id { get; set; }
        public int? odpovedNa { get; set; }
        public int pacientId { get; set; }
        public string pacientEmail { get; set; }
        public string pacientHash { get; set; }
        public string pacientMeno { get; set; }
        public string pacientPriezvisko { get; set; }
        public string pacientRodneCislo { get; set; }
        public int lekarId { get; set; }
        public string lekarLogin { get; set; }
        public string lekarAmbulancia { get; set; }
        public bool odoslalPacient { get; set; }
        public string obsah { get; set; }
        /// <summary>
        /// Orders by datumOdoslania, earliest first. A null argument sorts before this message. A
        /// non-null argument must be a Sprava.
        /// </summary>
        public int CompareTo(object obj) {
            if(obj == null) return 1;
            var other = obj as Sprava;
            if(datumOdoslania < other.datumOdoslania) return -1;
            else if(datumOdoslania == other.datumOdoslania) return 0;
            else return 1;
        }
        public List<DokumentNahlad> priloha { get; set; }
        private bool _oznacene;
        public DateTime datumOdoslania { get; set; }
        public DateTime? datumDorucenia { get; set; }
        public DateTime? datumPrecitania { get; set; }
        public string guid { get; set; }
        public Ziadost ziadost { get; set; }
        public string popisok { get; set; }
        /// <summary>
        /// Only this property goes through SetProperty; changes to the others do not pass through
        /// the base class.
        /// </summary>
        public bool oznacene { get => _oznacene; set => SetProperty(ref _oznacene, value); }
        /// <summary>
        /// Stores the arguments as given, so the priloha list and ziadost are the caller's
        /// instances, not copies.
        /// </summary>
        public Sprava(int id, int? odpovedNa, int pacientId, string pacientEmail, string pacientHash, string pacientMeno, string pacientPriezvisko, string pacientRodneCislo, int lekarId, string lekarLogin, string lekarAmbulancia,bool odoslalPacient, string obsah, DateTime datumOdoslania, DateTime? datumDorucenia, DateTime? datumPrecitania, string guid, Ziadost ziadost,List<DokumentNahlad> priloha, bool oznacene) {
            this.id = id;
            this.odpovedNa = odpovedNa;
            this.pacientId = pacientId;
            this.pacientEmail = pacientEmail;
            this.pacientHash = pacientHash;
            this.pacientMeno = pacientMeno;
            this.pacientPriezvisko = pacientPriezvisko;
            this.pacientRodneCislo = pacientRodneCislo;
            this.lekarId = lekarId;
            this.lekarLogin = lekarLogin;
            this.lekarAmbulancia = lekarAmbulancia;
            this.odoslalPacient = odoslalPacient;
            this.obsah = obsah;
            this.datumOdoslania = datumOdoslania;
            this.datumDorucenia = datumDorucenia;
            this.datumPrecitania = datumPrecitania;
            this.guid = guid;
            this.ziadost = ziadost;
            // Day and month have no leading zeros, the hour is 24-hour with no leading zero, there
            // are two spaces before it, and ":" becomes the current culture's time separator.
            if(odoslalPacient) {
                popisok = datumOdoslania.ToString("d.M.yyyy  H:mm")??"";
            } else {
                popisok = datumOdoslania.ToString("d.M.yyyy  H:mm")??"";
            }
            this.priloha = priloha;
            // Set through the property rather than the field, so the initial value also passes
            // through SetProperty.
            this.oznacene = oznacene;
        }
    }
}
