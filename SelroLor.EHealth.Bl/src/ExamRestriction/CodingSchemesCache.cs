/*
 * Keeps one process-wide dictionary of coding-scheme entry collections keyed by OID. The async
 * getter returns the stored collection when the OID is present; otherwise it asks the client's
 * coding-scheme provider for the rows, maps each one to a Jcse, stores the new collection and
 * returns it. The synchronous getter returns null for an unknown OID, and SetCache lets callers
 * replace an entry directly.
 */
using SelroLor.EHealth.Dal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  public class CodingSchemesCache
  {
    internal static bool IsCached(string oid) => _cachedCollections.ContainsKey(oid);

    public static ObservableCollection<Jcse> GetCachedCollection(string oid)
    {
      if (IsCached(oid))
      {
        return _cachedCollections[oid];
      }

      return null;
    }

    public static async Task<ObservableCollection<Jcse>> GetCachedCollectionAsync (EHealthClient client, string oid)
    {
      if (IsCached(oid))
      {
        // Presence is checked and then the collection is read again by key, so a second lookup is
        // made for the same OID.
        return GetCachedCollection(oid);
      }

      var kodovacieSchemyList = await client.CodingSchemeDataProvider.GetJruzCodingSchemeAsync(oid, 0);
      var kodovaciaSchemaJcse = new ObservableCollection<Jcse>(kodovacieSchemyList
        .Select(r => new Jcse
        {
          Abbreviation = r.Abbreviation,
          Description = r.Description,
          DisplayName = r.DisplayName,
          Oid = r.Oid,
          SchemeName = r.SchemeName,
          Value = r.Value,
          Version = r.Version
        })
      );

      SetCache(kodovaciaSchemaJcse, oid);
      return kodovaciaSchemaJcse;
    }

    public static void SetCache(ObservableCollection<Jcse> collection, string oid)
    {
      // Indexer assignment replaces an existing entry instead of throwing as Add would, so a later
      // load for the same OID wins.
      _cachedCollections[oid] = collection;
      return;
    }

    /// <summary>
    /// A plain Dictionary with no locking, shared by every caller in the process; nothing here ever
    /// removes an entry.
    /// </summary>
    private static readonly Dictionary<string, ObservableCollection<Jcse>> _cachedCollections = new Dictionary<string, ObservableCollection<Jcse>>();
  }
}
