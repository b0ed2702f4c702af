/*
 * Maps units of measure to eleven-digit codes that all begin with 000200. The codes are kept as
 * strings so that their leading zeros are preserved.
 */
namespace SelroLor.EHealth
{
    public class MernaJednotkaJruzValueConstants
    {
        public const string Den = "00020881892";
        public const string Gram = "00020097010";
        public const string Kilogram = "00020097028";
        public const string MilimeterHg = "00020805016";
        public const string PcsPerMinute = "00020882171";
        public const string Deciliter = "00020097077";
        public const string Kus = "00020097044";
        public const string Centimeter = "00020805057";
        public const string MernaJednotkaNeznamaHodnota = "00020096988"; // kod Nezname, merna jednotka MJ2SZV-UI
    }
}
