using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda pre reprezentaciu Lekara v systéme.
    /// </summary>
    public class LekarHost
    {
        /// <summary>
        /// Login lekara.
        /// </summary>
        public string Login { get; set; }
        /// <summary>
        /// Heslo lekara.
        /// </summary>
        public string Heslo { get; set; }
        /// <summary>
        /// Rola lekara.
        /// </summary>
        public LorreRoRolastring Rola { get; set; }

        /// <summary>
        /// Konštruktor lekára.
        /// </summary>
        /// <param name="login">Login, ktorý zodpovedá Lekárovi</param>
        /// <param name="heslo">Heslo, ktoré zodpovedá Lekárovi</param>
        /// <param name="rola">Rola Lekára</param>
        public LekarHost(string login, string heslo, LorreRoRolastring rola)
        {
            // Stores the values exactly as given, with no validation or null check.
            Login = login;
            Heslo = heslo;
            Rola = rola;
        }

        /// <summary>
        /// Konštruktor lekára s predvolenou rolou.
        /// </summary>
        /// <param name="login">Login, ktorý zodpovedá Lekárovi</param>
        /// <param name="heslo">Heslo, ktoré zodpovedá Lekárovi</param>
        public LekarHost(string login, string heslo)
        {
            // Without an explicit role the doctor always gets LorreRoRolastring.Lekar.
            Login = login;
            Heslo = heslo;
            Rola = LorreRoRolastring.Lekar;
        }
    }
}
