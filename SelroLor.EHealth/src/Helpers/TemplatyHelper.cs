namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Šablóny (archetypy) zápisov: identifikátor šablóny bez koncovej lomky (uzol sa pripája ako
    /// "/atNNNN") a meno, ktoré sa zapisuje do name zápisu.
    /// </summary>
    internal static class TemplatyHelper
    {
        internal static class ZdravotnyProblem
        {
            public const string TemplateId = "CEN-EN13606-ENTRY.Zdravotny_problem.v2";
            public const string Name = "Zdravotný problém";
        }

        internal static class PouzivanaZdravotnickaPomocka
        {
            public const string TemplateId = "CEN-EN13606-ENTRY.Pouzivana_zdravotnicka_pomocka.v2";
            public const string Name = "Používaná zdravotnícka pomôcka";
        }

        internal static class Diagnoza
        {
            public const string TemplateId = "CEN-EN13606-CLUSTER.Diagnoza.v1";
            public const string Name = "Diagnóza";
        }
    }
}
