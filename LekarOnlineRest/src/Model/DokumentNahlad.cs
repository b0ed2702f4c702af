/*
 * Holds one document preview entry: an id, an optional idSprava, a name, a type, a size and a file
 * path, all set by a single constructor.
 */
namespace LekarOnlineRest.Model
{
    /// <summary>
    /// Jefendoduchý RYO viewmodel na zobrazenie názvu dokumentu v zozname liekov
    /// </summary>
    public class DokumentNahlad : PropertyChangedNotifier
    {
        public int id { get; set; }
        public int? idSprava { get; set; }
        public string nazov { get; set; }
        public string typ { get; set; }
        public int velkost { get; set; }
        public string cestaSubor { get; set; }

        /// <summary>
        /// Stores each argument as given, with no checks; these plain auto-properties bypass the
        /// inherited SetProperty helper.
        /// </summary>
        public DokumentNahlad(int id, int? idSprava, string nazov, string typ, int velkost, string cestaSubor)
        {
            this.id = id;
            this.idSprava = idSprava;
            this.nazov = nazov;
            this.typ = typ;
            this.velkost = velkost;
            this.cestaSubor = cestaSubor;
        }
    }
}
