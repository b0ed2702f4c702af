/*
 * Holds static settings and counters shared by the REST client code. Publicly settable values such
 * as BaseUrl, CasStranaServera and OdmietnutVerziu sit beside role names read from configuration
 * and read-only getters over private backing properties.
 */
using System;
using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
    static partial class ApiRestParametre
    {
        #region Pridelene Externe
        /// <summary>
        /// Starts at 0; PrihlasenieCounterInkrement adds one and PrihlasenieCounterReset sets it
        /// back to 0, though the setter is public too.
        /// </summary>
        public static int PocetNeuspesnychPrihlaseni { get; set; } = 0;

        public static string BaseUrl { get; set; }

        public static string HttpNahradRetazec { get; set; }

        public static string HttpNahradCim { get; set; }

        public static DateTime CasNajblizsiRetak { get; set; }

        /// <summary>
        /// Defaults to Int32.MinValue rather than 0.
        /// </summary>
        public static Int32 CasStranaServera { get; set; } = Int32.MinValue;

        public static Boolean OdmietnutVerziu { get; set; } = false;

        #endregion Pridelene Externe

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
        /// Calls Konfiguracia.DajKonfiguraciu() on each access instead of caching the value in this
        /// class.
        /// </summary>
        public static string strVendorRola { get { return Konfiguracia.DajKonfiguraciu().LekarRolaWs; } }

        public static string strMojeLekariRola { get { return Konfiguracia.DajKonfiguraciu().MojeLekariRolaWs; } }

        #endregion Nastav <Version> LekarOnlineRest

        public static string procontext_id { get; set; }

        /// <summary>
        /// Each A-suffixed getter returns the private backing property declared beside it, and
        /// those properties start as null.
        /// </summary>
        private static string _baseUrlA { get; set; } = null;
        public static string BaseUrlA { get { return ApiRestParametre._baseUrlA; } }

        private static string _loginA { get; set; } = null;
        public static string LoginA { get { return ApiRestParametre._loginA; } }

        private static string _hesloA { get; set; } = null;
        public static string HesloA { get { return ApiRestParametre._hesloA; } }

        private static string _logujWS { get; set; } = null;
        public static string LogujWSA { get { return ApiRestParametre._logujWS; } }

        /// <summary>
        /// Unlike the other backing properties, _rolaA is public and settable, while RolaA only
        /// reads it.
        /// </summary>
        public static LorreRoRolastring? _rolaA { get; set; } = null;
        public static LorreRoRolastring? RolaA { get { return ApiRestParametre._rolaA; } }

        #endregion Pridelene Interne
    }
}
