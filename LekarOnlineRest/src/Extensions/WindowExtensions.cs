/*
 * Removes a WPF window's minimize and maximize buttons by clearing those two style bits through
 * the Win32 window-long API.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace LekarOnlineRest.Extensions {
    internal static class WindowExtensions {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = (int)0x00010000L;  // maximize button
        private const int WS_MINIMIZEBOX = (int)0x00020000L;  //minimize button

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        /// <summary>
        /// WindowInteropHelper.Handle is zero until the native window exists, so call this once it
        /// has been created, for example from SourceInitialized. Every other style bit is kept.
        /// </summary>
        internal static void HideMinimizeAndMaximizeButtons(this Window window) {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            var currentStyle = GetWindowLong(hwnd, GWL_STYLE);

            SetWindowLong(hwnd, GWL_STYLE, (currentStyle & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX));
        }
    }
}
