using System;
using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
    partial class ApiRestParametre
    {
        #region Pridelene Externe
        /// <summary>
        /// Counts failed sign-ins. It is changed only through the increment and reset methods
        /// below.
        /// </summary>
        public static int PocetNeuspesnychPrihlaseni { get; set; } = 0;

        public static User User { get; set; }

        public static string BaseUrl { get; set; }

        public static string Login { get; set; }

        public static string Heslo { get; set; }

        public static string LogujWS { get; set; }

        public static string HttpNahradRetazec { get; set; }

        public static string HttpNahradCim { get; set; }

        public static DateTime CasNajblizsiRetak { get; set; }

        /// <summary>
        /// Int32.MinValue marks that no value has been set.
        /// </summary>
        public static Int32 CasStranaServera { get; set; } = Int32.MinValue;

        public static Boolean OdmietnutVerziu { get; set; } = false;

        #endregion Pridelene Externe
        /// <summary>
        /// Sets the active connection parameters for a sign-in. The catch block only rethrows, and
        /// rethrowing this way resets the stack trace.
        /// </summary>
        public static void ApiRestParametreInit(string baseUrl,

                                                string login,

                                                string heslo,

                                                string logujWS,

                                                LorreRoRolastring rola)

        {
            try
            {
                ApiRestParametre.BaseUrl = baseUrl;

                ApiRestParametre.Login = login;

                ApiRestParametre.Heslo = heslo;

                ApiRestParametre.LogujWS = logujWS;

                ApiRestParametre.Rola = rola;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Restores the parameters from the A-suffixed copies. A missing role becomes the enum's
        /// default value.
        /// </summary>
        public static void ApiRestParametreInit()

        {
            try
            {

                ApiRestParametre.BaseUrl = BaseUrlA;

                ApiRestParametre.Login = LoginA;

                ApiRestParametre.Heslo = HesloA;

                ApiRestParametre.LogujWS = LogujWSA;

                ApiRestParametre.Rola = RolaA.GetValueOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Pridelene Interne

        #region Neuspesne prihlasenia
        public static void PrihlasenieCounterInkrement()
        {
            PocetNeuspesnychPrihlaseni = PocetNeuspesnychPrihlaseni + 1;
        }

        public static void PrihlasenieCounterReset()
        {
            PocetNeuspesnychPrihlaseni = 0;
        }
        #endregion Neuspesne prihlasenia

        #region Nastav <Version> LekarOnlineRest
        /// <summary>
        /// Read from the configuration on every access, never cached.
        /// </summary>
        public static string strVendorRola { get { return Konfiguracia.DajKonfiguraciu().LekarRolaWs; } }

        public static string strMojeLekariRola { get { return Konfiguracia.DajKonfiguraciu().MojeLekariRolaWs; } }

        #endregion Nastav <Version> LekarOnlineRest

        public static string procontext_id { get; set; }

        private static string _baseUrlA { get; set; } = null;
        public static string BaseUrlA { get { return ApiRestParametre._baseUrlA; } }

        private static string _loginA { get; set; } = null;
        public static string LoginA { get { return ApiRestParametre._loginA; } }

        private static string _hesloA { get; set; } = null;
        public static string HesloA { get { return ApiRestParametre._hesloA; } }

        private static string _logujWS { get; set; } = null;
        public static string LogujWSA { get { return ApiRestParametre._logujWS; } }

        /// <summary>
        /// Unlike the other A values, this one is public and settable, so the backup role can be
        /// changed from outside the class.
        /// </summary>
        public static LorreRoRolastring? _rolaA { get; set; } = null;
        public static LorreRoRolastring? RolaA { get { return ApiRestParametre._rolaA; } }

        #endregion Pridelene Interne
    }
}
