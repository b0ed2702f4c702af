using System;
using System.Collections.Generic;

namespace ziadanky
{
    /// <summary>
    /// One lab request as f_ziadanka fills it and CData.UlozZiadanku stores it: the doctor and
    /// patient of the session, the lab login settings and the request data.
    /// </summary>
    public class SLabZiadanka
    {
        public SLekar lekar;
        public SPacient pacient;
        public SUdajeZiadanky udaje;
        public SNastavenia nastavenia;

        public SLabZiadanka(SLekar plekar, SPacient ppacient, SUdajeZiadanky pudaje, SNastavenia pnastavenia)
        {
            lekar = plekar;
            pacient = ppacient;
            udaje = pudaje ?? new SUdajeZiadanky();
            nastavenia = pnastavenia;
        }
    }

    /// <summary>
    /// The columns of one ziadanky_odoslane_s row and its child lists (ziadanky_testy,
    /// ziadanky_testy_volitelne, ziadanky_material, ziadanky_klin). idziadanky_odoslane_s is 0
    /// until the request is stored; id_ziad is the lab's request form (ziadanky_ziadanka).
    /// </summary>
    public class SUdajeZiadanky
    {
        public int idziadanky_odoslane_s = 0;
        public int id_ziad = 0;
        public int id_amb = 0;
        public int idlaboratorium = 0;
        public string nazov_ziadanky = "";
        public string dataxml = "";
        public string verzia = "";
        public string dasta_verzia = "";
        public string idc = "";
        public string priezvisko = "";
        public string meno = "";
        public DateTime datn = DateTime.Today;
        public string poistovna = "";
        public string diagnozy = "";
        public DateTime cas_vzorky = DateTime.Now;
        public string poznamky = "";
        public int samoplekar = 0;
        public int samoplpaci = 0;
        public string idnavrat = "";
        public string deleg_kod = "";
        public string deleg_pzs = "";
        public string deleg_meno = "";
        public string drg = "";
        public string ckz = "";
        public int offline = 0;
        public string odpor_kodlek = "";
        public string odpor_kodpzs = "";
        public string odpor_meno = "";
        public string odpor_nazovpzs = "";

        public List<STest> testy = new List<STest>();
        public List<STest> volitelne_testy = new List<STest>();
        public List<SMaterial> material = new List<SMaterial>();
        public List<SKlinickeInfo> klin = new List<SKlinickeInfo>();
    }

    /// <summary>
    /// A test of the lab's catalogue (row of ziadanky_testy): its data-standard code, name and
    /// the sample material it is taken in.
    /// </summary>
    public class STest
    {
        public string dastaID;
        public string nazov;
        public string material;
        public string materialHodnota;

        public STest(string pdastaID, string pnazov, string pmaterial, string pmaterialHodnota)
        {
            dastaID = pdastaID;
            nazov = pnazov;
            material = pmaterial;
            materialHodnota = pmaterialHodnota;
        }
    }

    /// <summary>
    /// A sample material of the request (row of ziadanky_material); hodnota is the number of
    /// tubes, or "TRUE"/"FALSE" for a ticked box.
    /// </summary>
    public class SMaterial
    {
        public string dasta;
        public string nazov;
        public string hodnota;

        public SMaterial(string pdasta, string pnazov, string phodnota)
        {
            dasta = pdasta;
            nazov = pnazov;
            hodnota = phodnota;
        }
    }
}
