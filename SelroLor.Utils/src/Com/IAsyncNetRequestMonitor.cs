using System;
using System.Runtime.InteropServices;

namespace SelroLor.Utils.Com
{
    /// <summary>
    /// Monitor of async requests which adds the request timeouting. Requests are registered in the monitor
    /// and removed from it again.
    /// </summary>
    [ComVisible(true)]
    [Guid("90EA53F4-E958-44F1-95F9-892ED141FB90")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAsyncNetRequestMonitor
    {
        /// <summary>
        /// Registering a request lets the monitor apply timeouts to it; the result tells whether
        /// the request was added.
        /// </summary>
        bool AddRequestToMonitor(IAsyncNetRequest request);

        /// <summary>
        /// Requests should be removed once finished so the monitor stops tracking them; the result
        /// tells whether it was removed.
        /// </summary>
        bool RemoveRequestFromMonitor(IAsyncNetRequest request);
    }
}
