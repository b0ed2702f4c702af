using JetBrains.Annotations;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Spôsob zrušenia zápisu v pacientskom sumári: zneplatnenie (VER02) alebo storno (VER04).
    /// </summary>
    [PublicAPI]
    public enum TypZruseniaZaznamu
    {
        Zneplatnenie,
        Storno,
        /// <summary>Záznam je neplatný: to isté ako <see cref="Zneplatnenie"/>.</summary>
        Neplatny = Zneplatnenie,
        /// <summary>Zrušenie zdroja záznamu: to isté ako <see cref="Storno"/>.</summary>
        CancelSource = Storno
    }
}
