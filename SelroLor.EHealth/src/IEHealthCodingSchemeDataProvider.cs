using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using Database = SelroLor.EHealth.Database;

namespace SelroLor.EHealth
{
    public interface IEHealthCodingSchemeDataProvider
    {
        /// <summary>
        /// Načíta záznam číselníka/JRUZ  podľa jeho typu pre zadané PZS
        /// </summary>
        Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(JruzType jruzType, string isPzsId, int? version = null);

        /// <summary>
        /// Načíta záznam číselníka/JRUZ  na základe jeho OID pre zadané PZS
        /// </summary>
        Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(string oid, string isPzsId, int? version = null);

        /// <summary>
        /// Načíta záznam číselníka/JRUZ  na základe jeho typu pre zadané PZS
        /// </summary>
        /// <param name="value">ID hodnotu prvku v číselníku JRUZ. Nenahrádza child exception elementy entry-u. Príklad: druhzdrav, typzar</param>
        /// <param name="version">Verzia v ktorej sa má položka číselníka/JRUZ načítať. Ak je NULL tak sa použije posledná verzia.Napr= druhzdrav vo verzii 17</param>
        Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(JruzType jruzType, string value, int? version = null);

        /// <summary>
        /// Načíta záznam číselníka/JRUZ na základe jeho OID pre zadané PZS
        /// </summary>
        /// <param name="value">ID hodnotu prvku v číselníku JRUZ. Nenahrádza child exception elementy entry-u. Príklad: druhzdrav, typzar</param>
        /// <param name="version">Verzia v ktorej sa má položka číselníka/JRUZ načítať.Ak je NULL tak sa použije posledná verzia. Napr= druhzdrav vo verzii 17</param>
        Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(string oid, string value, int? version = null);

        /// <summary>
        /// Načíta JRUZ podľa zadaného typu pre dané PZS, v prípade chyby vráti null
        /// </summary>
        Task<JruzEntity?> GetJruzEntityAsync(JruzType jruzType, string isPzsId);

        /// <summary>
        /// Načíta JRUZ podľa jeho OID pre dané PZS, v prípade chyby vráti null
        /// </summary>
        Task<JruzEntity?> GetJruzEntityAsync(string oid, string isPzsId);

        /// <summary>
        /// Vráti IsPzsId pre JruzCodingSchemeEntry
        /// </summary>
        Task<string> GetIsPzsIdAsync(JruzCodingSchemeEntry jruz, bool ignoreVersion);

        /// <summary>
        /// Vráti list IsPzsId pre JRUZ (iba číselníky, nie je pre zdravotnícky pracovník)
        /// </summary>
        Task<IList<string>> GetIsPzsIdsAsync(JruzEntity jruz);

        /// <summary>
        /// Vráti prvý IsPzsId pre JRUZ (iba číselníky, nie je pre zdravotnícky pracovník)
        /// </summary>
        Task<string> GetIsPzsIdAsync(JruzEntity jruz);

        /// <summary>
        /// Načíta riadok z CiselnikKonverzia pre konkrétny IsPzsId.
        /// </summary>
        Task<Database.CodingSchemeConversion> GetConversionRowAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry);

        /// <summary>
        /// Načíta riadok z CiselnikKonverzia pre konkrétny IsPzsId.
        /// </summary>
        Task<Database.CodingSchemeConversion> GetConversionRowAsync(JruzEntity jruz);

        /// <summary>
        /// Returns every conversion row for the entry, unlike GetConversionRowAsync, which returns
        /// a single row.
        /// </summary>
        Task<IList<Database.CodingSchemeConversion>> GetConversionRowsAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry);
        Task<IList<Database.CodingSchemeConversion>> GetConversionRowsAsync(JruzEntity jruz);

        /// <summary>
        /// A version of 0 is the default; the zero-version overloads here use it where the other
        /// overloads use a null version.
        /// </summary>
        Task<Database.CodingSchemeConversion> GetConversionRowAsync(string oid, string isPzsId, int version = 0);

        Task<Database.CodingSchemeConversion> GetConversionRowAsync(JruzType jruzType, string isPzsId, int version = 0);


        /// <summary>
        /// Vráti maximálnu verziu pre JRUZ podľa zadaného JruzType
        /// </summary>
        Task<int> GetMaxCodingSchemeVersionAsync(JruzType jruzType, bool validOnly = true);
        /// <summary>
        /// When validOnly is true, the default, only valid versions count toward the maximum.
        /// </summary>
        Task<int> GetMaxCodingSchemeVersionAsync(string oid, bool validOnly = true);

        /// <summary>
        /// Looks up the JRUZ entity for an outpatient unit by its code; the nullable result lets a
        /// missing entity be reported as null.
        /// </summary>
        Task<JruzEntity?> GetOupzsJruzEntityAsync(string oupzsPCode);
        /// <summary>
        /// Same as the previous lookup, but for a health professional identified by code.
        /// </summary>
        Task<JruzEntity?> GetZPrJruzEntityAsync(string zprACode);

        /// <summary>
        /// Loads the whole code list of one type; version 0 is the default.
        /// </summary>
        Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(JruzType jruzType, int version = 0);
        Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(string oid, int version = 0);

        Task<IList<JruzEntity>> GetJruzEntitiesAsync(string oid);

        /// <summary>
        /// Shortcut methods that return fixed unit lists used by vaccination, vital signs, social
        /// history and blood pressure records.
        /// </summary>
        Task<IList<JruzCodingSchemeEntry>> DajJednotkyOckovacejLatkyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyHmotnostneJednotkyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyVyskoveJednotkyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajSocialnaAnamnezaJednotkyPocetnostiAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyPulzuAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyTlakuAsync();

        #region DBCache

        /// <summary>
        /// Generic read from a cached table; a null predicate is the default and is passed on to
        /// the implementation.
        /// </summary>
        Task<IList<T>> GetDbPocoList<T>(Expression<System.Func<T, bool>> predicate = null);
        /// <summary>
        /// Typed shortcuts over the cached tables; each accepts an optional filter expression.
        /// </summary>
        Task<IList<Database.LiekDbPoco>> DajLiekyAsync(Expression<System.Func<Database.LiekDbPoco, bool>> predicate = null);
        Task<IList<Database.DietetickaPotravinaDbPoco>> DajDietetickePotravinyAsync(Expression<System.Func<Database.DietetickaPotravinaDbPoco, bool>> predicate = null);
        Task<IList<Database.ZdravotnickaPomockaDbPoco>> DajZdravotnickePomockyAsync(Expression<System.Func<Database.ZdravotnickaPomockaDbPoco, bool>> predicate = null);
        Task<IList<Database.CodingSchemeConversion>> DajCiselnikKonverziaAsync(Expression<System.Func<Database.CodingSchemeConversion, bool>> predicate = null);

        #endregion
    }
}
