/*
 * Declares the COM interfaces of an action point control. They cover visibility, enabled state,
 * int colours, caption and shortcut, and an Init method taking the main form's native handle. A
 * dispatch event interface raises Clicked under DISPID 1.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Ax
{
    [Guid("B852E9FD-209B-4948-80B1-A0BECC44A85F")]
    public interface IAxActionPoint {
        bool Visible { get; set; }

        bool Enabled { get; set; }

        int ForeColor { get; set; }

        int BackColor { get; set; }

        string Caption { get; set; }

        string Id { get; }

        string Shortcut { get; set; }

        void Init(int aMainFormHwnd, string aNotificationCenterCaption = null, string aShortcut = null, bool aAreEventsEnabled = false, double aBottomOffset = 0, double aTopOffset = 0);
    }

    [Guid("BDA8EF34-5850-4A69-AC37-28F686CA6FFD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAxActionPointEvents
    {
        [DispId(1)]
        void Clicked();
    }
}
