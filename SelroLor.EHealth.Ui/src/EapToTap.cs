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
        private static readonly object _sync = new object();

        /// <summary>
        /// Pending tasks keyed by the Guid the client returns per request; static per TResult and
        /// guarded by _sync, because completions arrive on other threads.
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
            var tcs = new TaskCompletionSource<TResult>();
            // The completion can arrive (on another thread) before clientCall has returned the id;
            // such completions are kept here until this call knows its id.
            var early = new List<Events.RequestCompletedEventArgs<TResult>>();
            var registered = false;

            Action<Events.RequestCompletedEventArgs<TResult>> complete
              = e =>
              {
                  TaskCompletionSource<TResult> pending;
                  lock (_sync)
                  {
                      // Completions for requests not started through this wrapper, or already
                      // finished, are ignored.
                      if (!_ehTasks.TryGetValue(e.MessageId, out pending))
                      {
                          return;
                      }
                      _ehTasks.Remove(e.MessageId);
                  }

                  try
                  {
                      // Error takes precedence over Cancelled when both are set.
                      if (e.HasError)
                      {
                          pending.TrySetException(e.Error);
                      }
                      else
                      if (e.Cancelled)
                      {
                          pending.TrySetCanceled();
                      }
                      else
                      {
                          var result = resultSelector.Invoke(e);
                          pending.TrySetResult(result);
                      }
                  }
                  catch (Exception ex)
                  {
                      // A failing result selector fails the task instead of leaving it pending.
                      pending.TrySetException(ex);
                  }
                  finally
                  {
                      // Each call registers its own handler, which removes itself on its request's
                      // completion; handlers for other ids stay attached.
                      removeEventHandler(client, handler);
                  }
              };

            Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>> completed
              = (sender, e) =>
              {
                  lock (_sync)
                  {
                      if (!registered)
                      {
                          early.Add(e);
                          return;
                      }
                  }
                  complete(e);
              };

            handler = eventHandlerFactory(completed);
            addEventHandler(client, handler);

            var clientCallResult = clientCall(client, userData);
            Events.RequestCompletedEventArgs<TResult> earlyCompletion;
            lock (_sync)
            {
                _ehTasks[clientCallResult] = tcs;
                registered = true;
                earlyCompletion = early.Find(x => x.MessageId == clientCallResult);
            }
            if (earlyCompletion != null)
            {
                complete(earlyCompletion);
            }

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
            var tcs = new TaskCompletionSource<Events.RequestCompletedEventArgs<TResult>>();
            // As in EhCallAsync: completions that arrive before the id is known are kept here.
            var early = new List<Events.RequestCompletedEventArgs<TResult>>();
            var registered = false;

            Action<Events.RequestCompletedEventArgs<TResult>> complete
              = e =>
              {
                  TaskCompletionSource<Events.RequestCompletedEventArgs<TResult>> pending;
                  lock (_sync)
                  {
                      if (!_ehQueueableTasks.TryGetValue(e.MessageId, out pending))
                      {
                          return;
                      }
                      _ehQueueableTasks.Remove(e.MessageId);
                  }

                  try
                  {
                      // Errors are not turned into faults here; the event args are passed on whole
                      // so the consumer inspects HasError itself.
                      if (e.Cancelled)
                      { pending.TrySetCanceled(); }
                      else
                      { pending.TrySetResult(e); }
                  }
                  finally
                  {
                      removeEventHandler(client, handler);
                  }
              };

            Action<EHealthClient, Events.RequestCompletedEventArgs<TResult>> completed
              = (sender, e) =>
              {
                  lock (_sync)
                  {
                      if (!registered)
                      {
                          early.Add(e);
                          return;
                      }
                  }
                  complete(e);
              };

            handler = eventHandlerFactory(completed);
            addEventHandler(client, handler);

            var clientCallResult = clientCall(client, userData);
            Events.RequestCompletedEventArgs<TResult> earlyCompletion;
            lock (_sync)
            {
                _ehQueueableTasks[clientCallResult] = tcs;
                registered = true;
                earlyCompletion = early.Find(x => x.MessageId == clientCallResult);
            }
            if (earlyCompletion != null)
            {
                complete(earlyCompletion);
            }

            return tcs.Task;
        }

    }
}
