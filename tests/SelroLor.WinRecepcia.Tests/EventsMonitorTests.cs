using System;
using System.Threading;
using SelroLor.WinRecepcia.Ax;
using Xunit;

namespace SelroLor.WinRecepcia.Tests
{
    /// <summary>
    /// The event relay to the COM host: the connector wraps each client event and hands it to the
    /// shell's events monitor, which raises it at once and again every 5 s until the host marks
    /// the wrapper handled; a handled wrapper is dropped on the next tick.
    /// </summary>
    public class EventsMonitorTests
    {
        [Fact]
        public void UnhandledEvent_IsRaisedAgainUntilTheHostHandlesIt()
        {
            var monitor = new EventsMonitor();
            var raised = 0;
            var host = new AutoResetEvent(false);
            var wrapper = new EventWrapper(ew => { Interlocked.Increment(ref raised); host.Set(); }, "{\"messageId\":\"1\"}");

            Assert.True(monitor.AddEventToMonitor(wrapper, true));
            Assert.Equal(1, raised);
            host.Reset();

            // Not handled: the monitor raises it again on its 5 s tick.
            Assert.True(host.WaitOne(TimeSpan.FromSeconds(8)));
            Assert.Equal(2, raised);

            // Handled: the next tick removes it instead of raising it.
            wrapper.IsHandled = true;
            Assert.False(host.WaitOne(TimeSpan.FromSeconds(7)));
            Assert.Equal(2, raised);
            Assert.False(monitor.AddEventToMonitor(null, true));
        }
    }
}
