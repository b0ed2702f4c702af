/*
 * Both Show overloads build the same view model from the definition, bind it as the window's
 * DataContext and block in ShowDialog. They differ only in how the owner is attached: a WPF Window
 * is set as Owner directly, while a native handle goes through WindowInteropHelper.
 */
using SelroLor.Wpf.Dialogs.InputDialogStuff;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;

namespace SelroLor.Wpf.Dialogs
{
    /// <summary>
    /// Shows a modal form built from an input definition (one field per line, parts separated by
    /// ';') and returns the entered values by field name, or null when canceled.
    /// </summary>
    public static class InputDialog
    {
        public static Dictionary<string, object> Show(Window owner, string definition,
                                                      string description, string caption = null)
        {
            var viewModel = new InputDialogViewModel(definition, description, caption);
            var window = new InputDialogWindow
                         {
                             DataContext = viewModel,
                         };
            if (owner != null)
            {
                window.Owner = owner;
            }

            // ShowDialog returns bool?, so both false and null give null here, and the caller
            // cannot tell a cancel from a plain close.
            return window.ShowDialog() == true ? viewModel.Result : null;
        }

        public static Dictionary<string, object> Show(IntPtr ownerPtr, string definition,
                                                      string description, string caption = null)
        {
            var viewModel = new InputDialogViewModel(definition, description, caption);
            var window = new InputDialogWindow
                         {
                             DataContext = viewModel,
                         };
            if (ownerPtr != IntPtr.Zero)
            {
                // The helper is not kept; setting its Owner attaches the native handle to the
                // window before ShowDialog opens it.
                var windowInteropHelper = new WindowInteropHelper(window)
                                              { Owner = ownerPtr };
            }

            return window.ShowDialog() == true ? viewModel.Result : null;
        }
    }
}
