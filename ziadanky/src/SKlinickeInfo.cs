using System;

namespace ziadanky
{
    /// <summary>
    /// One clinical information item of a request (row of ziadanky_klin). povoleneHodnoty lists
    /// the allowed values as "value:label" entries separated by '|', or is empty.
    /// </summary>
    public class SKlinickeInfo
    {
        public string nazov;
        public string dasta;
        public string hodnota;
        public string povoleneHodnoty;
        public string jednotka;

        public SKlinickeInfo(string pnazov, string pdasta, string phodnota, string ppovoleneHodnoty, string pjednotka)
        {
            nazov = pnazov;
            dasta = pdasta;
            hodnota = phodnota;
            povoleneHodnoty = ppovoleneHodnoty;
            jednotka = pjednotka;
        }
    }
}
