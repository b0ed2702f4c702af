/*
 * Bundles an email, a kluc string and a SablonaReceptov into one request; the constructor stores
 * all three unchecked.
 */
namespace LekarOnlineRest.Model
{
    public class OdoslaniePozvankyRequest
    {
        public string email { get; set; }
        public string kluc { get; set; }
        public SablonaReceptov sablona { get; set; }

        public OdoslaniePozvankyRequest(string email, string kluc, SablonaReceptov sablona)
        {
            this.email = email;
            this.kluc = kluc;
            this.sablona = sablona;
        }
    }
}
