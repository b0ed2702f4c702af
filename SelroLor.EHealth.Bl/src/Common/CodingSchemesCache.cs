/*
 * Caches coding-scheme entry collections per OID in one process-wide static dictionary. The async
 * getter returns the cached collection when there is one; otherwise it loads rows from the data
 * provider, copies them into Jcse objects, stores the result and returns it. Callers get the
 * stored collection instance itself, so a change made by one caller is seen by the others.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Dal;

namespace SelroLor.EHealth.Bl.Common
{
    public class CodingSchemesCache
    {
        /// <summary>
        /// Shared by all callers for the life of the process; a null OID as key makes the
        /// dictionary throw.
        /// </summary>
        private static readonly Dictionary<string, ObservableCollection<Jcse>> _cachedCollections = new Dictionary<string, ObservableCollection<Jcse>>();

        internal static bool IsCached(string oid) => _cachedCollections.ContainsKey(oid);

        public static ObservableCollection<Jcse> GetCachedCollection(string oid)
        {
            return !_cachedCollections.ContainsKey(oid) ? null : _cachedCollections[oid];
        }

        public static async Task<ObservableCollection<Jcse>> GetCachedCollectionAsync(IEHealthCodingSchemeDataProvider codingSchemeDataProvider, string oid)
        {
            if (IsCached(oid))
            {
                return GetCachedCollection(oid);
            }

            var collectionApi = await codingSchemeDataProvider.GetJruzCodingSchemeAsync(oid);

            var collection = new ObservableCollection<Jcse>(collectionApi.Select(r => new Jcse
            {
                Abbreviation = r.Abbreviation,
                Description = r.Description,
                DisplayName = r.DisplayName,
                Oid = r.Oid,
                SchemeName = r.SchemeName,
                Value = r.Value,
                Version = r.Version
            }));

            SetCache(collection, oid);

            return collection;
        }

        public static void SetCache(ObservableCollection<Jcse> collection, string oid)
        {
            // Overwrites any collection already stored for the OID.
            _cachedCollections[oid] = collection;
        }
    }
}
