using System.Runtime.Serialization;

namespace SelroLor.Utils.CapitationParser
{
    /// <summary>
    /// Transfer file entry line only with interesting information.
    /// Can be used for exporting parsed dataset to hardcopy.
    /// </summary>
    /// <remarks>Instances can be used instead of DataContract as well as strongly typed DataSet</remarks>
    internal class DoveraCsvEntry
    {
        #region Properties

        /// <summary>
        /// Patient first name
        /// </summary>
        [DataMember(Name = "PoistenecMeno")]
        public string FirstName { get; set; }

        /// <summary>
        /// Patient latsName
        /// </summary>
        [DataMember(Name = "PoistenecPriezvisko")]
        public string LastName { get; set; }

        /// <summary>
        /// Patien birth number
        /// </summary>
        [DataMember(Name = "PoistenecRC")]
        public string BirthNumber { get; set; }

        /// <summary>
        /// Stav
        /// </summary>
        [DataMember(Name = "Stav")]
        public string State { get; set; }

        #endregion
    }
}
