/*
 * Extends the eHealth client with an awaitable lookup of a patient's JRUZ identifier by birth
 * number. It wraps the client's event-based call through EapToTap and unwraps the identifier from
 * the response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Utils;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Bl
{
    public static class EHealthClientExtensions
    {
        public static async Task<JruzEntity> GetPatientJruzIdAsync(this EHealthClient client, string birthNumber)
        {
            var response = await EapToTap<DajJruzIdentifikatorVystup>.EhCallAsync<EHealthClient, EHealthClient.DajJruzIdentifikatorCompletedHandler>(client, e => e.Response,
                    (c, userData) => c.DajJruzIdentifikatorPrZsAsync(new BirthNumber(birthNumber, false), userData),
                    (c, handler) => c.DajJruzIdentifikatorCompleted += handler,
                    (c, handler) => c.DajJruzIdentifikatorCompleted -= handler,
                    handler => (c, e) => handler(c, e))
                ;
            // Identifikator is nullable, so a response without one gives the default JruzEntity
            // value instead of an exception.
            return response.Identifikator.GetValueOrDefault();
        }
    }
}
