/*
 * Turns the eHealth client's event-based request methods into awaitable tasks matched by message
 * id. Each call subscribes a completion handler, starts the request to get its message id, then
 * registers a TaskCompletionSource under that id in a static dictionary shared by all calls with
 * the same TResult. The handler looks up the id, removes the entry, completes the task and
 * unsubscribes itself. Completions that arrive before the id is known are buffered per call and
 * matched right after the request starts. EhCallAsync gives the selected result or throws the
 * request error, while EhQueueableCallAsync returns the whole event args.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.EHealth.Events;

namespace SelroLor.EHealth.Bl.Utils
{
    public static class EapToTap<TResult>
    {
        // Dictionaries of task completions; these allow us to map
        // a message id to a particular task.
        private static readonly IDictionary<Guid, TaskCompletionSource<TResult>> _ehTasks =
            new Dictionary<Guid, TaskCompletionSource<TResult>>();

        /// <summary>
        /// Kept apart from _ehTasks and guarded by its own lock, so plain calls and queueable calls
        /// never see each other's entries.
        /// </summary>
        private static readonly IDictionary<Guid, TaskCompletionSource<RequestCompletedEventArgs<TResult>>>
            _ehQueueableTasks =
                new Dictionary<Guid, TaskCompletionSource<RequestCompletedEventArgs<TResult>>>();

        public static Task<TResult> EhCallAsync<EHealthClient, TEventHandler>(EHealthClient client,
            Func<RequestCompletedEventArgs<TResult>, TResult> resultSelector,
            Func<EHealthClient, object, Guid> clientCall,
            Action<EHealthClient, TEventHandler> addEventHandler,
            Action<EHealthClient, TEventHandler> removeEventHandler, 
            Func<Action<EHealthClient, RequestCompletedEventArgs<TResult>>, TEventHandler> eventHandlerFactory,
            object userData = null)
        {
            // Create a TaskCompletionSource to represent the operation
            var handler = default(TEventHandler);
            // Completions raised while the call is still starting (before its message id is
            // known) are kept here and matched once the call returns.
            var early = new List<RequestCompletedEventArgs<TResult>>();
            // Set under the _ehTasks lock once the message id is known; until then the handler
            // buffers every completion it receives in early.
            var started = false;

            // An error takes precedence over cancellation, and the handler is unsubscribed in
            // every branch, even if resultSelector throws.
            void Complete(RequestCompletedEventArgs<TResult> e, TaskCompletionSource<TResult> tcs)
            {
                try
                {
                    // Set the result of success/failure/reraiseFail

                    if (e.HasError)
                    {
                        tcs.SetException(e.Error);
                        return;
                    }

                    if (e.Cancelled)
                    {
                        tcs.SetCanceled();
                        return;
                    }

                    tcs.SetResult(resultSelector(e));
                }
                finally
                {
                    removeEventHandler(client, handler);
                }
            }

            handler = eventHandlerFactory((sender, e) =>
            {
                // Extract the message id and ensure that it matches the task
                // we created

                if (!(e is RequestCompletedEventArgs<TResult> checkCast))
                {
                    return;
                }

                var messageId = checkCast.MessageId;
                TaskCompletionSource<TResult> tcs;
                // The lock also guards started and early, so an event cannot fall between the
                // buffering check and the registration of the id.
                lock (_ehTasks)
                {
                    if (!started)
                    {
                        early.Add(checkCast);
                        return;
                    }

                    // The lookup uses the id alone in the shared dictionary, so whichever
                    // subscribed handler gets the event first takes and removes the entry. Later
                    // lookups for that id find nothing and return.
                    if (!_ehTasks.TryGetValue(messageId, out tcs))
                    {
                        return;
                    }

                    // Cleanup
                    _ehTasks.Remove(messageId);
                }

                // Complete runs outside the lock, so task continuations, which a default
                // TaskCompletionSource may run inline, do not execute while the lock is held.
                Complete(checkCast, tcs);
            });
            addEventHandler(client, handler);

            // Start the async operation.
            var messageId1 = clientCall(client, userData);
            var tcs1 = new TaskCompletionSource<TResult>();
            RequestCompletedEventArgs<TResult> completedEarly;
            lock (_ehTasks)
            {
                started = true;
                // Only a buffered completion with this call's id counts; buffered events for other
                // ids stay in early and are dropped with it.
                completedEarly = early.Find(x => x.MessageId == messageId1);
                if (completedEarly == null)
                {
                    // Registered only when nothing arrived early, so the same id is not completed
                    // by both the handler and this method.
                    _ehTasks[messageId1] = tcs1;
                }
            }

            if (completedEarly != null)
            {
                Complete(completedEarly, tcs1);
            }

            return tcs1.Task;
        }

        /// <summary>
        /// Uses the same matching as EhCallAsync, but a failed request also completes the task with
        /// its event args, so callers can inspect HasError and the queue flags themselves. Only
        /// cancellation ends the task in the canceled state.
        /// </summary>
        public static Task<RequestCompletedEventArgs<TResult>> EhQueueableCallAsync<EHealthClient, TEventHandler>(
            EHealthClient client, Func<EHealthClient, object, Guid> clientCall,
            Action<EHealthClient, TEventHandler> addEventHandler,
            Action<EHealthClient, TEventHandler> removeEventHandler, 
            Func<Action<EHealthClient, RequestCompletedEventArgs<TResult>>, TEventHandler> eventHandlerFactory,
            object userData = null)
        {
            var handler = default(TEventHandler);
            var early = new List<RequestCompletedEventArgs<TResult>>();
            var started = false;

            void Complete(RequestCompletedEventArgs<TResult> e, TaskCompletionSource<RequestCompletedEventArgs<TResult>> queueableCompletionSource)
            {
                try
                {
                    // Set the result of success/failure/reraiseFail
                    if (e.Cancelled)
                    {
                        queueableCompletionSource.SetCanceled();
                    }
                    else
                    {
                        queueableCompletionSource.SetResult(e);
                    }
                }
                finally
                {
                    removeEventHandler(client, handler);
                }
            }

            handler = eventHandlerFactory((sender, e) =>
            {
                // Extract the item and ensure that it matches the task
                // we created
                var messageId = e.MessageId;
                TaskCompletionSource<RequestCompletedEventArgs<TResult>> queueableCompletionSource;
                lock (_ehQueueableTasks)
                {
                    // A completion raised before the call returned its message id is kept until
                    // the id is known.
                    if (!started)
                    {
                        early.Add(e);
                        return;
                    }

                    if (!_ehQueueableTasks.TryGetValue(messageId, out queueableCompletionSource))
                    {
                        return;
                    }

                    // Cleanup
                    _ehQueueableTasks.Remove(messageId);
                }

                Complete(e, queueableCompletionSource);
            });
            addEventHandler(client, handler);

            // Start the async operation.
            var messageId1 = clientCall(client, userData);
            var queueableTaskComplection = new TaskCompletionSource<RequestCompletedEventArgs<TResult>>();
            RequestCompletedEventArgs<TResult> completedEarly;
            lock (_ehQueueableTasks)
            {
                started = true;
                completedEarly = early.Find(x => x.MessageId == messageId1);
                if (completedEarly == null)
                {
                    _ehQueueableTasks[messageId1] = queueableTaskComplection;
                }
            }

            if (completedEarly != null)
            {
                Complete(completedEarly, queueableTaskComplection);
            }

            return queueableTaskComplection.Task;
        }
    }
}
