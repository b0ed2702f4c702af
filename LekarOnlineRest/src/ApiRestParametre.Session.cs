/*
 * Keeps process-wide REST session settings in static fields and clears cached session data when
 * the signed-in identity changes. ApiRestParametreInit with arguments compares the new login,
 * password and role with the stored ones. On any mismatch it clears User, SpravyInfo and
 * PacientAPoslednaSprava, and then it always stores all five arguments. The parameterless overload
 * clears the same three fields and leaves the credentials alone.
 */
using LekarOnlineRest.Model;
using System;
using System.Collections.Generic;
using System.Threading;

namespace LekarOnlineRest
{
    #region VolanieRest
    /// <summary>
    /// Holds procName, pathPlusQuery, poziadavka and odpoved exactly as passed to the constructor,
    /// in public mutable fields.
    /// </summary>
    public class VolanieRest
    {
        public string procName;
        public string pathPlusQuery;
        public string poziadavka;
        public string odpoved;

        public VolanieRest(string procName, string pathPlusQuery, string poziadavka, string odpoved)
        {
            this.procName = procName;
            this.pathPlusQuery = pathPlusQuery;
            this.poziadavka = poziadavka;
            this.odpoved = odpoved;
        }
    }
    #endregion

    public static partial class ApiRestParametre
    {
        public static User User = new User();
        public static string Url = "";
        public static string Login= "";
        public static string Heslo = "";
        public static string VendorMeno = "";
        public static string VendorHeslo = "";
        public static LorreRoRolastring Rola = LorreRoRolastring.Lekar;
        public static string LogujWS = "";
        public static SpravyInfo SpravyInfo = new SpravyInfo(new DateTime(1900, 1, 1));
        public static List<PacientAPoslednaSprava> PacientAPoslednaSprava = new List<PacientAPoslednaSprava>();
        public static bool VlaknoNacitanieRezervaciiUkoncene = false;
        /// <summary>
        /// Starts as an unstarted thread with an empty body, so the field has a value before
        /// anything else assigns it.
        /// </summary>
        public static Thread VlaknoNacitanieRezervacii = new Thread(() => { });
        public static string VlaknoXmlStringRezervacie = null;
        public static void ApiRestParametreInit(string _url, string _login, string _heslo, string _logujWS, LorreRoRolastring _rola)
        {
            // Changing only the role, with the same login and password, still clears the cache.
            // After a reset User is null rather than a new User, so readers must handle null.
            if (!(Login == _login && Heslo == _heslo && Rola == _rola))
            {
                User = null;
                SpravyInfo = new SpravyInfo(new DateTime(1900, 1, 1));
                PacientAPoslednaSprava = new List<PacientAPoslednaSprava>();
            }

            LogujWS = _logujWS;
            Url = _url;
            Login = _login;
            Heslo = _heslo;
            Rola = _rola;
        }
        public static void ApiRestParametreInit()
        {
            User = null;
            SpravyInfo = new SpravyInfo(new DateTime(1900, 1, 1));
            PacientAPoslednaSprava = new List<PacientAPoslednaSprava>();
        }
    }
}
