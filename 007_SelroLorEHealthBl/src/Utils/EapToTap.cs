using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.EHealth.Events;

namespace SelroLor.EHealth.Bl.Utils
{
    /// <summary>
    /// The static dictionaries exist once per result type and are shared by every call and client
    /// of that type.
    /// </summary>
    public static class EapToTap<TResult>
    {
        // Dictionaries of task completions; these allow us to map
        // a message id to a particular task.
        private static readonly IDictionary<Guid, TaskCompletionSource<TResult>> _ehTasks =
            new Dictionary<Guid, TaskCompletionSource<TResult>>();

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
            // The handler is assigned first so the closure can remove itself after completion.
            handler = eventHandlerFactory((sender, e) =>
            {
                // Extract the message id and ensure that it matches the task
                // we created

                if (!(e is RequestCompletedEventArgs<TResult> checkCast))
                {
                    return;
                }

                var messageId = checkCast.MessageId;
                // Completions for other message ids, including calls made by other handlers
                // attached to the same event, are ignored here.
                if (!_ehTasks.ContainsKey(messageId))
                {
                    return;
                }

                var tcs = _ehTasks[messageId];
                try
                {
                    // Set the result of success/failure/reraiseFail

                    if (e.HasError)
                    {
                        // Error takes precedence over cancellation.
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
                    // Cleanup
                    _ehTasks.Remove(messageId);
                    // Handler removal runs even when resultSelector throws, so the handler never
                    // stays attached after its message completes.
                    removeEventHandler(client, handler);
                }
            });
            // The handler is attached before the call starts so no completion event is missed.
            addEventHandler(client, handler);

            // Start the async operation.
            var messageId1 = clientCall(client, userData);
            var tcs1 = new TaskCompletionSource<TResult>();

            // The task source is registered only after clientCall returns; an event raised
            // synchronously inside the call finds no entry and is dropped, leaving the task
            // pending.
            _ehTasks[messageId1] = tcs1;
            return tcs1.Task;
        }

        public static Task<RequestCompletedEventArgs<TResult>> EhQueueableCallAsync<EHealthClient, TEventHandler>(
            EHealthClient client, Func<EHealthClient, object, Guid> clientCall,
            Action<EHealthClient, TEventHandler> addEventHandler,
            Action<EHealthClient, TEventHandler> removeEventHandler, 
            Func<Action<EHealthClient, RequestCompletedEventArgs<TResult>>, TEventHandler> eventHandlerFactory,
            object userData = null)
        {
            var handler = default(TEventHandler);
            handler = eventHandlerFactory((sender, e) =>
            {
                // Extract the item and ensure that it matches the task
                // we created
                var messageId = e.MessageId;
                // Errors are not turned into faulted tasks here; the caller inspects the returned
                // event args, including queue flags.
                if (!_ehQueueableTasks.ContainsKey(messageId))
                {
                    return;
                }

                var queueableCompletionSource = _ehQueueableTasks[messageId];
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
                    // Cleanup
                    _ehQueueableTasks.Remove(messageId);
                    removeEventHandler(client, handler);
                }
            });
            addEventHandler(client, handler);

            // Start the async operation.
            var messageId1 = clientCall(client, userData);
            var queueableTaskComplection = new TaskCompletionSource<RequestCompletedEventArgs<TResult>>();
            _ehQueueableTasks[messageId1] = queueableTaskComplection;
            return queueableTaskComplection.Task;
        }
    }
}
