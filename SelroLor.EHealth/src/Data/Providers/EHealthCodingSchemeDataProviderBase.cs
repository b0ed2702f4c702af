/*
 * Maps rows of a coding-scheme conversion table between local IS PZS identifiers and JRÚZ values,
 * reading them through OrmLite and returning JruzCodingSchemeEntry or JruzEntity objects, raw
 * CodingSchemeConversion rows, or lists of these. Each JruzType overload turns the type into an
 * OID with OidConstants and hands off to the OID overload. Versioned lookups fall back to the
 * version from GetMaxCodingSchemeVersionAsync when no positive version is given, while entity
 * lookups pin Version 1 or ignore the version. Each query opens its own connection from
 * ConnectionFactory and awaits the result before that connection is disposed. Most single-row
 * misses are logged at debug level and returned as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using NLog;
using ServiceStack.Caching;
using ServiceStack.Data;
using ServiceStack.OrmLite;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;

namespace SelroLor.EHealth.Data.Providers
{
    public abstract partial class EHealthCodingSchemeDataProviderBase : IEHealthCodingSchemeDataProvider 
    {
        /// <summary>
        /// The constructor does not set this, so it must be assigned before the first lookup. Every
        /// query method calls OpenDbConnection on it and would fail on a null factory.
        /// </summary>
        protected IDbConnectionFactory ConnectionFactory { get; set; }
        
        protected MemoryCacheClient MemoryCacheClient { get; private set; }

        /// <summary>
        /// Instance logger named after the declaring class. It receives the debug messages written
        /// when a single-row lookup finds nothing.
        /// </summary>
        protected readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each provider instance builds its own MemoryCacheClient here, so cache entries are not
        /// shared between instances.
        /// </summary>
        public EHealthCodingSchemeDataProviderBase() 
        {
            MemoryCacheClient = new MemoryCacheClient();
        }
        
        #region Číselníky

        /// <summary>
        /// Converts the enum to its OID and delegates, so both overloads share one query and one
        /// version fallback.
        /// </summary>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(JruzType jruzType, string isPzsId, int? version = null) 
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            return await GetJruzCodingSchemeEntryAsync(oid, isPzsId, version).ConfigureAwait(false);
        }
        
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(string oid, string isPzsId, int? version = null)
        {
            // The JRÚZ type is derived only so the miss message can show it next to the OID.
            var jruzType = OidConstants.GetJruzTypeFromOid(oid);
            // The version from GetMaxCodingSchemeVersionAsync is fetched on every call, even when
            // the caller passes a usable version. That costs one extra query.
            var maxVersion = await GetMaxCodingSchemeVersionAsync(oid).ConfigureAwait(false);

            // Null, zero and negative versions all fall back to the fetched version. For example,
            // with version -2 and a fetched value of 5, the query below filters on Version == 5,
            // while version 3 is used unchanged.
            if (version == null || version.Value <= 0)
            {
                version = maxVersion;
            }
            
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // The row must match the local ID, the OID and the resolved version. SingleAsync
                // yields null when no row matches, which leads to the logged null return below.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.IsPzsId == isPzsId && x.Oid == oid && x.Version == version)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované IS PZS ID " + isPzsId + " sa v databáze nenašla žiadna JRÚZ hodnota" +
                              $" pre číselník {oid} ({jruzType}) vo verzii {version}");
                return null;
            }

            // Only the conversion row's fields are copied into the entry, and the last constructor
            // argument is always passed as null here.
            return new JruzCodingSchemeEntry(conversionData.Oid, conversionData.Value, conversionData.DisplayName,
                conversionData.Version, conversionData.Description, conversionData.Abbreviation, null);
        }

        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(JruzType jruzType, string value,
            int? version = null)
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            
            return await GetJruzCodingSchemeEntryByValueAsync(oid, value, version).ConfigureAwait(false);
        }

        /// <summary>
        /// Works like the IS PZS ID lookup above, with the same version fallback, but matches on
        /// the JRÚZ Value column instead of IsPzsId.
        /// </summary>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(string oid, string value,
            int? version = null)
        {
            var jruzType = OidConstants.GetJruzTypeFromOid(oid);
            var maxVersion = await GetMaxCodingSchemeVersionAsync(oid).ConfigureAwait(false);

            if (version == null || version.Value <= 0)
            {
                version = maxVersion;
            }
            
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.Value == value && x.Oid == oid && x.Version == version)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadovanú hodnotu " + value + " sa v databáze nenašla žiadna JRÚZ hodnota" +
                              $" pre číselník {oid} ({jruzType}) vo verzii {version}");
                return null;
            }

            return new JruzCodingSchemeEntry(conversionData.Oid, conversionData.Value, conversionData.DisplayName,
                conversionData.Version, conversionData.Description, conversionData.Abbreviation, null);
        }

        public async Task<JruzEntity?> GetJruzEntityAsync(JruzType jruzType, string isPzsId)
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            
            return await GetJruzEntityAsync(oid, isPzsId).ConfigureAwait(false);
        }

        public async Task<JruzEntity?> GetJruzEntityAsync(string oid, string isPzsId)
        {
            // The JRÚZ type serves only the log message. Unlike the coding-scheme lookups, no
            // version is fetched.
            var jruzType = OidConstants.GetJruzTypeFromOid(oid);
            
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // Entity rows are read only at Version 1, so a mapping stored under any other
                // version is never found here.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.IsPzsId == isPzsId && x.Oid == oid && x.Version == 1)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované IS PZS ID " + isPzsId + " sa v databáze nenašla žiadna JRÚZ hodnota" +
                              $" pre entitu {oid} ({jruzType}).");
                return null;
            }

            // Only the OID and value are carried over, and the two remaining JruzEntity arguments
            // are null.
            return new JruzEntity(conversionData.Oid, conversionData.Value, null, null);
        }

        /// <summary>
        /// Reverse lookup from a JRÚZ entry to the local IS PZS ID. It returns null when nothing
        /// matches.
        /// </summary>
        public async Task<string> GetIsPzsIdAsync(JruzCodingSchemeEntry jruz, bool ignoreVersion = false)
        {
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection()) 
            {
                // When ignoreVersion is true the version term drops out and any version of the
                // value matches. When it is false, jruz.Version must match exactly, with no
                // fallback to a fetched version.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(condingSchemeConversion => condingSchemeConversion.Value == jruz.Value && condingSchemeConversion.Oid == jruz.Oid && (ignoreVersion || condingSchemeConversion.Version == jruz.Version))
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované JRÚZ ID " + jruz.Value + " sa v databáze nenašlo žiadne IS PZS ID" +
                              $" v číselníku {jruz.Oid} ({jruz.JruzType}) vo verzii {jruz.Version}");
                return null;
            }

            return conversionData.IsPzsId;
        }

        /// <summary>
        /// Reverse lookup for an entity, fixed to Version 1 to match how GetJruzEntityAsync reads
        /// entity rows.
        /// </summary>
        public async Task<string> GetIsPzsIdAsync(JruzEntity jruz) 
        {
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.Value == jruz.Value && x.Oid == jruz.Oid && x.Version == 1)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované JRÚZ ID " + jruz.Value + " sa v databáze nenašlo žiadne IS PZS ID" +
                              $" v entitách {jruz.Oid} ({jruz.JruzType}).");
                return null;
            }

            return conversionData.IsPzsId;
        }
        
        /// <summary>
        /// Several local IDs can map to the same JRÚZ value, so this collects the IsPzsId of every
        /// Version 1 row for that value and OID. The list order is whatever the database returns.
        /// </summary>
        public async Task<IList<string>> GetIsPzsIdsAsync(JruzEntity jruz) 
        {
            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection()) 
            {
                conversionData = await connection
                    .SelectAsync<CodingSchemeConversion>(x => x.Value == jruz.Value && x.Oid == jruz.Oid && x.Version == 1)
                    .ConfigureAwait(false);
            }

            // OrmLite's SelectAsync returns an empty list when nothing matches, so a miss normally
            // gives an empty list rather than null.
            if (conversionData != null) 
            {
                return conversionData.Select(conversionRow => conversionRow.IsPzsId).ToList();
            }
            
            Logger?.Debug("Pre požadované JRÚZ ID " + jruz.Value + " sa v databáze nenašlo žiadne IS PZS ID" +
                          $" v entitách {jruz.Oid} ({jruz.JruzType}).");
            return null;
        }
        
        /// <summary>
        /// Returns the whole conversion row rather than only the ID. The entry's Version is matched
        /// exactly, with no fallback.
        /// </summary>
        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry) 
        {
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection()) 
            {
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.Value == jruzCodingSchemeEntry.Value && x.Oid == jruzCodingSchemeEntry.Oid && x.Version == jruzCodingSchemeEntry.Version)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované JRÚZ ID " + jruzCodingSchemeEntry.Value + " sa v databáze nenašlo žiadne IS PZS ID" +
                              $" v číselníku {jruzCodingSchemeEntry.Oid} ({jruzCodingSchemeEntry.JruzType}) vo verzii {jruzCodingSchemeEntry.Version}");
                return null;
            }

            return conversionData;
        }

        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzEntity jruz) 
        {
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // No version term is used here, so a row from any version can match. Callers
                // needing a specific version should use the JruzCodingSchemeEntry overload.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x => x.Value == jruz.Value && x.Oid == jruz.Oid)
                    .ConfigureAwait(false);
            }

            if (conversionData == null) 
            {
                Logger?.Debug("Pre požadované JRÚZ ID " + jruz.Value + " sa v databáze nenašlo žiadne IS PZS ID" +
                              $" v číselníku {jruz.Oid} ({jruz.JruzType}).");
                return null;
            }

            return conversionData;
        }

        /// <summary>
        /// Returns every row with the entry's OID and value across all versions. The entry's
        /// Version is not part of the filter.
        /// </summary>
        public async Task<IList<CodingSchemeConversion>> GetConversionRowsAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry) 
        { 
            List<CodingSchemeConversion> conversionData; 
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            { 
                // WhereAsync takes the anonymous object's property names as column names and
                // compares each one for equality, so the property names must stay Oid and Value.
                conversionData = await connection 
                    .WhereAsync<CodingSchemeConversion>(new { Oid = jruzCodingSchemeEntry.Oid, Value = jruzCodingSchemeEntry.Value }) 
                    .ConfigureAwait(false); 
            } 
 
            if (conversionData == null) 
            { 
                Logger?.Debug("Pre požadované JRÚZ ID " + jruzCodingSchemeEntry.Value + " sa v databáze nenašli žiadne dáta" +
                              $" v číselníku {jruzCodingSchemeEntry.Oid} ({jruzCodingSchemeEntry.JruzType})."); 
                return null; 
            } 
  
            return conversionData; 
        } 
 
        /// <summary>
        /// Same all-versions query as above, keyed on the entity's OID and value.
        /// </summary>
        public async Task<IList<CodingSchemeConversion>> GetConversionRowsAsync(JruzEntity jruz) 
        { 
            List<CodingSchemeConversion> conversionData; 
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            { 
                conversionData = await connection
                    .WhereAsync<CodingSchemeConversion>(new { Oid = jruz.Oid, Value = jruz.Value }) 
                    .ConfigureAwait(false); 
            } 
 
            if (conversionData == null) 
            { 
                Logger?.Debug($"Pre požadované JRÚZ ID {jruz.Value} sa v databáze nenašli žiadne dáta" +
                              $" v číselníku {jruz.Oid} ({jruz.JruzType})."); 
                return null; 
            } 
  
            return conversionData; 
        }
        
        public async Task<CodingSchemeConversion> GetConversionRowAsync(string oid, string isPzsId, int version = 0)
        {
            // Only a positive version is used as given. Zero or negative falls back to the fetched
            // version, so with version 0 and a fetched value of 4 the query uses Version == 4.
            var useVersion = version > 0 ? version : await GetMaxCodingSchemeVersionAsync(oid).ConfigureAwait(false);
            
            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection()) 
            {
                // For this one hard-coded OID the version is ignored and the row is matched on OID
                // and local ID alone. The fallback version above is still fetched first but does
                // not affect this query.
                if ("1.3.158.00165387.100.40.90".Equals(oid))
                {
                    conversionData = await connection
                        .SingleAsync<CodingSchemeConversion>(x =>
                            x.IsPzsId == isPzsId && x.Oid == oid)
                        .ConfigureAwait(false);
                }
                else
                {
                    conversionData = await connection
                        .SingleAsync<CodingSchemeConversion>(x =>
                            x.IsPzsId == isPzsId && x.Oid == oid && x.Version == useVersion)
                        .ConfigureAwait(false);
                }
            }

            if (conversionData == null) 
            {
                // The JRÚZ type is resolved only on a miss, because it is needed only for the
                // message.
                var jruzType = OidConstants.GetJruzTypeFromOid(oid);
                // The message prints the requested version argument, which can be 0, not the
                // useVersion that was actually queried.
                Logger?.Debug("Pre požadované IS PZS ID " + isPzsId + " sa v databáze nenašlo žiadne IS PZS ID" +
                              $" v číselníku {oid} ({jruzType}) vo verzii {version}");
                return null;
            }

            return conversionData;
        }

        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzType jruzType, string isPzsId,
            int version = 0)
        {
            // Resolves the OID and delegates, so the special OID handling and the version fallback
            // apply to enum callers too.
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            return await GetConversionRowAsync(oid, isPzsId, version).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Passes validOnly through unchanged, and the default here is true.
        /// </summary>
        public async Task<int> GetMaxCodingSchemeVersionAsync(JruzType jruzType, bool validOnly = true)
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            
            return await GetMaxCodingSchemeVersionAsync(oid, validOnly).ConfigureAwait(false);
        }

        public async Task<JruzEntity?> GetOupzsJruzEntityAsync(string oupzsPCode) 
        {
            // Fetches the version with validOnly set to false, unlike the coding-scheme lookups
            // that rely on the string overload's default.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.40.70", false).ConfigureAwait(false);

            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // The code is looked up as an IS PZS ID under the fixed OID at the version fetched
                // above.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x =>
                        x.IsPzsId == oupzsPCode && x.Oid == "1.3.158.00165387.100.40.70" && x.Version == jruzVersion)
                    .ConfigureAwait(false);
            }

            // A miss returns null without logging, unlike most other single-row lookups.
            if (conversionData == null) 
            {
                return null;
            }

            // The value is wrapped through JruzEntity.Oupzs rather than the general constructor
            // used by GetJruzEntityAsync.
            return JruzEntity.Oupzs(conversionData.Value);
        }

        public async Task<JruzEntity?> GetZPrJruzEntityAsync(string zprACode) 
        {
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.40.90", false).ConfigureAwait(false);

            CodingSchemeConversion conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // Matches on the code and the fixed OID only, so a row from any version can be
                // returned. This is the same OID that GetConversionRowAsync treats without a
                // version filter.
                conversionData = await connection
                    .SingleAsync<CodingSchemeConversion>(x =>
                        x.IsPzsId == zprACode && x.Oid == "1.3.158.00165387.100.40.90")
                    .ConfigureAwait(false);
            }

            // A miss returns null without a log message.
            if (conversionData == null) 
            {
                return null;
            }
            
            return JruzEntity.ZPr(conversionData.Value);
        }

        public async Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(JruzType jruzType, int version = 0) 
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            return await GetJruzCodingSchemeAsync(oid, version).ConfigureAwait(false);
        }

        /// <summary>
        /// Only exactly 0 triggers the fallback here, and any other value, negative included, is
        /// used as given. For example, version 0 with a fetched value of 2 lists the Version 2
        /// rows, while -1 simply finds none.
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(string oid, int version = 0) 
        {
            var jruzVersion = version == 0 ? await GetMaxCodingSchemeVersionAsync(oid).ConfigureAwait(false) : version;
            
            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x => x.Oid == oid && x.Version == jruzVersion).ConfigureAwait(false);
            }
            
            // An empty scheme gives an empty list, never null, so callers can enumerate the result
            // directly.
            if (conversionData.Count == 0) 
            {
                return codingScheme;
            }

            // Every row at the resolved version becomes an entry, and the output keeps the
            // database order.
            foreach (var codingSchemeConversion in conversionData) 
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version, codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }
            
            return codingScheme;
        }

        public async Task<IList<JruzEntity>> GetJruzEntitiesAsync(JruzType jruzType)
        {
            string oid = OidConstants.GetOidFromJruzType(jruzType);
            
            return await GetJruzEntitiesAsync(oid).ConfigureAwait(false); 
        } 
 
        /// <summary>
        /// Lists entities for the OID across all versions. A value stored under versions 1 and 2
        /// therefore appears twice in the result.
        /// </summary>
        public async Task<IList<JruzEntity>> GetJruzEntitiesAsync(string oid) 
        { 
            var jruzEntities = new List<JruzEntity>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x => x.Oid == oid).ConfigureAwait(false);
            } 
 
            // No rows gives an empty list rather than null.
            if (conversionData.Count == 0) 
            { 
                return jruzEntities; 
            } 
 
            foreach (var codingSchemeConversion in conversionData) 
            { 
                jruzEntities.Add(new JruzEntity(codingSchemeConversion.Oid, codingSchemeConversion.Value, null, null)); 
            } 
            
            return jruzEntities; 
        }

        /// <summary>
        /// Vracia zoznam jednotiek očkovacích látok
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajJednotkyOckovacejLatkyAsync()
        {
            // The fixed OID is read at the version returned by GetMaxCodingSchemeVersionAsync. The
            // four codes below are exactly the union of the two used by
            // DajVitalneHodnotyHmotnostneJednotkyAsync and the two used by
            // DajSocialnaAnamnezaJednotkyPocetnostiAsync.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                // Codes absent from that version are simply missing from the result, so the list
                // can hold fewer than four entries.
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x =>
                    x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion && (
                        x.Value == "00020097010" ||
                        x.Value == "00020097028" ||
                        x.Value == "00020097077" ||
                        x.Value == "00020097044")).ConfigureAwait(false);
            }

            if (conversionData.Count == 0)
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }

            return codingScheme;
        }

        /// <summary>
        /// Vracia zoznam jednotiek vitálnych hodnôt (hmotnostne vitálne hodnoty)
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyHmotnostneJednotkyAsync()
        {
            // Uses the same OID and version source as the vaccine unit list, filtered to two of
            // its four codes.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x =>
                    x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion && (
                        x.Value == "00020097010" ||
                        x.Value == "00020097028")).ConfigureAwait(false);
            }

            if (conversionData.Count == 0)
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }

            return codingScheme;
        }

        /// <summary>
        /// Vracia zoznam výškových hodnôt (preberáme z číselníka jednotiek očkovacej látky)
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyVyskoveJednotkyAsync()
        {
            // Reads the same OID at the fetched version, filtered to a single code. The result has
            // at most one entry per matching row.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x =>
                    x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion &&
                    x.Value == "00020805057").ConfigureAwait(false);
            }

            if (conversionData.Count == 0)
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }

            return codingScheme;
        }

        /// <summary>
        /// Vracia zoznam jednotiek pre sociálnu anamnézu (okrem vekových) (preberáme z číselníka jednotiek očkovacej látky)
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajSocialnaAnamnezaJednotkyPocetnostiAsync()
        {
            // Same OID and version source, restricted to the other two codes of the vaccine unit
            // list.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x => x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion && (
                        x.Value == "00020097077" ||
                        x.Value == "00020097044")).ConfigureAwait(false);	
            }

            if (conversionData.Count == 0) 
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }
            
            return codingScheme;
        }

        /// <summary>
        /// Vracia zoznam jednotiek pulzu (preberáme z číselníka pre jednotlivé merania s krvným tlakom)
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyPulzuAsync()
        {
            // Single-code filter on the same OID. An empty list means the code is missing from the
            // fetched version.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x =>
                    x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion &&
                    x.Value == "00020882171").ConfigureAwait(false);
            }

            if (conversionData.Count == 0)
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }

            return codingScheme;
        }

        /// <summary>
        /// Vracia zoznam jednotiek pre tlak (preberáme z číselníka pre jednotlivé merania s krvným tlakom)
        /// </summary>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyTlakuAsync()
        {
            // Single-code filter on the same OID, using a different code from the pulse unit list
            // above.
            var jruzVersion = await GetMaxCodingSchemeVersionAsync("1.3.158.00165387.100.10.87").ConfigureAwait(false);

            var codingScheme = new List<JruzCodingSchemeEntry>();

            IList<CodingSchemeConversion> conversionData;
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                conversionData = await connection.SelectAsync<CodingSchemeConversion>(x =>
                    x.Oid == "1.3.158.00165387.100.10.87" && x.Version == jruzVersion &&
                    x.Value == "00020805016").ConfigureAwait(false);
            }

            if (conversionData.Count == 0)
            {
                return codingScheme;
            }

            foreach (var codingSchemeConversion in conversionData)
            {
                codingScheme.Add(new JruzCodingSchemeEntry(codingSchemeConversion.Oid, codingSchemeConversion.Value,
                    codingSchemeConversion.DisplayName, codingSchemeConversion.Version,
                    codingSchemeConversion.Description,
                    codingSchemeConversion.Abbreviation, null));
            }

            return codingScheme;
        }

        /// <summary>
        /// Generic read used by the typed wrappers below. A null predicate returns every row of T's
        /// table, and otherwise the predicate becomes the WHERE clause.
        /// </summary>
        public async Task<IList<T>> GetDbPocoList<T>(Expression<Func<T, bool>> predicate = null)
        {
            using (IDbConnection db = ConnectionFactory.OpenDbConnection())
            {
                // Builds an OrmLite SQL expression for T so the optional filter can be added
                // before the query runs.
                var expr = db.From<T>();
                if (predicate != null)
                {
                    expr.Where(predicate);
                }

                // The await stays inside the using block, so the connection is disposed only after
                // the rows have been read.
                return await db.SelectAsync(expr).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Thin typed wrapper, and passing no predicate returns the whole table.
        /// </summary>
        public async Task<IList<LiekDbPoco>> DajLiekyAsync(Expression<Func<LiekDbPoco, bool>> predicate = null)
        {
            return await GetDbPocoList<LiekDbPoco>(predicate).ConfigureAwait(false);
        }

        /// <summary>
        /// Typed wrapper over GetDbPocoList, and a null predicate loads every row.
        /// </summary>
        public async Task<IList<DietetickaPotravinaDbPoco>> DajDietetickePotravinyAsync(Expression<Func<DietetickaPotravinaDbPoco, bool>> predicate = null)
        {
            return await GetDbPocoList<DietetickaPotravinaDbPoco>(predicate).ConfigureAwait(false);
        }

        /// <summary>
        /// Typed wrapper over GetDbPocoList with the same null-predicate rule.
        /// </summary>
        public async Task<IList<ZdravotnickaPomockaDbPoco>> DajZdravotnickePomockyAsync(Expression<Func<ZdravotnickaPomockaDbPoco, bool>> predicate = null)
        {
            return await GetDbPocoList<ZdravotnickaPomockaDbPoco>(predicate).ConfigureAwait(false);
        }

        /// <summary>
        /// Raw access to the conversion rows with a caller-supplied filter. No version fallback or
        /// logging applies here.
        /// </summary>
        public async Task<IList<CodingSchemeConversion>> DajCiselnikKonverziaAsync(
            Expression<Func<CodingSchemeConversion, bool>> predicate = null)
        {
            return await GetDbPocoList<CodingSchemeConversion>(predicate).ConfigureAwait(false);
        }
        #endregion
    }
}
