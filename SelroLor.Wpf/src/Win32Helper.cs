/*
 * Declares user32 functions with the native structs and enums they marshal, plus GetWindowState,
 * the one managed wrapper. Every struct uses sequential layout, so its field order matches the
 * native layout. GetWindowState fills a WINDOWPLACEMENT and returns only its show state.
 * SetWindowCompositionAttribute takes AccentPolicy indirectly, through a pointer held in
 * WindowCompositionAttributeData.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLor.Wpf
{
    /// <summary>
    /// user32 calls used to place windows over a native (HWND) owner and to blur a window's
    /// background.
    /// </summary>
    public static class Win32Helper
    {
        /// <summary>
        /// Show state of a window (the SW_* values of WINDOWPLACEMENT.showCmd).
        /// </summary>
        public enum ShowWindowCommands
        {
            /// <summary>
            /// The numbers are the native constants and are compared with what GetWindowPlacement
            /// returns, so renumbering them would misread every state.
            /// </summary>
            Hide = 0,
            Normal = 1,
            ShowMinimized = 2,
            Maximize = 3,
            ShowNoActivate = 4,
            Show = 5,
            Minimize = 6,
            ShowMinNoActive = 7,
            ShowNA = 8,
            Restore = 9,
            ShowDefault = 10,
            ForceMinimize = 11
        }

        /// <summary>
        /// GetWindowRect fills these edges in screen coordinates, and GetClientRect fills the
        /// client area with Left and Top at 0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// length has to hold the struct's size before the call, which is why GetWindowState sets
        /// it in the initializer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public ShowWindowCommands showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// Stored in AccentPolicy.AccentState.
        /// </summary>
        public enum AccentState
        {
            ACCENT_DISABLED = 0,
            ACCENT_ENABLE_GRADIENT = 1,
            ACCENT_ENABLE_TRANSPARENTGRADIENT = 2,
            ACCENT_ENABLE_BLURBEHIND = 3,
            ACCENT_INVALID_STATE = 4
        }

        /// <summary>
        /// To apply it, copy it to unmanaged memory, put that pointer in
        /// WindowCompositionAttributeData.Data and its byte size in SizeOfData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct AccentPolicy
        {
            public AccentState AccentState;
            public int AccentFlags;
            public int GradientColor;
            public int AnimationId;
        }

        public enum WindowCompositionAttribute
        {
            /// <summary>
            /// Tells SetWindowCompositionAttribute that Data points to an AccentPolicy.
            /// </summary>
            WCA_ACCENT_POLICY = 19
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WindowCompositionAttributeData
        {
            public WindowCompositionAttribute Attribute;
            public IntPtr Data;
            public int SizeOfData;
        }

        /// <summary>
        /// GetClientRect takes the rect by ref and GetWindowRect by out; both return false when the
        /// call fails.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SetWindowCompositionAttribute(IntPtr hwnd, ref WindowCompositionAttributeData data);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        /// <summary>
        /// Show state of the window, or null when it cannot be read (no such window).
        /// </summary>
        public static ShowWindowCommands? GetWindowState(IntPtr hWnd)
        {
            // The size goes in before the call. For a minimized window, showCmd then comes back as
            // ShowMinimized.
            var placement = new WINDOWPLACEMENT { length = Marshal.SizeOf(typeof(WINDOWPLACEMENT)) };
            // A zero handle returns null without calling user32, and a failed call also returns
            // null, so callers get null rather than a zeroed state.
            if (hWnd == IntPtr.Zero || !GetWindowPlacement(hWnd, ref placement))
                return null;
            return placement.showCmd;
        }
    }
}
