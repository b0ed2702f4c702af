using System.Threading.Tasks;

namespace SelroLor.EHealth.Modules.SmartCard
{
    /// <summary>
    /// Zobrazí používateľovi XML dokument, ktorý sa má podpísať kartou ePZP, a vráti, či podpis povolil.
    /// </summary>
    public interface ISignXmlVisualizer
    {
        Task<bool> ShowDocumentAndGetResultAsync(string xmlDocument);
    }
}
