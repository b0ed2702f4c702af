using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Vstupné parametre a regióny, ktoré vracajú výsledky po stránkach.
    /// </summary>
    public interface IHasPaging
    {
        Strankovanie Strankovanie { get; set; }
    }
}
