/*
 * Wraps work in Task.Run with trace and error logging, and runs async delegates synchronously on
 * the calling thread. RunSync installs a private ExclusiveSynchronizationContext as the current
 * context and posts the delegate to it. It then pumps that context's queue on the calling thread
 * until the delegate's completion posts an end marker. Continuations that capture the current
 * context are queued back into the same loop, so they run on the blocked caller's thread. A
 * failure inside the delegate is passed to the loop through the shared InnerException property and
 * thrown to the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    /// <summary>
    /// Pomocna trieda pri vytvarani metod s prefixom Async.
    /// Zabezpecuje odchytenie vynimiek a jednotny sposob logovania vstupu, vystupu a chyb.
    /// </summary>
    public static class AsyncHelpers
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Logs a trace line on entry and on success. On any exception it logs the message and the
        /// full exception text at error level, then rethrows with throw, which keeps the original
        /// stack trace.
        /// </summary>
        public static async System.Threading.Tasks.Task<T> RunAsync<T>(T method, [CallerMemberName] string caller = null)
        {
            Logger?.Trace("RunAsync BEGIN");
            try
            {
                // ConfigureAwait(false) lets the rest of this method continue without the caller's
                // context, so the logging and return do not need that context to be free.
                T awaitedResult = await System.Threading.Tasks.Task.Run(() => method).ConfigureAwait(false);
                Logger?.Trace("caller END");
                return awaitedResult;
            }
            catch (Exception ex)
            {
                Logger?.Error("caller Exception: " + ex.Message);
                Logger?.Error("caller " + ex);
                Logger?.Trace("caller END");
                throw;
            }
        }

        /// <summary>
        /// Same logging and rethrow as the generic overload, for an Action that is queued to the
        /// thread pool and awaited.
        /// </summary>
        public static async System.Threading.Tasks.Task RunAsync(Action method, [CallerMemberName] string caller = null)
        {
            Logger?.Trace("RunAsync BEGIN");
            try
            {
                await System.Threading.Tasks.Task.Run(method).ConfigureAwait(false);
                Logger?.Trace("caller END");
            }
            catch (Exception ex)
            {
                Logger?.Error("caller Exception: " + ex.Message);
                Logger?.Error("caller " + ex.ToString());
                Logger?.Trace("caller END");
                throw;
            }
        }

        /// <summary>
        /// Metoda pre potreby debugovania
        /// </summary>
        private static void RunToCompletion(System.Threading.Tasks.Task t)
        {
        }

        /// <summary>
        /// Metoda pre potreby debugovania
        /// </summary>
        private static void Error(System.Threading.Tasks.Task t)
        {
        }

        /// <summary>
        /// A single-threaded message loop: Post queues callbacks from any thread, and
        /// BeginMessageLoop runs them one at a time on the thread that called it until the marker
        /// from EndMessageLoop runs.
        /// </summary>
        private class ExclusiveSynchronizationContext : SynchronizationContext
        {
            /// <summary>
            /// Only the marker callback sets this, and it runs on the loop thread.
            /// </summary>
            private bool _done;
            public Exception InnerException { get; set; }
            /// <summary>
            /// Auto-reset, so a Post that arrives between the loop's empty check and WaitOne leaves
            /// the event signalled, and the loop does not sleep through it.
            /// </summary>
            private readonly AutoResetEvent _workItemsWaiting = new AutoResetEvent(false);
            private readonly Queue<Tuple<SendOrPostCallback, object>> _items = new Queue<Tuple<SendOrPostCallback, object>>();

            /// <summary>
            /// A synchronous send would have to run on the loop thread while the sender waits,
            /// which this loop cannot do, so it is refused.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state)
            {
                throw new NotSupportedException("We cannot send to our same thread");
            }

            /// <summary>
            /// The lock guards the queue against concurrent posts from pool threads and the loop's
            /// dequeue. Set comes after the enqueue, so a woken loop finds the item.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                lock (_items)
                {
                    _items.Enqueue(Tuple.Create(d, state));
                }

                _workItemsWaiting.Set();
            }

            /// <summary>
            /// Ends the loop by queuing a callback instead of setting the flag directly, so items
            /// posted before it still run first.
            /// </summary>
            public void EndMessageLoop()
            {
                Post(_ => _done = true, null);
            }

            /// <summary>
            /// Each pass runs one queued item, waits on the event when the queue is empty, and
            /// stops after the marker sets _done. Example: a queue of [continuation, marker] runs
            /// the continuation, then the marker, then the loop test fails and the method returns.
            /// </summary>
            public void BeginMessageLoop()
            {
                while (!_done)
                {
                    Tuple<SendOrPostCallback, object> task = null;
                    lock (_items)
                    {
                        if (_items.Count > 0)
                        {
                            task = _items.Dequeue();
                        }
                    }
                    if (task != null)
                    {
                        task.Item1(task.Item2);
                        // Once the delegate has recorded a failure, the next completed callback
                        // makes the loop throw it wrapped in an AggregateException, which RunSync
                        // lets reach its caller.
                        if (InnerException != null) // the method threw an exeption
                        {
                            throw new AggregateException("AsyncHelpers.Run method threw an exception.", InnerException);
                        }
                    }
                    else
                    {
                        _workItemsWaiting.WaitOne();
                    }
                }
            }

            /// <summary>
            /// Returns the same instance, so any copy still posts into this loop's queue.
            /// </summary>
            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the delegate's task ends. The delegate starts running
        /// inside the loop on this thread.
        /// </summary>
        public static void RunSync(Func<System.Threading.Tasks.Task> task)
        {
            SynchronizationContext oldContext = SynchronizationContext.Current;
            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);
            // The async lambda is the first queue item. Its finally posts the end marker whether
            // the task succeeded or failed, so the loop always gets a stop signal.
            synch.Post(async _ =>
            {
                try
                {
                    await task().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // Recorded before the rethrow so the loop sees the failure when it checks
                    // after its next callback.
                    synch.InnerException = e;
                    throw;
                }
                finally
                {
                    synch.EndMessageLoop();
                }
            }, null);
            try
            {
                synch.BeginMessageLoop();
            }
            finally
            {
                // Puts back the caller's context, also when the loop throws.
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }

        /// <summary>
        /// Generic form that returns the task's result. ret stays default(T) when the task fails,
        /// but the loop then throws instead of returning.
        /// </summary>
        public static T RunSync<T>(Func<System.Threading.Tasks.Task<T>> task)
        {
            T ret;
            SynchronizationContext oldContext = SynchronizationContext.Current;
            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);
            ret = default(T);
            synch.Post(async _ =>
            {
                try
                {
                    // ret is assigned on whichever thread resumes the lambda. It is read only
                    // after the loop has run the end marker, which is posted later.
                    ret = await task().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    synch.InnerException = e;
                    throw;
                }
                finally
                {
                    synch.EndMessageLoop();
                }
            }, null);
            try
            {
                synch.BeginMessageLoop();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
            return ret;
        }
    }
}
