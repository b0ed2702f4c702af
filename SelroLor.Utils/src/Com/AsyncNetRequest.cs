/*
 * Wraps an HttpWebRequest for COM callers and reports its progress through events. Init builds the
 * request, appending an optional query string and clearing the previous outcome; SetRequestHeader
 * may follow; Send writes the body, starts the progress timer and, when the timeout is above 0,
 * the timeout timer, then starts a background task that blocks on GetResponse. Progress fires on
 * each 100 ms tick while waiting. StateChanged fires when a response arrives or a WebException
 * ends the request, and Timeouted fires from the one-shot timeout timer or from a request-level
 * timeout. Send uses Request, so calling it before Init throws NullReferenceException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace SelroLor.Utils.Com
{
    /// <summary>
    /// The events declared below are exposed to COM through the IAsyncNetRequestEvents source
    /// interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("A276A039-2A06-4529-8DF6-4285ACDF11C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IAsyncNetRequestEvents))]
    [ProgId("SelroLor.EHealth.WinAmb.TaskQueue.Com.AsyncNetRequest")]
    public class AsyncNetRequest : IAsyncNetRequest
    {
        public delegate void OnAsyncNetRequestProgressDelegate();

        public delegate void OnAsyncNetRequestStateChangedDelegate();

        public delegate void OnAsyncNetRequestTimeoutedDelegate();

        private const int DefaultProgressMillis = 100;

        private int _progressMillis;

        /// <summary>
        /// Set by Init; 0 or less means Send leaves the timeout timer off.
        /// </summary>
        private int _timeoutMillis;

        public AsyncNetRequest()
        {
            // The progress timer repeats (AutoReset defaults to true), while the timeout timer
            // fires once.
            ProgressTimer = new System.Timers.Timer();
            ProgressTimer.Elapsed += (sender, args) => RaiseProgress();
            TimeoutTimer = new System.Timers.Timer { AutoReset = false };
            TimeoutTimer.Elapsed += (sender, args) => OnTimeoutElapsed();
            // Must run after ProgressTimer exists, because the setter touches it; the timer stays
            // disabled here.
            ProgressMillis = DefaultProgressMillis;
            RequestUniqueId = GetRandomUniqueId();
        }

        public event OnAsyncNetRequestProgressDelegate Progress;

        public event OnAsyncNetRequestStateChangedDelegate StateChanged;

        public event OnAsyncNetRequestTimeoutedDelegate Timeouted;

        private System.Timers.Timer ProgressTimer { get; set; }

        private System.Timers.Timer TimeoutTimer { get; set; }

        #region Implementation of IAsyncNetRequest

        public WebException Exception { get; set; }

        public HttpWebRequest Request { get; set; }

        public HttpWebResponse Response { get; set; }

        /// <summary>
        /// Saves and restores Enabled around the interval change, so a stopped timer stays stopped
        /// and a running one keeps running.
        /// </summary>
        private int ProgressMillis
        {
            get => _progressMillis;
            set
            {
                _progressMillis = value;
                // ReSharper disable once RedundantCheckBeforeAssignment
                var enabled = ProgressTimer.Enabled;
                ProgressTimer.Interval = value;
                ProgressTimer.Enabled = enabled;
            }
        }

        public string HttpMethod { get; set; }

        public bool IsTimeouted { get; set; }

        public string RequestId { get; set; }

        public bool ShallAbortOnTimeout { get; set; }

        /// <summary>
        /// Becomes true once the request has received a response, including an error response from
        /// a WebException.
        /// </summary>
        public bool HaveResponse => Request != null && Request.HaveResponse;

        /// <summary>
        /// RequestId "abc" gives "abc_" followed by RequestUniqueId; a null RequestId gives just
        /// "_" plus the id.
        /// </summary>
        public string Ids => this.RequestId + "_" + this.RequestUniqueId;

        /// <summary>
        /// Always false for this class, even after Abort.
        /// </summary>
        public bool IsAborted => false;

        public string RequestUniqueId { get; }

        /// <summary>
        /// 0 until a response exists; after a WebException carrying a response this gives its code,
        /// e.g. 404.
        /// </summary>
        public int Status => Request != null && Request.HaveResponse && Response != null ? (int) Response.StatusCode : 0;

        public string StatusText => Request != null && Request.HaveResponse && Response != null
            ? Response.StatusDescription
            : null;

        /// <summary>
        /// Null until a response has arrived; otherwise a log line ending with Ids.
        /// </summary>
        public string StateInfoForLog => Request == null || !Request.HaveResponse
            ? null
            : ($"State: {Request.HaveResponse} ({Request.HaveResponse.ToString().PadRight(16)}) {Ids}");

        public string ResponseText
        {
            get
            {
                // Each call reads the stream to its end, and disposing the reader closes that
                // stream.
                var responseStream = Request == null || !Request.HaveResponse
                    ? null
                    : Response?.GetResponseStream();
                if (responseStream == null) return null;
                using (var reader = new StreamReader(responseStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public bool WasException => Exception != null;

        /// <summary>
        /// Request.Abort is called only while no response exists; it makes the pending GetResponse
        /// throw a WebException, which WebRequestTask handles by setting Exception and raising
        /// StateChanged. Both timers stop in either case.
        /// </summary>
        public void Abort()
        {
            if (Request != null && !Request.HaveResponse) Request.Abort();
            TimeoutTimer.Enabled = false;
            ProgressTimer.Enabled = false;
        }

        /// <summary>
        /// Each value gets its own line, e.g. "[Content-Type] : text/html" plus a newline; a header
        /// with two values yields two lines. Null when there is no response or it has no headers.
        /// </summary>
        public string GetAllResponseHeaders()
        {
            if (Response?.Headers == null || Response.Headers.Count == 0) return null;

            var keys = Response.Headers.AllKeys;
            var result = string.Empty;

            foreach (var headerKey in keys)
            {
                var value = Response.Headers.GetValues(headerKey);
                if (value == null) continue;
                result = value.Aggregate(result, (current, headerValue) => $"{current}[{headerKey}] : {headerValue}{Environment.NewLine}");
            }
            return result;
        }

        public void SetRequestHeader(string headerName, string headerValue)
        {
            // Does nothing before Init; it must come before Send to affect the request.
            Request?.Headers.Add(headerName, headerValue);
        }

        /// <summary>
        /// Creates the request for the method and url; a timeout above 0 (milliseconds) arms the
        /// timeout timer on Send. Parameters, when given, are added to the url as its query string.
        /// </summary>
        public void Init(string method, string url, int timeout = 0, object parameters = null)
        {
            var query = parameters?.ToString();
            if (!string.IsNullOrEmpty(query))
            {
                url += (url.Contains("?") ? "&" : "?") + query.TrimStart('?', '&');
            }

            HttpMethod = method;
            IsTimeouted = false;
            Exception = null;
            Response = null;
            // The cast needs an http or https url; other schemes create other request types and
            // the cast throws.
            Request = (HttpWebRequest) WebRequest.Create(url);
            Request.Method = method;
            // Stops a timeout left over from a previous Send. Interval is set only for positive
            // values, because the timer rejects an interval of 0 or less.
            TimeoutTimer.Enabled = false;
            _timeoutMillis = timeout;
            if (timeout > 0) TimeoutTimer.Interval = timeout;
        }

        /// <summary>
        /// Sends the request made by Init: a byte array goes as it is, any other value as its UTF-8
        /// text, null sends no body.
        /// </summary>
        public void Send(object requestBody)
        {
            // A null object becomes a null byte array, which sends no body.
            Send(requestBody == null || requestBody is byte[]
                ? (byte[]) requestBody
                : System.Text.Encoding.UTF8.GetBytes(requestBody.ToString()));
        }

        public void Send(byte[] requestBody)
        {
            // A null body writes nothing and sets no ContentLength.
            if (requestBody != null)
            {
                // ContentLength must be set before the request stream is opened. The body is
                // written synchronously on the caller's thread, before either timer starts.
                Request.ContentLength = requestBody.Length;
                using (var writeStream = Request.GetRequestStream())
                {
                    writeStream.Write(requestBody, 0, requestBody.Length);
                }
            }

            // The timers start before the task so Progress ticks during the wait.
            ProgressTimer.Enabled = true;
            TimeoutTimer.Enabled = _timeoutMillis > 0;
            // Not awaited; a failure that is not a WebException ends the task without raising any
            // event.
            _ = WebRequestTask();
        }

        #endregion

        private async Task WebRequestTask()
        {
            try
            {
                // GetResponse blocks, so it runs on a thread-pool thread and the events fire
                // there.
                await Task.Run(() =>
                {
                    // The response stays open for ResponseText and GetAllResponseHeaders.
                    Response = (HttpWebResponse) Request.GetResponse();
                    TimeoutTimer.Enabled = false;
                    ProgressTimer.Enabled = false;
                    StateChanged?.Invoke();
                }).ConfigureAwait(false);
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.Timeout)
            {
                ProgressTimer.Enabled = false;
                StateChanged?.Invoke();
                Timeouted?.Invoke();
            }
            catch (WebException e)
            {
                // An error status (e.g. 404) still carries a response; an aborted or failed
                // request has none.
                Exception = e;
                Response = e.Response as HttpWebResponse;
                TimeoutTimer.Enabled = false;
                ProgressTimer.Enabled = false;
                StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// Fires once, from the timeout timer. Nothing happens if a response already arrived;
        /// otherwise IsTimeouted is set, Timeouted fires, and an optional Abort leads to a
        /// StateChanged from WebRequestTask.
        /// </summary>
        private void OnTimeoutElapsed()
        {
            if (HaveResponse) return;
            RaiseTimeouted();
            if (ShallAbortOnTimeout) Abort();
        }

        /// <summary>
        /// Joins the seconds since 1970 as a fractional number, formatted in the current culture,
        /// with the base64 text of a new GUID, after removing '=' and '+'; '/' can remain.
        /// </summary>
        private string GetRandomUniqueId()
        {
            var time = new TimeSpan(new DateTime(1970, 1, 1).Ticks);
            var uniqueTicks = new TimeSpan(DateTime.UtcNow.Ticks) - time;
            var uniqueSeconds = uniqueTicks.TotalSeconds;
            var guid = Guid.NewGuid();
            var uniqueId = uniqueSeconds + Convert.ToBase64String(guid.ToByteArray());
            uniqueId = uniqueId.Replace("=", "");
            uniqueId = uniqueId.Replace("+", "");
            return uniqueId;
        }

        /// <summary>
        /// Public so AsyncNetRequestMonitor can raise the event again on its ticks; the flag is set
        /// before handlers run.
        /// </summary>
        public void RaiseTimeouted()
        {
            IsTimeouted = true;
            Timeouted?.Invoke();
        }

        public void RaiseStateChanged()
        {
            StateChanged?.Invoke();
        }

        public void RaiseProgress()
        {
            Progress?.Invoke();
        }
    }

}
