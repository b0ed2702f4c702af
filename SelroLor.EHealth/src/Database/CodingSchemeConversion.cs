/*
 * Maps rows of the CiselnikKonverzia table through ServiceStack aliases. Each row pairs a
 * code-list item, keyed by OID, value and version, with its IsPzsId and IsPzsSkratka columns.
 */
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
    [Alias("CiselnikKonverzia")]
    public class CodingSchemeConversion
    {
        [Alias("cisOid")]
        public string Oid { get; set; }

        [Alias("cisJruzId")]
        public string Value { get; set; }

        [Alias("cisJruzSkratka")]
        public string Abbreviation { get; set; }

        [Alias("cisJruzDisplayName")]
        public string DisplayName { get; set; }

        [Alias("cisJruzPopis")]
        public string Description { get; set; }

        [Alias("cisJruzVersion")]
        public int Version { get; set; }
        
        /// <summary>
        /// Here the property names and column names differ: IsPzsId reads the cisWinAmbId column.
        /// </summary>
        [Alias("cisWinAmbId")]
        public string IsPzsId { get; set; }

        [Alias("cisWinAmbSkratka")]
        public string IsPzsSkratka { get; set; }
    }
}
