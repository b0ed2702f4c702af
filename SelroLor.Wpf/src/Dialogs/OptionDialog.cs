using SelroLor.Wpf.Dialogs.OptionDialogStuff;
using System;
using System.Windows;
using System.Windows.Interop;

namespace SelroLor.Wpf.Dialogs
{
    /// <summary>
    /// Shows a modal list of options ("value@caption" per line) and returns the one picked.
    /// </summary>
    public static class OptionDialog
    {
        /// <summary>
        /// Returned when nothing is picked or the dialog is canceled; Index -1 lies before any
        /// option, so a 1-based caller sees 0.
        /// </summary>
        public static OptionDialogResult NotSelectedOrCanceledResult =
                      new OptionDialogResult(string.Empty, string.Empty, -1);

        public static OptionDialogResult Show(Window owner, string definition,
                                              string description = "", string caption = "",
                                              int defaultIndex = 0)
        {
            var viewModel = new OptionDialogViewModel(definition, description, caption, defaultIndex);
            var window = new OptionDialogWindow
                         {
                             DataContext = viewModel,
                         };
            // With no owner, the dialog is not tied to any window.
            if (owner != null)
            {
                window.Owner = owner;
            }
            window.ShowDialog();

            return viewModel.Result;
        }

        /// <summary>
        /// Overload for owners known only by a native handle, such as a non-WPF host window.
        /// </summary>
        public static OptionDialogResult Show(IntPtr ownerPtr, string definition,
                                              string description = "", string caption = "",
                                              int defaultIndex = 0)
        {
            var viewModel = new OptionDialogViewModel(definition, description, caption, defaultIndex);
            var window = new OptionDialogWindow
                         {
                             DataContext = viewModel,
                         };
            if (ownerPtr != IntPtr.Zero)
            {
                var windowInteropHelper = new WindowInteropHelper(window)
                                              { Owner = ownerPtr };
            }
            window.ShowDialog();

            return viewModel.Result;
        }
    }
}
