/*
 * Adapts components that follow the event-based asynchronous pattern to tasks. Each method creates
 * a TaskCompletionSource, builds an event handler through the caller's factory, attaches it,
 * starts the operation with the completion source as its user state and returns the task. The
 * handler acts only on completion events whose UserState is that same completion source, so other
 * operations completing on the same object are ignored. It then sets the task's outcome and
 * detaches itself in a finally block. Attaching comes before the start, so a completion raised
 * during the start call is not missed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    public static class EapToTap<TResult>
    {
        /// <summary>
        /// A completion with Error set faults the task with that exception, Cancelled cancels it,
        /// and otherwise resultSelector turns the event arguments into the result. Error is tested
        /// first, so an event with both set faults the task.
        /// </summary>
        public static Task<TResult> CallAsync<TObject, TEventHandler, TEventArgs>(
            TObject obj,
            Func<TEventArgs, TResult> resultSelector,
            Action<TObject, object> eapFunction,
            Action<TObject, TEventHandler> addEventHandler,
            Action<TObject, TEventHandler> removeEventHandler,
            Func<Action<TObject, TEventArgs>, TEventHandler> eventHandlerFactory)
            where TEventArgs : AsyncCompletedEventArgs
        {
            var tcs = new TaskCompletionSource<TResult>();
            // Declared before assignment so the lambda can capture the variable and remove the
            // finished handler through it.
            var handler = default(TEventHandler);
            handler = eventHandlerFactory((sender, eventArgs) =>
            {
                if (!ReferenceEquals(eventArgs.UserState, tcs))
                {
                    return;
                }
                var localTcs = (TaskCompletionSource<TResult>)eventArgs.UserState;
                try
                {
                    if (eventArgs.Error != null)
                    {
                        localTcs.SetException(eventArgs.Error);
                    }
                    else if (eventArgs.Cancelled)
                    {
                        localTcs.SetCanceled();
                    }
                    else
                    {
                        localTcs.SetResult(resultSelector(eventArgs));
                    }
                }
                finally
                {
                    // Runs even when resultSelector throws, so the handler is removed after its
                    // one matching event. Such an exception still propagates out of the handler to
                    // the code that raised the event.
                    removeEventHandler(obj, handler);
                }
            });

            addEventHandler(obj, handler);
            eapFunction(obj, tcs);
            return tcs.Task;
        }

        /// <summary>
        /// Error is not inspected, so a failed operation still completes the task with its event
        /// arguments and the caller reads Error from them. Only cancellation gives a cancelled
        /// task.
        /// </summary>
        public static Task<AsyncCompletedEventArgs> CallWithoutExceptionAsync<TObject, TEventHandler>(
            TObject obj,
            Action<TObject, object> eapFunction,
            Action<TObject, TEventHandler> addEventHandler,
            Action<TObject, TEventHandler> removeEventHandler,
            Func<Action<TObject, AsyncCompletedEventArgs>, TEventHandler> eventHandlerFactory)
        {
            var tcs = new TaskCompletionSource<AsyncCompletedEventArgs>();
            var handler = default(TEventHandler);
            handler = eventHandlerFactory((sender, eventArgs) =>
            {
                if (!ReferenceEquals(eventArgs.UserState, tcs))
                {
                    return;
                }
                var localTcs = (TaskCompletionSource<AsyncCompletedEventArgs>)eventArgs.UserState;
                try
                {
                    if (eventArgs.Cancelled)
                    {
                        localTcs.SetCanceled();
                    }
                    else
                    {
                        localTcs.SetResult(eventArgs);
                    }
                }
                finally
                {
                    removeEventHandler(obj, handler);
                }
            });

            addEventHandler(obj, handler);
            eapFunction(obj, tcs);
            return tcs.Task;
        }

        /// <summary>
        /// Returns a plain Task whose result, the selector's value, is stored as object. The
        /// handler factory receives a delegate typed for an object sender.
        /// </summary>
        public static Task CallAsync<TObject, TEventHandler, TEventArgs>(
                 TObject obj,
                 Func<TEventArgs, TResult> resultSelector,
                 Action<TObject, object> eapAction,
                 Action<TObject, TEventHandler> addEventHandler,
                 Action<TObject, TEventHandler> removeEventHandler,
                 Func<Action<object, TEventArgs>, TEventHandler> eventHandlerFactory)
            where TEventArgs : AsyncCompletedEventArgs
        {
            var tcs = new TaskCompletionSource<object>();
            TEventHandler handler = default(TEventHandler);
            handler = eventHandlerFactory((sender, eventArgs) =>
            {
                if (!ReferenceEquals(eventArgs.UserState, tcs))
                {
                    return;
                }
                var localTcs = (TaskCompletionSource<object>)eventArgs.UserState;

                try
                {
                    if (eventArgs.Error != null)
                    {
                        localTcs.SetException(eventArgs.Error);
                    }
                    else if (eventArgs.Cancelled)
                    {
                        localTcs.SetCanceled();
                    }
                    else
                    {
                        localTcs.SetResult(resultSelector(eventArgs));
                    }
                }
                finally
                {
                    removeEventHandler(obj, handler);
                }
            });
            addEventHandler(obj, handler);
            eapAction(obj, tcs);
            return tcs.Task;
        }
    }
}
