/*
 * Holds insurance company codes as string constants, one per company name.
 */
namespace SelroLor.Utils.CapitationParser
{
    internal static class InsuranceCompanyCodes
    {
        public const string Dovera = "24";
        public const string Vszp = "25";
        public const string Union = "27";
    }
}
