/*
 * Turns the event-based eHealth client call that fetches an exam record into an awaitable task.
 * GetExamAsync builds the request from the record's external id, the patient's JRUZ id and an
 * optional access reason. It then passes EapToTap delegates that start the call, subscribe and
 * unsubscribe the completion handler, wrap a callback as that handler type, and take the Response
 * from the event arguments.
 */
using System;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Bl.Utils;

namespace SelroLor.EHealth.Bl.Exam
{
    /// <summary>
    /// Contains utility functions for directly calling client methods and resolving them as Task and Task&lt;TResult&gt;.
    /// </summary>
    public static class EHealthClientExtensions
    {
        public static async Task<DajZaznamOVysetreniVystup> GetExamAsync(this EHealthClient client,
            JruzExtId extId, string patientJruzIdValue, JruzCodingSchemeEntry? accessReason = null)
        {
            // The patient id string is wrapped by JruzEntity.PrZs before it is sent, and
            // accessReason stays null when the caller gives none.
            var input = new DajZaznamOVysetreniVstup()
            {
                DovodPristupu = accessReason,
                IdVysetrenia = extId,
                IdPrZs = JruzEntity.PrZs(patientJruzIdValue),
            };

            DajZaznamOVysetreniVystup response = await EapToTap<DajZaznamOVysetreniVystup>
                .EhCallAsync<EHealthClient, EHealthClient.DajZaznamOVysetreniCompletedHandler>(
                client,
                e => e.Response,
                (c, userData) => c.DajZaznamOVysetreniAsync(input, userData),
                (c, handler) => c.DajZaznamOVysetreniCompleted += handler,
                (c, handler) => c.DajZaznamOVysetreniCompleted -= handler,
                handler => new EHealthClient.DajZaznamOVysetreniCompletedHandler(handler),
                null);
            return response;
        }
    }
}
