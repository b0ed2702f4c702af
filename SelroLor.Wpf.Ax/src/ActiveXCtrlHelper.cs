using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SelroLor.Wpf.Ax
{
    /// <summary>
    /// Helpers for WinForms user controls exposed to COM hosts as ActiveX controls: OLE colour
    /// conversion (through AxHost's protected converters), the registry entries that make a
    /// registered class an ActiveX control, and focus handling between the host and the control.
    /// </summary>
    internal class ActiveXCtrlHelper : AxHost
    {
        // OLEMISC flags written to MiscStatus.
        private const int OlemiscRecomposeOnResize = 0x1;
        private const int OlemiscInsideOut = 0x80;
        private const int OlemiscActivateWhenVisible = 0x100;
        private const int OlemiscSetClientSiteFirst = 0x20000;

        /// <summary>
        /// Never created; AxHost is the base only for its protected static colour converters.
        /// </summary>
        private ActiveXCtrlHelper()
            : base(Guid.Empty.ToString())
        {
        }

        internal new static int GetOleColorFromColor(Color color)
        {
            return unchecked((int)AxHost.GetOleColorFromColor(color));
        }

        internal static Color GetColorFromOleColor(int oleColor)
        {
            return AxHost.GetColorFromOleColor(unchecked((uint)oleColor));
        }

        /// <summary>
        /// Called by regasm after it wrote the class's CLSID key: marks the class as a control,
        /// sets its OLE misc status, its toolbox bitmap (the Win32 resource <paramref name="toolboxBitmapResourceId"/>
        /// of this assembly) and its type library.
        /// </summary>
        internal static void RegasmRegisterControl(Type type, string toolboxBitmapResourceId)
        {
            using (RegistryKey classKey = Registry.ClassesRoot.CreateSubKey(GetClassKeyName(type)))
            {
                classKey.CreateSubKey("Control").Close();

                using (RegistryKey miscStatus = classKey.CreateSubKey("MiscStatus"))
                {
                    int status = OlemiscRecomposeOnResize | OlemiscInsideOut | OlemiscActivateWhenVisible | OlemiscSetClientSiteFirst;
                    miscStatus.SetValue(string.Empty, status.ToString());
                }

                using (RegistryKey toolboxBitmap = classKey.CreateSubKey("ToolboxBitmap32"))
                {
                    toolboxBitmap.SetValue(string.Empty, type.Assembly.Location + ", " + toolboxBitmapResourceId);
                }

                using (RegistryKey typeLib = classKey.CreateSubKey("TypeLib"))
                {
                    typeLib.SetValue(string.Empty, Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B").ToUpperInvariant());
                }

                using (RegistryKey version = classKey.CreateSubKey("Version"))
                {
                    Marshal.GetTypeLibVersionForAssembly(type.Assembly, out int major, out int minor);
                    version.SetValue(string.Empty, $"{major}.{minor}");
                }
            }
        }

        /// <summary>
        /// Removes what RegasmRegisterControl added; regasm removes the rest of the CLSID key.
        /// </summary>
        internal static void RegasmUnregisterControl(Type type)
        {
            using (RegistryKey classKey = Registry.ClassesRoot.OpenSubKey(GetClassKeyName(type), true))
            {
                if (classKey == null)
                {
                    return;
                }

                foreach (var name in new[] { "Control", "MiscStatus", "ToolboxBitmap32", "TypeLib", "Version" })
                {
                    classKey.DeleteSubKeyTree(name, false);
                }
            }
        }

        /// <summary>
        /// When the control has lost focus but one of its child windows (such as an ElementHost's
        /// WPF window) still holds the keyboard focus, the focus goes back to the host window that
        /// contains the control.
        /// </summary>
        internal static void HandleFocus(UserControl control)
        {
            if (control == null || !control.IsHandleCreated)
            {
                return;
            }

            IntPtr focused = GetFocus();
            if (focused != IntPtr.Zero && focused != control.Handle && IsChild(control.Handle, focused))
            {
                IntPtr hostWindow = GetParent(control.Handle);
                if (hostWindow != IntPtr.Zero)
                {
                    SetFocus(hostWindow);
                }
            }
        }

        /// <summary>
        /// Hooks <paramref name="handler"/> to LostFocus of the control and of every child control,
        /// including children added later.
        /// </summary>
        internal static void WireUpHandlers(Control control, EventHandler handler)
        {
            if (control == null)
            {
                return;
            }

            control.LostFocus += handler;
            control.ControlAdded += (sender, e) => WireUpHandlers(e.Control, handler);
            foreach (Control child in control.Controls)
            {
                WireUpHandlers(child, handler);
            }
        }

        private static string GetClassKeyName(Type type)
        {
            return @"CLSID\" + type.GUID.ToString("B").ToUpperInvariant();
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();

        [DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool IsChild(IntPtr hWndParent, IntPtr hWnd);
    }
}
