/*
 * Collapses a completed request's error, queue and from-queue flags into one UI send state for
 * display.
 */
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui
{
    public static class Extensions
    {
        /// <summary>
        /// Vypočíta enum <see cref="EHealthSendState" /> ako súhrn 
        /// <see cref="RequestCompletedEventArgs{T}.HasError"/>,
        /// <see cref="RequestCompletedEventArgs{T}.IsQueued"/> a
        /// <see cref="RequestCompletedEventArgs{T}.RunsFromQueue"/>.
        /// </summary>
        [System.Obsolete("Nepoužívať.\nMomentálne použité len pri očkovaniach, aj tam to časom chceme odstrániť.")]
        public static EHealthSendState GetUiEHealthSendState<T>(this RequestCompletedEventArgs<T> e)
        {
            // The error flag is checked first, so without an error the result is Ok whatever the
            // queue flags say. With an error, IsQueued outranks RunsFromQueue: HasError=true,
            // IsQueued=true, RunsFromQueue=true gives Queued.
            return !e.HasError
                ? EHealthSendState.Ok
                : e.IsQueued
                    ? EHealthSendState.Queued
                    : e.RunsFromQueue
                        ? EHealthSendState.SendingFromQueueError
                        : EHealthSendState.SendingError;
        }
    }
}
