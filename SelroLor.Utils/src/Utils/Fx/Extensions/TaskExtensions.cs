/*
 * Converts a task with a derived result type into a task of its base type, carrying over success,
 * fault and cancellation.
 */
namespace Utils.Fx.Extensions
{
    using System;
    using System.Threading.Tasks;

    public static class TaskExtensions
    {
        /// <summary>
        /// One continuation mirrors the outcome. A fault passes the inner exceptions rather than
        /// the AggregateException wrapper, and ExecuteSynchronously lets the continuation run on
        /// the thread that completes the source task.
        /// </summary>
        public static Task<TBase> CastToBase<TDerived, TBase>(this Task<TDerived> task)
        where TDerived : TBase
        {
            var tcs = new TaskCompletionSource<TBase>();

            task.ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                    {
                        tcs.TrySetException(t.Exception.InnerExceptions);
                    }
                    else if (t.IsCanceled)
                    {
                        tcs.TrySetCanceled();
                    }
                    else
                    {
                        tcs.TrySetResult(t.Result);
                    }
                },
                TaskContinuationOptions.ExecuteSynchronously);

            return tcs.Task;
        }
        /// <summary>
        /// Gives the same result as CastToBase, using three continuations that each run for just
        /// one outcome of the source task.
        /// </summary>
        static Task<TBase> FromDerived<TDerived, TBase>(this Task<TDerived> task)
        where TDerived : TBase
        {
            var tcs = new TaskCompletionSource<TBase>();

            task.ContinueWith(t => tcs.SetResult(t.Result),
              TaskContinuationOptions.OnlyOnRanToCompletion);
            task.ContinueWith(t => tcs.SetException(t.Exception.InnerExceptions),
              TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => tcs.SetCanceled(),
              TaskContinuationOptions.OnlyOnCanceled);

            return tcs.Task;
        }
        /// <summary>
        /// Awaiting rethrows only the first inner exception of a faulted task, and a cancelled
        /// source task cancels the returned one.
        /// </summary>
        private static async Task<TBase> Upcast<TDerived, TBase>(this Task<TDerived> task)
            where TDerived : TBase
            where TBase : class
        {
            return await task;
        }

        private static async ValueTask<TBase> Upcast<TDerived, TBase>(this ValueTask<TDerived> task)
            where TDerived : TBase
            where TBase : class
        {
            return await task;
        }
    }
}
