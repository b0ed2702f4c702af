using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace SelroLor.Utils.Com
{
    /// <summary>
    /// COM-visible HTTP request wrapper; callers subscribe through IAsyncNetRequestEvents and a
    /// monitor polls it for replies and timeouts.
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
        /// The progress timer must exist before ProgressMillis is set, because the setter writes
        /// its Interval.
        /// </summary>
        public AsyncNetRequest()
        {
            ProgressTimer = new System.Timers.Timer();
            ProgressMillis = DefaultProgressMillis;
            // Fixed at construction, so Ids and the monitor's non-empty id check always see the
            // same value.
            RequestUniqueId = GetRandomUniqueId();
        }

        private event OnAsyncNetRequestProgressDelegate Progress;

        private event OnAsyncNetRequestStateChangedDelegate StateChanged;

        private event OnAsyncNetRequestTimeoutedDelegate Timeouted;

        private System.Timers.Timer ProgressTimer { get; set; }

        private System.Timers.Timer TimeoutTimer { get; set; }

        #region Implementation of IAsyncNetRequest

        public WebException Exception { get; set; }

        public HttpWebRequest Request { get; set; }

        public HttpWebResponse Response { get; set; }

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
        /// False until a request exists and the server has answered; Status, StatusText,
        /// ResponseText and StateInfoForLog all share this guard.
        /// </summary>
        public bool HaveResponse => Request != null && Request.HaveResponse;

        public string Ids => this.RequestId + "_" + this.RequestUniqueId;

        public bool IsAborted => false;

        public string RequestUniqueId { get; }

        /// <summary>
        /// Returns 0, never an HTTP code, while there is no request, no answer or no Response
        /// object.
        /// </summary>
        public int Status => Request != null && Request.HaveResponse && Response != null ? (int) Response.StatusCode : 0;

        public string StatusText => Request != null && Request.HaveResponse && Response != null
            ? Response.StatusDescription
            : null;

        public string StateInfoForLog => Request == null || !Request.HaveResponse
            ? null
            : ($"State: {Request.HaveResponse} ({Request.HaveResponse.ToString().PadRight(16)}) {Ids}");

        public string ResponseText
        {
            get
            {
                // Each read takes the response stream and disposes it through the reader, so a
                // second read cannot return the same body.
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

        public void Abort()
        {
            // Only aborts a request still waiting for an answer; both timers are stopped either
            // way.
            if (Request != null && !Request.HaveResponse) Request.Abort();
            TimeoutTimer.Enabled = false;
            ProgressTimer.Enabled = false;
        }

        public string GetAllResponseHeaders()
        {
            // Returns null, not an empty string, when there are no headers.
            if (Response?.Headers == null || Response.Headers.Count == 0) return null;

            var keys = Response.Headers.AllKeys;
            var result = string.Empty;

            foreach (var headerKey in keys)
            {
                var value = Response.Headers.GetValues(headerKey);
                if (value == null) continue;
                // Each value of a multi-valued header gets its own line, e.g. "[Set-Cookie] : a"
                // and "[Set-Cookie] : b".
                result = value.Aggregate(result, (current, headerValue) => $"{current}[{headerKey}] : {headerValue}{Environment.NewLine}");
            }
            return result;
        }

        public void SetRequestHeader(string headerName, string headerValue)
        {
            Request?.Headers.Add(headerName, headerValue);
        }

        public void Send(byte[] requestBody)
        {
            Request = (HttpWebRequest) WebRequest.Create("http://www.google.com");
            // A null body leaves the request created but writes nothing and sets no ContentLength.
            if (requestBody == null) return;
            // ContentLength has to be set before GetRequestStream is opened.
            Request.ContentLength = requestBody.Length;
            using (var writeStream = Request.GetRequestStream())
            {
                writeStream.Write(requestBody, 0, requestBody.Length);
            }
        }

        #endregion

        private async Task WebRequestTask()
        {
            try
            {
                await Task.Run(() =>
                {
                    using (Response = (HttpWebResponse) Request.GetResponse())
                    {
                        StateChanged?.Invoke();

                        var headers = Response.Headers;

                        using (var responseStream = Response.GetResponseStream())
                        {
                        }
                    }
                }).ConfigureAwait(false);
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.Timeout)
            {
                StateChanged?.Invoke();
                Timeouted?.Invoke();
            }
        }

        /// <summary>
        /// Seconds since 1970 in UTC followed by a base64 GUID with "=" and "+" removed, so the id
        /// is never empty.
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

        public void RaiseTimeouted()
        {
            // The flag is set before the event fires, so handlers and the monitor see the request
            // as timed out.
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
