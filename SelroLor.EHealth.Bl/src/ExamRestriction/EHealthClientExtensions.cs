/*
 * Exposes two event-based eHealth client operations on exam record restrictions as awaitable tasks
 * through EapToTap. Each call hands the helper the start call, which receives user data, the
 * lambdas that subscribe and unsubscribe its Completed event, and a factory that wraps a handler
 * in the client's delegate type. The search resolves to a projection of the completed arguments.
 * Setting a restriction uses the queueable variant with extra info data.
 */
using System;
using System.Threading.Tasks;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Bl.Utils;
using SelroLor.EHealth.Events;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
    public static class EHealthClientExtensions
    {
        public static async Task<VyhladajMojeRestrikcieZaznamovVystup> GetExamRestrictionsAsync(this EHealthClient client, VyhladajMojeRestrikcieZaznamovVstup input)
        {
            // e => e.Response makes the task resolve to the response object rather than to the
            // completed event arguments.
            var response = await EapToTap<VyhladajMojeRestrikcieZaznamovVystup>.EhCallAsync(
                client,
                e => e.Response,
                (c, userData) => c.VyhladajMojeRestrikcieZaznamovAsync(input, userData),
                (c, handler) => c.VyhladajMojeRestrikcieZaznamovCompleted += handler,
                (c, handler) => c.VyhladajMojeRestrikcieZaznamovCompleted -= handler,
                handler => new EHealthClient.VyhladajMojeRestrikcieZaznamovCompletedHandler(handler)
                );

            return response;
        }

        public static async Task<RequestCompletedEventArgs<NastavRestrikciuZaznamuVystup>> SendExamRestrictionAsync(
            this EHealthClient client, 
            NastavRestrikciuZaznamuVstup input,
            SetExamRestrictionInfoData infoData
        )
        {
            // Returns the whole RequestCompletedEventArgs instead of only the output, so the
            // caller receives the completion wrapper around the result.
            var response = await EapToTap<NastavRestrikciuZaznamuVystup>.EhQueueableCallAsync(
                client,
                (c, userData) => c.NastavRestrikciuZaznamuAsync(input, userData),
                (c, handler) => c.NastavRestrikciuZaznamuCompleted += handler,
                (c, handler) => c.NastavRestrikciuZaznamuCompleted -= handler,
                handler => new EHealthClient.NastavRestrikciuZaznamuCompletedHandler(handler),
                infoData
            );

            return response;
        }

    }
}
