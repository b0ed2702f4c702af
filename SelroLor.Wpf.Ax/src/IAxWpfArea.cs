/*
 * Declares the COM interfaces of a WPF area control: visibility, enabled state and int colours. A
 * dispatch event interface reports Clicked under DISPID 1.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Ax
{
    [Guid("20AE9849-0EDF-41D4-A889-1A49BB9E5B49")]
    public interface IAxWpfArea
    {
        bool Visible { get; set; }

        bool Enabled { get; set; }

        int ForeColor { get; set; }

        int BackColor { get; set; }
    }

    [Guid("33733074-9ED5-45AE-8C07-B6A4DFF001FE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAxWpfAreaEvents
    {
        [DispId(1)]
        void Clicked();
    }
}
