/*
 * Per-item result for an unavailability: an error code and text, with its numeric and external
 * ids.
 */
namespace SelroLor.EHealth.Api
{
    public class SpracovanaNedostupnost
    {
        public string KodChyby { get; set; }

        public string PopisChyby { get; set; }

        public int IdNedostupnosti { get; set; }

        public string ExterneId { get; set; }
    }
}
