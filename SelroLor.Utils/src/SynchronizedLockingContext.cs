using System.Collections.Generic;

namespace SelroLor.Utils
{
    /// <summary>
    /// Trieda pre anotaciu potrebnosti synchronizovaneho zamykania.
    /// </summary>
    public static class SynchronizedLockingContext
    {
        private static readonly object DefaultLock = new object();

        /// <summary>
        /// Entries are never removed, so every distinct name keeps one object for the whole process
        /// life.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, object> Locks = new System.Collections.Concurrent.ConcurrentDictionary<string, object>();

        public static object AcquireDefaultLock()
        {
            return DefaultLock;
        }

        public static object AcquireNamedLock(string lockName)
        {
            // The key is the 32-bit hash in hex. Two names with the same hash share one lock.
            string lockHash = string.Format("{0:x8}", lockName.GetHashCode());
            // GetOrAdd hands every thread the same object, also when two threads ask at once.
            return Locks.GetOrAdd(lockHash, _ => new object());
        }
    }
}
