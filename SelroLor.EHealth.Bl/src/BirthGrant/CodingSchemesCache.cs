/*
 * Keeps coding-scheme entries per oid in one static dictionary shared by all callers. The async
 * getter returns a cached collection when one exists; otherwise it loads the entries through
 * EHealthClient, maps each to a Jcse and stores the result with SetCache.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal;

namespace SelroLor.EHealth.Bl.BirthGrant
{
    public class CodingSchemesCache
    {
        private static readonly Dictionary<string, ObservableCollection<Jcse>> _cachedCollections = new Dictionary<string, ObservableCollection<Jcse>>();

        internal static bool IsCached(string oid) => _cachedCollections.ContainsKey(oid);

        public static ObservableCollection<Jcse> GetCachedCollection(string oid)
        {
            // Returns null for an oid that is not cached yet instead of throwing.
            return !_cachedCollections.ContainsKey(oid) ? null : _cachedCollections[oid];
        }

        public static async Task<ObservableCollection<Jcse>> GetCachedCollectionAsync(EHealthClient client, string oid)
        {
            if (IsCached(oid))
                return GetCachedCollection(oid);

            // Reached only on a cache miss; a load that throws stores nothing, so the next call
            // tries again.
            IList<JruzCodingSchemeEntry> codingSchemeEntries = await client.CodingSchemeDataProvider.GetJruzCodingSchemeAsync(oid, 0);
            ObservableCollection<Jcse> coll = new ObservableCollection<Jcse>(codingSchemeEntries.Select(r => new Jcse()
            {
                Abbreviation = r.Abbreviation,
                Description = r.Description,
                DisplayName = r.DisplayName,
                Oid = r.Oid,
                SchemeName = r.SchemeName,
                Value = r.Value,
                Version = r.Version
            }));

            // Later calls with the same oid get this same collection instance, so changes to it
            // are seen by every caller; SetCache overwrites any existing entry.
            SetCache(coll, oid);
            return coll;
        }

        public static void SetCache(ObservableCollection<Jcse> collection, string oid) { _cachedCollections[oid] = collection; }
    }
}
