/*
 * Identifies one unavailability to delete, carrying both its numeric id and its external id.
 */
namespace SelroLor.EHealth.Api
{
    public class NedostupnostNaZmazanie
    {
        public int IdNedostupnosti { get; set; }

        public string ExterneId { get; set; }
    }
}
