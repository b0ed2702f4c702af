using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SelroLor.Utils.Com
{
    /// <summary>
    /// Fixed GUID and IDispatch binding let late-bound COM callers use this interface; changing
    /// either breaks existing clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("1A3EA27E-10A8-4984-B1D9-BC0C7469EE0F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAsyncNetRequest
    {
        /// <summary>
        /// HTTP methdo to be used. Throws exception in case of empty or invalid chosen method.
        /// </summary>
        string HttpMethod { get; set; }

        /// <summary>
        /// Indicates that the request is timeouted.
        /// </summary>
        bool IsTimeouted { get; set; }

        /// <summary>
        /// Unique identifier of the concreate request.
        /// </summary>
        string RequestId { get; set; }

        /// <summary>
        /// Indicates how timouted request shall be actually terminated
        /// </summary>
        bool ShallAbortOnTimeout { get; set; }

        /// <summary>
        /// True once a response from the server side has been received.
        /// </summary>
        bool HaveResponse { get; }

        /// <summary>
        /// Request Ids.
        /// </summary>
        string Ids { get; }

        /// <summary>
        /// Indicates that the request was aborted.
        /// </summary>
        bool IsAborted { get; }

        /// <summary>
        /// Response from the server side.
        /// </summary>
        string ResponseText { get; }

        /// <summary>
        /// Gets the unique id of a particular request
        /// </summary>
        string RequestUniqueId { get; }

        /// <summary>
        /// Simple information for the log and easier information retrieval.
        /// It is kind of more readable string that should inform us well about the issues being faced
        /// </summary>
        string StateInfoForLog { get; }

        /// <summary>
        /// Retrieves the status from the executed request.
        /// Shall be used for explicit making any decissions.
        /// </summary>
        int Status { get; }

        /// <summary>
        /// Retrieves status text that is presented by the internal call.
        /// </summary>
        string StatusText { get; }

        /// <summary>
        /// Indicates that the issue occurred in the request.
        /// </summary>
        bool WasException { get; }

        /// <summary>
        /// Aborts the request.
        /// </summary>
        void Abort();

        /// <summary>
        /// Returns all response headers.
        /// </summary>
        string GetAllResponseHeaders();

        /// <summary>
        /// A timeout of 0 is the default; parameters is an untyped object so COM callers can pass
        /// any script value.
        /// </summary>
        void Init(string method, string url, int timeout = 0, object parameters = null);

        /// <summary>
        /// The body is untyped so COM callers can pass strings or other script values.
        /// </summary>
        void Send(object requestBody);

        /// <summary>
        /// Custom header for the object.
        /// </summary>
        void SetRequestHeader(string headerName, string headerValue);


        /// <summary>
        /// These methods let the implementation fire the matching members of
        /// IAsyncNetRequestEvents.
        /// </summary>
        void RaiseTimeouted();

        void RaiseStateChanged();

        void RaiseProgress();
    }
}
