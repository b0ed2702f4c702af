/*
 * Lets one side pause and resume other code without blocking threads. While paused, _paused holds
 * a TaskCompletionSource whose task waiters await. Resuming swaps it back to null before
 * completing it, which releases every waiter at once. Compare-exchange keeps repeated or
 * concurrent pause and resume calls consistent.
 */
using System.Threading;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    /// <summary>
    /// A source of tokens for observing pause requests.
    /// </summary>
    public class PauseTokenSource
    {
        private volatile TaskCompletionSource<bool> _paused;

        internal static readonly Task CompletedTask = Task.FromResult(true);

        /// <summary>
        /// Gets a value indicating whether the target instance is pausing requests.
        /// </summary>
        public bool IsPaused
        {
            get { return _paused != null; }
            set
            {
                if (value)
                {
                    // A new source is installed only when none exists, so waiters on a pause
                    // already in effect stay on the same task.
                    Interlocked.CompareExchange(ref _paused, new TaskCompletionSource<bool>(), null);
                }
                else
                {
                    while (true)
                    {
                        TaskCompletionSource<bool> tmp = _paused;
                        if (tmp == null)
                            return;
                        // Another thread changed _paused in the meantime, so the loop retries with
                        // the new value.
                        if (Interlocked.CompareExchange(ref _paused, null, tmp) != tmp)
                            continue;
                        tmp.SetResult(true);
                        break;
                    }
                }
            }
        }

        internal Task WaitWhilePausedAsync()
        {
            TaskCompletionSource<bool> cur = _paused;
            return cur != null
                ? cur.Task
                : CompletedTask;
        }

        public PauseToken Token => new PauseToken(this);
    }
}
