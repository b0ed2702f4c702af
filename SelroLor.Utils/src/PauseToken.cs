/*
 * A read-only view of a PauseTokenSource that lets code await while the source is paused. A
 * default token has no source, so it never reports paused and returns an already completed task.
 */
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    public struct PauseToken
    {
        private readonly PauseTokenSource _source;
        public bool IsPaused => _source != null && _source.IsPaused;

        public Task WaitWhilePausedAsync()
        {
            return IsPaused
                ? _source.WaitWhilePausedAsync()
                : PauseTokenSource.CompletedTask;
        }

        internal PauseToken(PauseTokenSource source)
        {
            _source = source;
        }
    }
}
