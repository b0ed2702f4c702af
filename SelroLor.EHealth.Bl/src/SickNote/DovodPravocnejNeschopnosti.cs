/*
 * Holds six named eleven-digit code strings as const fields, so any assembly that references them
 * embeds their values when it is compiled.
 */
namespace SelroLor.EHealth.Bl.SickNote
{
    public static class DovodPravocnejNeschopnosti
    {
        public const string Choroba = "02089917385";
        public const string ChorobaZPovolania = "02089917419";
        public const string KarantenneOpatrenie = "02089917393";
        public const string Uraz = "02089917401";
        public const string PracovnyUraz = "02089917427";
        public const string NeznamaHodnota = "02089917435";
    }
}
