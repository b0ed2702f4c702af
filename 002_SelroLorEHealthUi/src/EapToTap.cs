using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui
{
    /// <summary>
    /// Pomocna staticka trieda na konverziu volania event handled based async na task based async
    /// </summary>
    /// <typeparam name="TResult">The type of result</typeparam>
    public static class EapToTap<TResult>
    {
        /// <summary>
        /// Pending tasks keyed by the Guid the client returns per request; static per TResult and
        /// not locked, so access is expected from one thread.
        /// </summary>
        private static readonly IDictionary<Guid, TaskCompletionSource<TResult>> _ehTasks
            = new Dictionary<Guid, TaskCompletionSource<TResult>>();

        private static readonly IDictionary<Guid, TaskCompletionSource<Events.RequestCompletedEventArgs<TResult>>> _ehQueueableTasks
            = new Dictionary<Guid, TaskCompletionSource<Events.RequestCompletedEventArgs<TResult>>>();

        /// <summary>
        /// Zabali event handled based async na task based async
        /// </summary>
        /// <typeparam name="EHealthClient">The client type</typeparam>
        /// <typeparam name="TEventHandler">The event handler type</typeparam>
        /// <param name="client">he client</param>
        /// <param name="resultSelector">This is a function that selects result from call completed event arggs</param>
        /// <param name="clientCall">This is a function calls concrete client method. The userData is parameter for client method</param>
        /// <param name="addEventHandler">Adds event handler to event</param>
        /// <param name="removeEventHandler">Removes event hander from event</param>
        /// <param name="eventHandlerFactory">Constructs event handler from completed handler. This is a function</param>
        /// <param name="userData">userData is a paramater for call client method in this case</param>
        /// <returns></returns>
        public static Task<TResult> EhCallAsync<EHealthClient, TEventHandler>(
            EHealthClient client, //EHealth client,
            Func<Events.RequestCompletedEventArgs<TResult>, TResult> resultSelector, //This is a function that selects result from call completed event arggs
            Func<EHealthClient, object, Guid> clientCall, //This is a function calls concrete client method. The userData is parameter for client method
            Action<EHealthClient, TEventHandler> addEventHandler, //Adds event handler to event,
            Action<EHealthClient, TEventHandler> removeEventHandler, //Removes event hander from event,
            Func<Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>>, TEventHandler> eventHandlerFactory, //Constructs event handler from completed handler. This is a function
            object userData = null) //userData is a paramater for call client method in this case
        {
            TEventHandler handler = default(TEventHandler);

            Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>> completed
              = (sender, e) =>
              {
                  var id = (Guid)e.MessageId;
                  // Completions for requests not started through this wrapper, or already
                  // finished, are ignored.
                  if (!_ehTasks.ContainsKey(id))
                  {
                      return;
                  }
                  var tcs = _ehTasks[id];

                  try
                  {
                      if (e.HasError)
                      {
                          // Error takes precedence over Cancelled when both are set.
                          tcs.SetException(e.Error);
                      }
                      else
                      if (e.Cancelled)
                      {
                          tcs.SetCanceled();
                      }
                      else
                      {
                          var result = resultSelector.Invoke(e);
                          tcs.SetResult(result);
                      }
                  }
                  finally
                  {
                      // Cleanup runs even if resultSelector throws, but such an exception escapes
                      // the event handler and the task never completes.
                      _ehTasks.Remove(id);
                      // Each call registers its own handler, which removes itself on its request's
                      // completion; handlers for other ids stay attached.
                      removeEventHandler(client, handler);
                  }

              };

            handler = eventHandlerFactory(completed);
            addEventHandler(client, handler);

            // The task is registered only after clientCall returns its id, so a completion raised
            // synchronously inside clientCall finds no entry and the task never completes.
            var clientCallResult = clientCall(client, userData);
            var tcs = new TaskCompletionSource<TResult>();
            _ehTasks[clientCallResult] = tcs;

            return tcs.Task;
        }

        /// <summary>
        /// Zabali event handled based async na task based async. Preto,
        /// aby metoda mohla byt zaradena do fronty spustania aj bez #
        /// spustenia, musi vratit task typu RequestCompletedEventArgs,
        /// a obsah tohto tasku musi byt predany consumerovi cez # 
        /// event.
        /// </summary>
        /// <typeparam name="EHealthClient">The client type</typeparam>
        /// <typeparam name="TEventHandler">The event handler type</typeparam>
        /// <param name="client">he client</param>
        /// <param name="clientCall">This is a function calls concrete client method. The userData is parameter for client method</param>
        /// <param name="addEventHandler">Adds event handler to event</param>
        /// <param name="removeEventHandler">Removes event hander from event</param>
        /// <param name="eventHandlerFactory">Constructs event handler from completed handler. This is a function</param>
        /// <param name="userData">userData is a paramater for call client method in this case</param>
        /// <returns></returns>
       public static Task<Events.RequestCompletedEventArgs<TResult>> EhQueueableCallAsync<EHealthClient, TEventHandler>(
            EHealthClient client, //EHealth client,
            Func<EHealthClient, object, Guid> clientCall, //This is a function calls concrete client method. The userData is parameter for client method
            Action<EHealthClient, TEventHandler> addEventHandler, //Adds event handler to event,
            Action<EHealthClient, TEventHandler> removeEventHandler, //Removes event hander from event,
            Func<Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>>, TEventHandler> eventHandlerFactory, //Constructs event handler from completed handler. This is a function
            object userData = null) //userData is a paramater for call client method in this case
        {
            TEventHandler handler = default(TEventHandler);

            Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>> completed
              = (sender, e) =>
              {
                  var id = (Guid)e.MessageId;
                  if (!_ehQueueableTasks.ContainsKey(id))
                  {
                      return;
                  }
                  var tcs = _ehQueueableTasks[id];

                  try
                  {
                      // Errors are not turned into faults here; the event args are passed on whole
                      // so the consumer inspects HasError itself.
                      if (e.Cancelled)
                      { tcs.SetCanceled(); }
                      else
                      { tcs.SetResult(e); }
                  }
                  finally
                  {
                      _ehQueueableTasks.Remove(id);
                      removeEventHandler(client, handler);
                  }

              };

            handler = eventHandlerFactory(completed);
            addEventHandler(client, handler);

            var clientCallResult = clientCall(client, userData);
            var tcs = new TaskCompletionSource<Events.RequestCompletedEventArgs<TResult>>();
            _ehQueueableTasks[clientCallResult] = tcs;

            return tcs.Task;
        }

    }
}
