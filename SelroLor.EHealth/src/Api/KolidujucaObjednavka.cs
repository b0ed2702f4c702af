/*
 * Describes one order that collides with a calendar change: the error code and text, the order's
 * new state, and its numeric and external ids.
 */
namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Kolidujúca Objednávka
    /// </summary>
    public class KolidujucaObjednavka
    {
        public string KodChyby { get; set; }

        public string PopisChyby { get; set; }

        public StavObjednavky NovyStav { get; set; }

        public int IdObjednavky { get; set; }

        public string ExterneId { get; set; }
    }
}
