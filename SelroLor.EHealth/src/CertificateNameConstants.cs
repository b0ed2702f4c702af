/*
 * Holds certificate authority names as string constants: a production set and a pre-production
 * set, each with one root name and Authentication, Protection and Tech names for the R1-1 and R1-2
 * generations.
 */
namespace SelroLor.EHealth
{
    public class CertificateNameConstants
    {
        public const string RootCertProdR1 = "NCZI Root CA 1";
        public const string AuthCertProdR11 = "NCZI HPRO Authentication CA R1-1";
        public const string ProtCertProdR11 = "NCZI HPRO Protection CA R1-1";
        public const string TechCertProdR11 = "NCZI Tech CA R1-1";
        public const string AuthCertProdR12 = "NCZI HPRO Authentication CA R1-2";
        public const string ProtCertProdR12 = "NCZI HPRO Protection CA R1-2";
        public const string TechCertProdR12 = "NCZI Tech CA R1-2";

        /// <summary>
        /// The pre-production block mirrors the production block member for member. Each value adds
        /// the word "PreProd" and each name swaps Prod for PreProd, so the two sets pair up by
        /// name.
        /// </summary>
        public const string RootCertPreProdR1 = "NCZI PreProd Root CA 1";
        public const string AuthCertPreProdR11 = "NCZI PreProd HPRO Authentication CA R1-1";
        public const string ProtCertPreProdR11 = "NCZI PreProd HPRO Protection CA R1-1";
        public const string TechCertPreProdR11 = "NCZI PreProd Tech CA R1-1";
        public const string AuthCertPreProdR12 = "NCZI PreProd HPRO Authentication CA R1-2";
        public const string ProtCertPreProdR12 = "NCZI PreProd HPRO Protection CA R1-2";
        public const string TechCertPreProdR12 = "NCZI PreProd Tech CA R1-2";
    }
}
