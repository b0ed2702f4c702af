/*
 * Keeps a list of requests and, once per second while the list is non-empty, raises their events
 * again: Timeouted for requests flagged as timed out, StateChanged for requests that have a
 * response, and removal for aborted ones. The timer is created when the first request is added and
 * disposed when the last is removed. Add and Remove are synchronized on the instance, and the tick
 * copies the list under the same lock. A request stays listed until it is removed, so its events
 * repeat on every tick.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLor.Utils.Com
{
    [ComVisible(true)]
    [Guid("0897E5F4-5A65-401A-859B-721C6C9C6809")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SelroLor.EHealth.WinAmb.TaskQueue.Com.AsyncNetRequestMonitor")]
    public class AsyncNetRequestMonitor : IAsyncNetRequestMonitor
    {
        private System.Timers.Timer _timer;
        private System.Collections.ObjectModel.ObservableCollection<IAsyncNetRequest> _collection;
        private const int MonitorIntervalMillis = 1000;

        public AsyncNetRequestMonitor()
        {
            _collection = new System.Collections.ObjectModel.ObservableCollection<IAsyncNetRequest>();
        }

        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            IAsyncNetRequest[] snapshot;
            // lock(this) is the same lock that Synchronized instance methods take; the snapshot
            // lets RemoveRequestFromMonitor change the list during the loop.
            lock (this) snapshot = _collection.ToArray();
            foreach (var item in snapshot)
            {
                if (item.IsTimeouted)
                {
                    item.RaiseTimeouted();
                }
                else
                {
                        if (item.HaveResponse)
                        {
                            item.RaiseStateChanged();
                        }
                        else
                        {
                            if (item.IsAborted)
                            {
                                RemoveRequestFromMonitor(item);
                            }
                        }
                    }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool AddRequestToMonitor(IAsyncNetRequest request)
        {
            if (request == null) return false;

            var requestUniqueId = request.RequestUniqueId;
            // An empty id is rejected; a null id throws NullReferenceException. The same request
            // can be added twice.
            if (requestUniqueId.Length == 0) return false;

            _collection.Add(request);
            // A timer is created only when the count goes from 0 to 1.
            if (_collection.Count == 1)
            {
                _timer = new System.Timers.Timer
                {
                    Interval = MonitorIntervalMillis,
                    Enabled = true
                };
                _timer.Elapsed += _timer_Elapsed;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RemoveRequestFromMonitor(IAsyncNetRequest request)
        {
            if (request == null) return false;

            var requestUniqueId = request.RequestUniqueId;
            if (requestUniqueId.Length == 0) return false;

            // Removes one occurrence; a request not in the list changes nothing but still returns
            // true.
            _collection.Remove(request);
            if (_collection.Count == 0 && _timer != null)
            {
                // Unsubscribing first keeps later ticks from running; a tick already running still
                // finishes.
                _timer.Elapsed -= _timer_Elapsed;
                _timer.Enabled = false;
                _timer.Dispose();
                _timer = null;
            }

            return true;
        }
    }
}
