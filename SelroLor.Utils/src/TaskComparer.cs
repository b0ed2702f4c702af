/*
 * Treats two scheduled tasks as equal when their TaskId strings match ordinally. Two nulls are
 * equal, and a null object or TaskId hashes to 0.
 */
using System.Collections.Generic;

namespace SelroLor.Utils
{
    class TaskComparer : IEqualityComparer<IScheduledTask>
    {
        public bool Equals(IScheduledTask x, IScheduledTask y)
        {
            if (x == null && y == null)
                return true;

            if (x != null && y != null)
                return x.TaskId == y.TaskId;

            return false;
        }

        public int GetHashCode(IScheduledTask obj)
        {
            return obj?.TaskId?.GetHashCode() ?? 0;
        }
    }
}
