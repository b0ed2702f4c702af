using System;
using System.Collections.Generic;

namespace ziadanky
{
    /// <summary>
    /// The ordering doctor and practice from the lekar and nastavenia elements of the init XML;
    /// kodyAmbulancie holds the extra kodlek codes of the ambulancia element.
    /// </summary>
    public class SLekar
    {
        public string meno;
        public string priezvisko;
        public string kodLek;
        public string PZS;
        public string ulica;
        public string mesto;
        public string psc;
        public string telefon;
        public string ais;
        public string aisVerzia;
        public List<string> kodyAmbulancie;

        public SLekar(string pmeno, string ppriezvisko, string pkodLek, string pPZS, string pulica, string pmesto, string ppsc, string ptelefon, string pais, string paisVerzia, List<string> pkodyAmbulancie)
        {
            meno = pmeno;
            priezvisko = ppriezvisko;
            kodLek = pkodLek;
            PZS = pPZS;
            ulica = pulica;
            mesto = pmesto;
            psc = ppsc;
            telefon = ptelefon;
            ais = pais;
            aisVerzia = paisVerzia;
            kodyAmbulancie = pkodyAmbulancie ?? new List<string>();
        }
    }
}
