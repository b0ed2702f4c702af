/*
 * Row class for the ZdravotnickePomocky table, mapping each property to its zdp-prefixed column
 * through ServiceStack aliases.
 */
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
    [Alias("ZdravotnickePomocky")]
    public class ZdravotnickaPomockaDbPoco
    {
        [Alias("zdpJruzId")]
        public string JruzId { get; set; }

        [Alias("zdpNazov")]
        public string Nazov { get; set; }

        [Alias("zdpDoplnokNazvu")]
        public string DoplnokNazvu { get; set; }

        [Alias("zdpSuklKod")]
        public string SuklKod { get; set; }

        /// <summary>
        /// Nullable, so a row with no stored validity length yields null rather than zero.
        /// </summary>
        [Alias("zdpDlzkaPlatnostiReceptu")]
        public int? DlzkaPlatnostiReceptu { get; set; }

        [Alias("zdpWinAmbId")]
        public string WinAmbId { get; set; }
    }
}
