using System;
using System.Collections.Generic;

namespace ziadanky
{
    /// <summary>
    /// The lab login accounts read from ziadanky_prihlasovacie_udaje (only the switched-on ones).
    /// </summary>
    public class SNastavenia
    {
        public List<SUcet> ucty;

        public SNastavenia(List<SUcet> pucty)
        {
            ucty = pucty;
        }

        /// <summary>
        /// The account for one lab, or null when the lab has none switched on.
        /// </summary>
        public SUcet Ucet(int pidlaboratorium)
        {
            if (ucty == null)
            {
                return null;
            }
            return ucty.Find(u => u.idlaboratorium == pidlaboratorium);
        }
    }

    /// <summary>
    /// One row of ziadanky_prihlasovacie_udaje.
    /// </summary>
    public class SUcet
    {
        public string login;
        public string heslo;
        public int idlaboratorium;
        public int zapnute;

        public SUcet(string plogin, string pheslo, int pidlaboratorium, int pzapnute)
        {
            login = plogin;
            heslo = pheslo;
            idlaboratorium = pidlaboratorium;
            zapnute = pzapnute;
        }
    }
}
