using System;
using System.Runtime.Serialization;

namespace SelroLor.Utils.CapitationParser
{
    /// <summary>
    /// Transfer file entry line only with interesting information.
    /// Can be used for exporting parsed dataset to hardcopy.
    /// </summary>
    /// <remarks>Instances can be used instead of DataContract as well as strongly typed DataSet</remarks>
    public class DoveraTransfersCsvEntry
    {
        #region Properties

        /// <summary>
        /// Patient birth number
        /// </summary>
        [DataMember(Name = "rodnecislo")]
        public string BirthNumber { get; set; }

        /// <summary>
        /// Patient first name
        /// </summary>
        [DataMember(Name = "meno")]
        public string FirstName { get; set; }

        /// <summary>
        /// Patient latsName
        /// </summary>
        [DataMember(Name = "priezvisko")]
        public string LastName { get; set; }

        /// <summary>
        /// Insurance end date
        /// </summary>
        [DataMember(Name = "datumukonceniaPV")]
        public DateTime InsuranceEndDate { get; set; }

        /// <summary>
        /// Code of new health insurance provider
        /// </summary>
        [DataMember(Name = "nasledujucaZPKod")]
        public string NextHealthInsuranceCompanyCode { get; set; }

        #endregion
    }
}
