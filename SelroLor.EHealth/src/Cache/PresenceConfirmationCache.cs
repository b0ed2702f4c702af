/*
 * Caches a presence-confirmation string against a patient identifier.
 */
namespace SelroLor.EHealth.Cache
{
    public class PresenceConfirmationCache
    {
        public string PatientJruzId { get; set; }
        public string PresenceConfirmation { get; set; }
    }
}
