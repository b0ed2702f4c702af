using JetBrains.Annotations;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Smer radenia výsledkov vyhľadávania (v pacientskom sumári podľa dátumu vzniku/akútnosti).
    /// </summary>
    [PublicAPI]
    public enum TypRadenia
    {
        Vzostupne,
        Zostupne,
        VzostupneDatumVznikuAkutnosti = Vzostupne,
        ZostupneDatumVznikuAkutnosti = Zostupne
    }
}
