/*
 * Row class for the Lieky table. Each [Alias] ties a property to its column, so renaming a
 * property keeps the mapping, while changing an alias changes which column is read. Coded values
 * come as a pair of value and version, such as JruzAtc with JruzAtcVer.
 */
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
    [Alias("Lieky")]
    public class LiekDbPoco
    {
        [Alias("lieJruzId")]
        public string JruzId { get; set; }

        /// <summary>
        /// A nullable bool, so null marks an empty column, which is distinct from false.
        /// </summary>
        [Alias("lieJruzRegistrovany")]
        public bool? JruzRegistrovany { get; set; }

        [Alias("lieJruzGenerickaPreskripcia")]
        public bool? JruzGenerickaPreskripcia { get; set; }

        [Alias("lieJruzNazov")]
        public string JruzNazov { get; set; }

        [Alias("lieJruzDoplnokNazvu")]
        public string JruzDoplnokNazvu { get; set; }

        [Alias("lieJruzSuklKod")]
        public string JruzSuklKod { get; set; }

        /// <summary>
        /// Nullable, so a missing validity length stays null instead of reading as zero.
        /// </summary>
        [Alias("lieJruzDlzkaPlatnostiReceptu")]
        public int? JruzDlzkaPlatnostiReceptu { get; set; }

        [Alias("lieJruzAtc")]
        public string JruzAtc { get; set; }

        [Alias("lieJruzAtcVer")]
        public int? JruzAtcVer { get; set; }

        [Alias("lieJruzCestaPodania")]
        public string JruzCestaPodania { get; set; }

        [Alias("lieJruzCestaPodaniaVer")]
        public int? JruzCestaPodaniaVer { get; set; }

        /// <summary>
        /// Dose, strength and package size each use three nullable columns: a double value, a unit
        /// code and that unit code's version.
        /// </summary>
        [Alias("lieJruzJednDavkaHodn")]
        public double? JruzJednDavkaHodn { get; set; }

        [Alias("lieJruzJednDavkaUnits")]
        public string JruzJednDavkaUnits { get; set; }

        [Alias("lieJruzJednDavkaUnitsVer")]
        public int? JruzJednDavkaUnitsVer { get; set; }

        [Alias("lieJruzLiekovaForma")]
        public string JruzLiekovaForma { get; set; }

        [Alias("lieJruzLiekovaFormaVer")]
        public int? JruzLiekovaFormaVer { get; set; }

        [Alias("lieJruzSilaHodn")]
        public double? JruzSilaHodn { get; set; }

        [Alias("lieJruzSilaUnits")]
        public string JruzSilaUnits { get; set; }

        [Alias("lieJruzSilaUnitsVer")]
        public int? JruzSilaUnitsVer { get; set; }

        [Alias("lieJruzVelkostBaleniaHodn")]
        public double? JruzVelkostBaleniaHodn { get; set; }

        [Alias("lieJruzVelkostBaleniaUnits")]
        public string JruzVelkostBaleniaUnits { get; set; }

        [Alias("lieJruzVelkostBaleniaUnitsVer")]
        public int? JruzVelkostBaleniaUnitsVer { get; set; }

        /// <summary>
        /// These last three columns have no lieJruz prefix. Atc is stored apart from JruzAtc.
        /// </summary>
        [Alias("lieWinAmbId")]
        public string WinAmbId { get; set; }

        [Alias("lieAtc")]
        public string Atc { get; set; }

        [Alias("lieNazovXmlSuboru")]
        public string NazovXmlSuboru { get; set; }
    }
}
