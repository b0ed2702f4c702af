using System;

namespace SelroLor.Utils.CapitationParser
{
    /// <summary>
    /// Transfer file entry line only with interesting information.
    /// Can be used for exporting parsed dataset to hardcopy.
    /// </summary>
    /// <remarks>Instances can be used instead of DataContract as well as strongly typed DataSet</remarks>
    public class TransfersFileEntry
    {
        /// <summary>
        /// Patient first name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Patient latsName
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Patient birth number
        /// </summary>
        public string BirthNumber { get; set; }

        /// <summary>
        /// Insurance end date
        /// </summary>
        public DateTime InsuranceEndDate { get; set; }

        /// <summary>
        /// Code of current health insurance provider
        /// </summary>
        public string PreviousInsuranceCompanyCode { get; set; }

        /// <summary>
        /// Code of new health insurance provider
        /// </summary>
        public string NextInsuranceCompanyCode { get; set; }
    }
}
