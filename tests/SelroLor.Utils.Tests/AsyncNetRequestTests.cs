/*
 * Drives AsyncNetRequest through Init, Send and its events against an HttpListener that each test
 * instance starts on a free local port. The listener echoes the HTTP method and the request body
 * after an optional delay. One test expects a full answer with progress and state events; the
 * other expects the timeout event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SelroLor.Utils.Com;
using Xunit;

namespace SelroLor.Utils.Tests
{
    /// <summary>The COM request object as the legacy host drives it, against a local HTTP endpoint.</summary>
    public class AsyncNetRequestTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _url;

        public AsyncNetRequestTests()
        {
            // Binding to port 0 lets the OS pick a free port; the socket is stopped again so the
            // HttpListener can take that port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            _url = $"http://localhost:{port}/";
            _listener.Prefixes.Add(_url);
            _listener.Start();
            // Serves one request at a time until the listener closes: it waits for the delay query
            // value (0 when absent), then sends "METHOD body" with an X-Test header.
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var context = await _listener.GetContextAsync().ConfigureAwait(false);
                    var body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    var delay = int.Parse(context.Request.QueryString["delay"] ?? "0");
                    await Task.Delay(delay).ConfigureAwait(false);
                    var answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + body);
                    context.Response.AddHeader("X-Test", "1");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// Closing the listener makes the pending GetContextAsync fail, which ends the serving
        /// loop.
        /// </summary>
        public void Dispose() => _listener.Close();

        [Fact]
        public void RequestToLocalEndpointRaisesProgressAndStateChanged()
        {
            var request = new AsyncNetRequest();
            var progress = 0;
            var done = new ManualResetEventSlim();
            request.Progress += () => Interlocked.Increment(ref progress);
            request.StateChanged += () => done.Set();

            request.Init("POST", _url, 5000, "delay=400");
            request.Send("ahoj");

            // Wait returns false after 10 s, so a request that never reports its state fails the
            // test instead of hanging it.
            Assert.True(done.Wait(10000));
            Assert.Equal(200, request.Status);
            Assert.Equal("POST ahoj", request.ResponseText);
            Assert.Contains("[X-Test] : 1", request.GetAllResponseHeaders());
            Assert.True(progress > 0);
            Assert.False(request.IsTimeouted);
        }

        [Fact]
        public void SlowRequestTimesOutAndIsAborted()
        {
            var request = new AsyncNetRequest { ShallAbortOnTimeout = true };
            var timeouted = new ManualResetEventSlim();
            request.Timeouted += () => timeouted.Set();

            // Here the last Init argument asks for a 3000 ms delay, and the test expects Timeouted
            // to fire within 5 s.
            request.Init("GET", _url, 200, "delay=3000");
            request.Send(null);

            Assert.True(timeouted.Wait(5000));
            Assert.True(request.IsTimeouted);
        }
    }
}
