/*
 * Builds a settings object from the .config file next to the executing assembly, found from the
 * assembly's code base path. RestUrl and LogujWS are required, and a missing one throws.
 * LekarRolaWs and MojeLekariRolaWs are optional and stay null when absent. The private constructor
 * then turns the RestUrl value into the actual service address.
 */
using System;
using System.Configuration;
using System.Reflection;

namespace LekarOnlineRest
{
    public sealed class Konfiguracia
    {
        public static Konfiguracia DajKonfiguraciu()
        {
            #region nacitanie konfiguracie a prislusnych atributov
            var configPath = Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path) + ".config";
            var config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = configPath },
                ConfigurationUserLevel.None);

            string restUrl = GetInitAttribute("RestUrl", config, configPath);
            string logujWS = GetInitAttribute("LogujWS", config, configPath);
            #endregion

            #region vytvorenie objektu konfiguracie
            return new Konfiguracia(restUrl,  logujWS)
            {
                LekarRolaWs = config.AppSettings.Settings["LekarRolaWs"]?.Value,
                MojeLekariRolaWs = config.AppSettings.Settings["MojeLekariRolaWs"]?.Value
            };
            #endregion
        }

        static string GetInitAttribute(string parameter, Configuration config, string configPath)
        {
            string ret = config.AppSettings.Settings[parameter]?.Value;
            // A key that exists with an empty value passes this check. Only an absent key throws,
            // and the message names both the key and the file path.
            if (ret == null)
                throw new ConfigurationErrorsException($"Parameter '{parameter}' sa nenachádza v konfiguračnom súbore '{configPath}'!");
            return ret;
        }

        public string RestUrl { get; }

        public string LogujWS { get; }

        /// <summary>
        /// Nepovinné kľúče (null, ak v konfigurácii nie sú).
        /// </summary>
        public string LekarRolaWs { get; private set; }

        public string MojeLekariRolaWs { get; private set; }
        private Konfiguracia(string restUrl, string logujWS)
        {
            // Any value containing localhost: (case-insensitive) is kept exactly as written,
            // without trimming.
            if (restUrl.Trim().ToLower().Contains("localhost:"))
                restUrl = restUrl;
            else
            {
                // Other values are trimmed, lowercased and matched against three shorthand forms,
                // each mapped to a fixed address. Anything else, including a full address, falls
                // to the default, which is the same address the bare scheme shorthand maps to.
                switch (restUrl.Trim().ToLower())
                {
                    case "https://test2": restUrl = "https://test.service.example"; break;
                    case "https://test": restUrl = "https://dev.service.example"; break;
                    case "https://": restUrl = "https://service.example"; break;

                    default: restUrl = "https://service.example"; break; //Produkcia
                }
            }

            RestUrl = restUrl;

            LogujWS = logujWS;

        }
    }
}
