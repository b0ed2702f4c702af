/*
 * Data-contract item describing one entry of SablonaReceptov: code, name, supplement, date, dosage
 * and optional package count. Only members marked DataMember are serialized.
 */
using System;
using System.Runtime.Serialization;
namespace LekarOnlineRest.Model
{
    /// <summary>
    /// Šablóna lieku, ktorý sa umiesnuje do šablóny e-receptov
    /// </summary>
    [DataContract]
    public class SablonaLiek : PropertyChangedNotifier
    {
        [DataMember]
        public string kod { get; set; }

        [DataMember]
        public string nazov { get; set; }

        [DataMember]
        public string doplnok { get; set; }

        [DataMember]
        public DateTime predpisane { get; set; }

		[DataMember]
		public string davkovanie { get; set; }

		[DataMember]
		public int? pocetBaleni { get; set; }

        /// <summary>
        /// Only Odoslat is backed by a field and routed through SetProperty; the other members are
        /// plain auto-properties.
        /// </summary>
        private bool _odoslat;
        [DataMember]
        public bool Odoslat { get => _odoslat; set { SetProperty(ref _odoslat, value); } }

        [DataMember]
        public int Index { get; set; }

        public SablonaLiek(string kod, string nazov, string doplnok, DateTime predpisane, string davkovanie, int? pocetBaleni, bool odoslat)
        {
            this.kod = kod;
            this.nazov = nazov;
            this.doplnok = doplnok;
            this.predpisane = predpisane;
            this.davkovanie = davkovanie;
            this.pocetBaleni = pocetBaleni;
            Odoslat = odoslat;
            // Index always starts at 0 here. DataContractSerializer does not run constructors, so
            // deserialized items keep their serialized Index instead.
            Index = 0;
        }
    }
}
