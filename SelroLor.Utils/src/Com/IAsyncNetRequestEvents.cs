/*
 * Declares the COM IDispatch event interface with three parameterless callbacks, Progress,
 * StateChanged and Timeouted, bound by their fixed DispIds.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Utils.Com
{
    [ComVisible(true)]
    [Guid("0FA531CC-FBBA-4BA6-A484-0910812193AD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAsyncNetRequestEvents
    {
        [DispId(1)]
        void Progress();

        [DispId(2)]
        void StateChanged();

        [DispId(3)]
        void Timeouted();
    }
}
