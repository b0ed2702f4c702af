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
        private static readonly IDictionary<string, object> Locks = new System.Collections.Concurrent.ConcurrentDictionary<string, object>();

        public static object AcquireDefaultLock()
        {
            return DefaultLock;
        }

        public static object AcquireNamedLock(string lockName)
        {
            // The key is the 32-bit hash in hex. Two names with the same hash share one lock.
            string lockHash = string.Format("{0:x8}", lockName.GetHashCode());
            if (Locks.TryGetValue(lockHash, out var lockObject))
            {
                return lockObject;
            }

            lockObject = new object();
            // Add throws if another thread registered the same key after the lookup missed.
            Locks.Add(lockHash, lockObject);
            return lockObject;
        }
    }
}
