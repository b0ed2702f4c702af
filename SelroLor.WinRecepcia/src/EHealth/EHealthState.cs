/*
 * Ordered states NotInstalled through On; IsEHealthInstalled relies on this order via >.
 */
using System.Runtime.InteropServices;

namespace SelroLor.WinRecepcia.EHealth
{
    [ComVisible(true)]
    public enum EHealthState
    {
        NotInstalled,
        Off,
        SuspendedPerUser,
        Suspended,
        Offline,
        On
    };
}
